/*
 * Tracks one avatar-frame fashion and its star level. It holds one star config per level from 0 to
 * the frame's StarLimit, all resolved once in the constructor. The star 0 config's cost unlocks
 * the frame, and each later config's cost buys that star. The caller-set star value and the
 * inherited isGet drive every lookup, and attribute queries return reused instance lists.
 */
using System.Collections.Generic;
using game_common.net_msg;
using UnityEngine;

/// <summary>
/// 头像框时装数据
/// </summary>
public class RoleHeadBgItemInfo : BaseFashionItemInfo
{
    private ConfigFashionheadbg _cfg;

    //当前星级
    private int _star;
    private ConfigFashionheadbgstar _firstFashionHeadBgStarCfg;

    public List<ConfigFashionheadbgstar> _starCfgs;

    /// <summary>
    /// Star config ids are the frame id times this factor plus the star level, so the ids stay
    /// distinct only while StarLimit is below 100.
    /// </summary>
    private int _factor = 100;

    private List<AttriInfo> tempAttriInfoList = new List<AttriInfo>();

    private List<AttriInfo> curStarAttriInfoList = new List<AttriInfo>();

    public RoleHeadBgItemInfo(ConfigFashionheadbg cfg)
    {
        _cfg = cfg;
        _starCfgs = new List<ConfigFashionheadbgstar>();

        int totalLv = _cfg.StarLimit; // 可升级总等级限制
        // The loop runs StarLimit + 1 times, so an index into _starCfgs equals a star level; for
        // frame ID 12 with StarLimit 3 it fetches ids 1200, 1201, 1202 and 1203.
        for (int useStarLv = 0; useStarLv <= totalLv; useStarLv++)
        {
            int starId = _cfg.ID * _factor + useStarLv;//时装所需升级限制Id
            ConfigFashionheadbgstar cfgFashionHeadBgStar = ConfigManager.GetConfig<ConfigFashionheadbgstar>(starId);//时装升级限制
            _starCfgs.Add(cfgFashionHeadBgStar);
        }
        _firstFashionHeadBgStarCfg = _starCfgs[0];
    }

    /// <summary>
    /// Returns true only for a frame not yet owned whose star 0 Cost passes ItemUtil.ItemsEnougth.
    /// </summary>
    public override bool CheckFashionCanUnlock()
    {
        if (isGet)
        {
            return false;
        }
        if (_firstFashionHeadBgStarCfg != null)
        {
            bool isEnouth = ItemUtil.ItemsEnougth(_firstFashionHeadBgStarCfg.Cost);
            if (isEnouth)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// 获取当前所有解锁效果
    /// </summary>
    /// <returns></returns>
    public List<AttriInfo> GetAllUnlockClothAttriInfoList(bool needAddDefaultClothAttri = false)
    {
        // The same list instance comes back on every call, so a caller keeping an earlier result
        // sees it cleared and refilled.
        tempAttriInfoList.Clear();
        for (int i = 0; i < _starCfgs.Count; i++)
        {
            var cfg = _starCfgs[i];
            // A missing star config leaves a null entry, which is skipped here.
            int colorId = cfg != null ? cfg.ID : 0;
            if (cfg != null && cfg.attribute != null)
            {
                // Collects stars at or below the current one.
                if (cfg.Star <= _star) 
                {
                    AttriUtil.GetAttriInfoList(cfg.attribute, tempAttriInfoList);
                }
            }
        }
        if(tempAttriInfoList.Count == 0)
        {
            if (needAddDefaultClothAttri)
            {
                AttriUtil.GetAttriInfoList(_firstFashionHeadBgStarCfg.attribute, tempAttriInfoList);
            }
        }
        return tempAttriInfoList;
    }

    /// <summary>
    /// 获取当前阶属性展示列表
    /// </summary>
    /// <returns></returns>
    public List<AttriInfo> GetCurStarAttriInfoList()
    {
        curStarAttriInfoList.Clear();
        // _starCfgs is indexed by _star directly, so star must lie between 0 and StarLimit or the
        // list indexer throws.
        ConfigFashionheadbgstar cfg = _starCfgs[_star];
        if (cfg != null && cfg.attribute != null)
        {
            AttriUtil.GetAttriInfoList(cfg.attribute, curStarAttriInfoList);
        }
        return curStarAttriInfoList;
    }

    /// <summary>
    /// 是否已升级到最高级
    /// </summary>
    public bool IsUpgradeTopStar()
    {
        if (_star == _cfg.StarLimit)
        {
            return true;
        }
        return false;
    }

    //按照进度获取下一级星级锻造配置
    public ConfigFashionheadbgstar GetNextLvHeadBgStarCfg()
    {
        int useStarLv = 0;
        // An owned frame looks one star ahead, while an unowned one stays on the current star, so
        // at star 0 this returns the unlock config. With StarLimit 3 and an owned frame at star 3,
        // index 4 exceeds the limit and null is returned.
        if (isGet)
        {
            useStarLv = _star + 1;
        }
        else
        {
            useStarLv = _star;//未获得时装不加等级
        }
        if (useStarLv <= _cfg.StarLimit)
        {
            return _starCfgs[useStarLv];
        }
        return null;
    }

    /// <summary>
    /// 头像框是否可以升星
    /// </summary>
    public bool CheckCanUpgradeStar()
    {
        if (IsUpgradeTopStar()) //已升级到最高级
        {
            return false;
        }

        ConfigFashionheadbgstar nextCfg = GetNextLvHeadBgStarCfg();       //检查锻造材料是否足够
        if (nextCfg != null)
        {
            bool isEnouth = ItemUtil.ItemsEnougth(nextCfg.Cost);
            if (isEnouth)
            {
                return true;
            }
        }
        return false;
    }

    public ConfigFashionheadbg cfg
    {
        get
        {
            return _cfg;
        }
    }

    public int star
    {
        get
        {
            return _star;
        }
        // The value is stored unchecked, and GetCurStarAttriInfoList and GetNextLvHeadBgStarCfg
        // index _starCfgs with it, so it must stay within 0 to StarLimit.
        set
        {
            _star = value;
        }
    }

    public ConfigFashionheadbgstar firstFashionHeadBgStarCfg
    {
        get
        {
            return _firstFashionHeadBgStarCfg;
        }
    }
}
