/// <summary>
///     北斗器的物品信息
///     <see cref="ItemInfo">
///     <see cref="ItemEquipInfo">
/// </summary>
///
using game_common.net_msg;

/// <summary>
/// Holds one Big Dipper item built from a StarEquip message. It carries the item and equipment
/// configs, an ItemInfo for shared item views, and the item's strengthen level and experience.
/// Update must be called before the properties hold values, because the constructor sets nothing.
/// </summary>
public class BigDipperItemVo
{
    public int ItemId { get; private set; }

    public int UID { get; private set; }

    public ItemEnum ItemType { get; private set; }

    public ConfigItemBase ItemConfig { get; private set; }

    public ConfigItemstarsequip EquipConfig { get; private set; }

    public ItemInfo ItemInfom { get; private set; }

    public bool IsEquipment { get; set; }

    public int StrengthLV { get; private set; }

    public int StrengthExp { get; private set; }

    public StarEquip StarInfo { get; private set; }

    public int OwnerId { get; set; }

    public BigDipperItemVo()
    {
    }

    #region IVo
    public void Update(StarEquip star, BigDipperItemType type = BigDipperItemType.BIT_INBAG)
    {
        this.ItemId = (int)star.cid;
        this.UID = star.uid;
        StarInfo = star;
        // IsEquipment is derived from the type here, but it is publicly settable afterwards.
        this.ItemType = (ItemEnum)star.type;
        IsEquipment = this.ItemType == ItemEnum.BigDiggerEquip;
        this.ItemConfig = ConfigManager.GetConfig<ConfigItemBase>(ItemId);
        this.ItemInfom = ItemInfo.Get(this.ItemConfig, star.uid);
        // EquipConfig is assigned only for equipment. For other types it keeps its previous value,
        // which is null on a new instance, and callers such as the bag slot check for null.
        if (this.IsEquipment)
        {
            this.EquipConfig = ConfigManager.GetConfig<ConfigItemstarsequip>(ItemId);
            this.ItemInfom = ItemEquipInfo.Get(this.ItemInfom, star, false, "");
        }
        // The UID is written onto ItemInfom after the possible equipment wrap, so the final object
        // carries it either way.
        ItemInfom.uid = star.uid;
        // In-bag items get room type 11. Every other BigDipperItemType gets 12.
        if (type == BigDipperItemType.BIT_INBAG)
        {
            this.ItemInfom.roomType = 11;
        }
        else
        {
            this.ItemInfom.roomType = 12;
        }
        StrengthExp = star.exp;
        StrengthLV = star.lv;

    }

    public void Dispose()
    {
    }

    #endregion
}
