/*
 * View object for one storage cell, refilled in place by Update. Update reloads the item config,
 * loads equip config only for equipment, builds an ItemInfo and drops any attached equip details.
 * SetEquipInfo attaches server equip details, so ItemEquipInfo returns null until SetEquipInfo has
 * been called after the most recent Update.
 */
using game_common.net_msg;

public class GuildStorageItemVo
{
    public int CellId { get; private set; }
    public int ItemId { get; private set; }
    public int Quality { get; private set; }
    public ItemEnum ItemType { get; private set; }
    public ConfigItemBase ItemConfig { get; private set; }
    public ConfigItemequip EquipConfig { get; private set; }
    public ItemInfo ItemInfo { get; private set; }
    public ItemEquipInfo ItemEquipInfo
    {
        get
        {
            if (_equipInfo == null)
            {
                return null;
            }
            return ItemInfo as ItemEquipInfo;
        }
    }
    private EquipInfo _equipInfo;

    public void Update(GuildStoreCell cell)
    {
        CellId = cell.cell_id;
        ItemId = cell.item_id;
        Quality = cell.quality;
        ItemConfig = ConfigManager.GetConfig<ConfigItemBase>(cell.item_id);
        ItemType = (ItemEnum)ItemConfig.Type;
        if (ItemType == ItemEnum.Equip)
        {
            EquipConfig = ConfigManager.GetConfig<ConfigItemequip>(cell.item_id);
        }
        else
        {
            EquipConfig = null;
        }
        // The global:: prefix is needed because the ItemInfo property hides the type name inside
        // this class.
        ItemInfo = global::ItemInfo.Get(ItemConfig, CellId);
        _equipInfo = null;
    }

    public void SetEquipInfo(EquipInfo info)
    {
        // The details are pushed into the ItemInfo only when it is an equipment info; _equipInfo
        // is recorded either way.
        if (ItemInfo is ItemEquipInfo)
        {
            (ItemInfo as ItemEquipInfo).equipInfo = info;
        }
        _equipInfo = info;
    }
}
