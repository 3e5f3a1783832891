/*
 * Describes one bag item: its template id and cached config, slot, count, binding, expiry, buy
 * list and uid. The static Get factories check the config Type and create an ItemEquipInfo for the
 * five equipment types or a plain ItemInfo for anything else. They return null when there is no
 * config. Subclasses override uid, quality, IsHighQuality, UpdateDynamicData and OnDestroy to
 * attach live data.
 */
using System;
using System.Collections.Generic;
using game_common.net_msg;

public class ItemInfo
{
    private int _templateId;
    private ConfigItemBase _template;

    public static ItemInfo Get(BagGrid grid)
    {
        // An unknown itemid gives null instead of an item.
        ConfigItemBase tmpl = ConfigManager.GetConfig<ConfigItemBase>(grid.itemid);
        if (tmpl == null) { return null; }

        ItemInfo info = null;
        switch ((ItemEnum)tmpl.Type)
        {
            case ItemEnum.Equip:
            case ItemEnum.HolyEquip:
            case ItemEnum.GodMarkEquip:
            case ItemEnum.PetEquip:
            case ItemEnum.MountEquip:
                info = new ItemEquipInfo(grid);
                break;
            default:
                info = new ItemInfo(grid);
                break;
        }

        return info;
    }

    public static ItemInfo Get(ConfigItemBase cfg, int slot)
    {
        if (cfg == null) { return null; }

        ItemInfo info = null;
        switch ((ItemEnum)cfg.Type)
        {
            case ItemEnum.Equip:
            case ItemEnum.HolyEquip:
            case ItemEnum.GodMarkEquip:
            case ItemEnum.PetEquip:
            case ItemEnum.MountEquip:
                info = new ItemEquipInfo(cfg, slot);
                break;
            default:
                info = new ItemInfo(cfg, slot);
                break;
        }

        return info;
    }

    /// <summary>
    /// Only the two data constructors set this to true; the parameterless constructor leaves it
    /// false.
    /// </summary>
    private bool _isSelf;
    //数据是背包里面的真实数据
    public bool isSelf
    {
        get { return _isSelf; }
    }
    public List<int> buylist { get; set; }
    public int roomType { get; set; }

    private int _uid;
    public virtual int uid
    {
        get { return _uid; }
        set
        {
            _uid = value;
        }
    }

    public int templateId
    {
        get { return _templateId; }
        set
        {
            // The config is looked up only when the id changes. Because _templateId starts at 0,
            // assigning 0 first leaves template null.
            if (_templateId == value) { return; }

            _templateId = value;
            _template = ConfigManager.GetConfig<ConfigItemBase>(templateId);
        }
    }

    public ConfigItemBase template
    {
        get { return _template; }
    }

    public int slot { get; set; }
    public int count { get; set; }
    public bool isBind { get; set; }
    public int expiryDate { get; set; }

    public int param1;

    public ItemInfo(BagGrid gridInfo)
    {
        _isSelf = true;

        templateId = gridInfo.itemid;
        slot = gridInfo.index;
        count = gridInfo.num;
        isBind = gridInfo.isbind > 0;
        expiryDate = gridInfo.expirydate;
        buylist = new List<int>();
        // Null buy list entries are skipped, so buylist can be shorter than the source.
        if (gridInfo.buylist != null)
        {
            for (int i = 0; i < gridInfo.buylist.count; ++i)
            {
                if (gridInfo.buylist[i] != null)
                {
                    buylist.Add((int)gridInfo.buylist[i]);
                }
            }
        }

        // Assigned last so that an overriding uid setter already sees templateId and template.
        uid = gridInfo.uid;
    }

    public ItemInfo(ConfigItemBase config, int slot)
    {
        _isSelf = true;
        templateId = config.ID;
        this.slot = slot;
        // An item built from config starts with count 1, unbound, expiryDate 0 and uid 0.
        count = 1;
        isBind = false;
        expiryDate = 0;
        buylist = new List<int>();
        uid = 0;
    }

    public ItemInfo()
    {
    }

    public virtual int level { get { return _template.Level; } }

    public virtual int quality
    {
        get { return _template.Quality; }
    }

    //能否出售
    public bool canSell
    {
        // The item can be sold whenever SellPrice is nonzero.
        get { return !(template.SellPrice == 0); }
    }

    public bool canBreak
    {
        // The item can be broken only when a template exists and its nimbus is positive.
        get { return (template != null && template.nimbus > 0); }
    }

    //是否为珍品
    public virtual bool IsHighQuality
    {
        get { return (template != null && template.IsZhenpin); }
    }

    public virtual void UpdateDynamicData()
    {
    }

    public virtual void OnDestroy()
    {
    }
}
