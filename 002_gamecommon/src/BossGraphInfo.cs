/*
 * Holds one boss-book entry: its config, its unlock state, the item config for the fragment it
 * consumes, and its attribute list. Both constructors resolve the fragment item and fill the
 * attribute list. The ID constructor logs and returns early when no config exists, which leaves
 * those fields unset. CheckCanActive combines the player's level with demanded item counts in the
 * handbook bag.
 */
using UnityEngine;
using System.Collections.Generic;

public class BossGraphInfo
{
    private int _bossId;
    private ConfigBossbook _bossBookCfg;

    private bool _active;
    private ConfigItemBase _fragmentItemCfg;

    private List<AttriInfo> _attriInfoList = new List<AttriInfo>();

    public BossGraphInfo(int id)
    {
        _bossId = id;

        _bossBookCfg = ConfigManager.GetConfig<ConfigBossbook>(id);

        if (_bossBookCfg == null)
        {
            Debug.LogError("could not find boos graph id: " + id);
            return;
        }
        // demand_item is read as rows whose first element is an item ID; only row 0 picks the
        // fragment item config.
        _fragmentItemCfg = ConfigManager.GetConfig<ConfigItemBase>(_bossBookCfg.demand_item[0][0]);
        AttriUtil.GetAttriInfoList(_bossBookCfg.attribute, _attriInfoList);
    }

    public BossGraphInfo(ConfigBossbook cfg)
    {
        _bossBookCfg = cfg;
        _bossId = _bossBookCfg.ID;
        _fragmentItemCfg = ConfigManager.GetConfig<ConfigItemBase>(_bossBookCfg.demand_item[0][0]);
        AttriUtil.GetAttriInfoList(_bossBookCfg.attribute, _attriInfoList);
    }


    public int bossId
    {
        get { return _bossId; }
    }

    public bool active
    {
        get { return _active; }
        set
        {
            _active = value;
        }
    }

    public ConfigBossbook bossBookCfg
    {
        get { return _bossBookCfg; }
        set
        {
            _bossBookCfg = value;
        }
    }

    public ConfigItemBase fragmentItemCfg
    {
        get { return _fragmentItemCfg; }
    }

    public bool CheckCanActive()
    {
        if (_active)
        {
            return false;
        }
        bool result = false;
        // True only when the entry is not yet active, the main role's level is at least open_lv,
        // and ItemsEnougth reports the demand_item list as covered by the handbook bag.
        int lv = RoleControl.MainRole.RoleBaseData._level;

        //检查碎片数量
        bool enougthFragment = ItemUtil.ItemsEnougth(_bossBookCfg.demand_item, ModelConst.Room_Type_HandbookBag);

        if (lv >= _bossBookCfg.open_lv)
        {
            if (enougthFragment)
            {
                result = true;
            }
        }

        return result;
    }

    public List<AttriInfo> attriInfoList
    {
        get
        {
            _attriInfoList.Clear();
            AttriUtil.GetAttriInfoList(_bossBookCfg.attribute, _attriInfoList);
            return _attriInfoList;
        }
    }

    //战斗力
    public int FightValue()
    {
        int value = 0;
        value = Util.CaculateFightValue(_bossBookCfg.attribute);
        return value;
    }
}
