/*
 * Per-icon fashion state: the head icon config, the current star and one star config per level
 * from 0 to StarLimit. Index 0 is the activation step: its Cost gates CheckFashionCanUnlock, and
 * its CareerTransferNum decides UnlockByChangeCareer. Later indexes are the upgrade steps used by
 * GetNextLvHeadIconStarCfg and CheckCanUpgradeStar. The attribute methods return lists owned by
 * the instance, refilled on each call.
 */
using UnityEngine;
using System.Collections.Generic;
using game_common.net_msg;
public class HeadIconItemInfo : BaseFashionItemInfo
{
    private ConfigFashionheadicon _cfg;

    private int _star;

    private ConfigFashionheadiconstar _firstFashionHeadIconStarCfg;
    public List<ConfigFashionheadiconstar> _starCfgs;

    int _factor = 100;//每个时装的，ID，星级共获得了2位数，避免和别人冲突，*100
    List<AttriInfo> tempAttriInfoList = new List<AttriInfo>();
    List<AttriInfo> curStarAttriInfoList = new List<AttriInfo>();
    public HeadIconItemInfo(ConfigFashionheadicon cfg)
    {
        this._cfg = cfg;
        _starCfgs = new List<ConfigFashionheadiconstar>();
        // Builds StarLimit + 1 entries keyed ID * 100 + star; e.g. ID 7 with StarLimit 2 loads
        // 700, 701 and 702. A missing config is stored as null, keeping list index equal to star.
        for (int Length = _cfg.StarLimit, i = 0; i <= Length; ++i)
        {
            int id = _cfg.ID * _factor + i;
            var config = ConfigManager.GetConfig<ConfigFashionheadiconstar>(id);
            _starCfgs.Add(config);
        }
        // With a negative StarLimit the list is empty and this indexing throws.
        _firstFashionHeadIconStarCfg = _starCfgs[0];
    }
    public override bool CheckFashionCanUnlock()
    {
        if (isGet)//已激活
        {
            return false;
        }
        // Unlike the chat bubble check, a null Cost also makes activation unavailable here.
        if (_firstFashionHeadIconStarCfg != null && _firstFashionHeadIconStarCfg.Cost!=null)//新激活
        {
            var gotEnough = ItemUtil.ItemsEnougth(_firstFashionHeadIconStarCfg.Cost);
            if (gotEnough)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// 根据配置表里存的当前等级属性和下一等级属性之差计算得出，
    /// 所以新衣服解锁时，number通常大于prenumber,且没有消重，直接添加为对应值
    /// </summary>
    public List<AttriInfo> GetAllUnlockClothAttriInfoList(bool needAddDefaultClothAttri = false)
    {
        // The returned list is this instance's buffer and is cleared by the next call, so callers
        // must copy it if they keep it.
        tempAttriInfoList.Clear();
        for (int i = 0; i < _starCfgs.Count; i++)
        {
            ConfigFashionheadiconstar cfg = _starCfgs[i];
            if (cfg != null)
            {
                int id = cfg.ID;
                if (cfg != null && cfg.attribute != null)
                {
                    // Collects the unlocked stars: those at or below the current one.
                    bool unLocked = cfg.Star <= _star;
                    if (unLocked)
                    {
                        AttriUtil.GetAttriInfoList(cfg.attribute, tempAttriInfoList);
                    }
                }
            }
        }
        if (tempAttriInfoList.Count == 0)
        {
            if (needAddDefaultClothAttri)
            {
                // The fallback reads the star-0 config directly, so that config must exist when
                // nothing was collected.
                AttriUtil.GetAttriInfoList(_firstFashionHeadIconStarCfg.attribute, tempAttriInfoList);
            }
        }
        return tempAttriInfoList;
    }
    public List<AttriInfo> GetCurStarAttriInfoList()
    {
        curStarAttriInfoList.Clear();
        // Indexes by star directly, so star must lie in 0..StarLimit or this throws.
        var _starCfg = _starCfgs[_star];
        if (_starCfg != null && _starCfg.attribute != null)
        {
            AttriUtil.GetAttriInfoList(_starCfg.attribute, curStarAttriInfoList);
        }
        return curStarAttriInfoList;
    }
    /// <summary>
    /// 是否达到该衣服大师的最高阶段
    /// </summary>
    /// <returns></returns>
    public bool IsUpgradeTopStar()
    {
        // True only at exactly StarLimit; the star setter does no range check.
        if (_star == _cfg.StarLimit)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// 获取衣服大师下一等级的，配置表，无下一等级时返回null
    /// </summary>
    /// <returns></returns>
    public ConfigFashionheadiconstar GetNextLvHeadIconStarCfg()
    {
        // Before activation the next step is the star-0 activation config, and after it, star + 1.
        // E.g. with StarLimit 2: not got at star 0 gives index 0, got at star 1 gives index 2, and
        // got at star 2 gives null.
        int realStar=0;
        if (isGet)
        {
            realStar = _star + 1;
        }
        else
        {
            realStar = _star;
        }
        if (realStar <= _cfg.StarLimit)
        {
            return _starCfgs[realStar];
        }
        return null;
    }
    public bool CheckCanUpgradeStar()
    {
        // Checked first, so a maxed icon returns false without looking at costs.
        if (IsUpgradeTopStar())//到达顶级
        {
            return false;
        }
        var nextLvHeadIconStarCfg = GetNextLvHeadIconStarCfg();
        if (nextLvHeadIconStarCfg != null)//可升级
        {
            var gotEnough = ItemUtil.ItemsEnougth(nextLvHeadIconStarCfg.Cost);
            if (gotEnough)
            {
                return true;
            }
        }
        return false;
    }
    public bool UnlockByChangeCareer()
    {
        bool isTrue = false;
        // True when the activation config's CareerTransferNum is non-zero; this requires the
        // star-0 config to exist.
        isTrue = ((this.firstFashionHeadIconStarCfg.CareerTransferNum == 0) ? (false) : (true));
        return isTrue;
    }
    public ConfigFashionheadicon cfg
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
        set
        {
            _star = value;
        }
    }

    public ConfigFashionheadiconstar firstFashionHeadIconStarCfg
    {
        get
        {
            return _firstFashionHeadIconStarCfg;
        }
    }
}
