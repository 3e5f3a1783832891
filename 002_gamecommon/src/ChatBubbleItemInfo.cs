/*
 * Per-bubble fashion state: the bubble config, the current star and one star config per level from
 * 0 to StarLimit. Index 0 is the activation step, whose Cost gates CheckFashionCanUnlock; later
 * indexes are the upgrade steps read by GetNextLvChatBubbleStarCfg and CheckCanUpgradeStar. The
 * attribute methods fill lists owned by the instance and return them, so each call overwrites the
 * previous result.
 */
using UnityEngine;
using System.Collections.Generic;
using game_common.net_msg;
public class ChatBubbleItemInfo:BaseFashionItemInfo
{
    private ConfigFashionbubble _cfg;

    private int _star;

    private ConfigFashionbubblestar _firstFashionChatBubbleStarCfg;
    public List<ConfigFashionbubblestar> _starCfgs;

    int _factor = 100;//每个时装的，ID，星级共获得了2位数，避免和别人冲突，*100
    List<AttriInfo> tempAttriInfoList = new List<AttriInfo>();
    List<AttriInfo> curStarAttriInfoList = new List<AttriInfo>();

    public ChatBubbleItemInfo(ConfigFashionbubble cfg)
    {
        this._cfg = cfg;
        _starCfgs = new List<ConfigFashionbubblestar>();
        // Builds StarLimit + 1 entries keyed ID * 100 + star; e.g. ID 12 with StarLimit 3 loads
        // 1200 to 1203. A missing config is stored as null, so list indexes still equal star
        // numbers.
        for (int Length = _cfg.StarLimit, i = 0; i <= Length; ++i)
        {
            int id = _cfg.ID * _factor + i;
            var config = ConfigManager.GetConfig<ConfigFashionbubblestar>(id);
            _starCfgs.Add(config);
        }
        // With a negative StarLimit the list is empty and this indexing throws.
        _firstFashionChatBubbleStarCfg = _starCfgs[0];
    }
    public override bool CheckFashionCanUnlock()
    {
        if (isGet)//已激活
        {
            return false;
        }
        if (_firstFashionChatBubbleStarCfg != null)//新激活
        {
            var gotEnough = ItemUtil.ItemsEnougth(_firstFashionChatBubbleStarCfg.Cost);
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
            // A missing star config leaves a null entry, which is skipped here.
            ConfigFashionbubblestar cfg = _starCfgs[i];
            int id = cfg != null ? cfg.ID : 0;
            if (cfg != null && cfg.attribute!=null)
            {
                // Collects stars at or below the current one.
                bool unLocked = cfg.Star <= _star;
                if (unLocked)
                {
                    AttriUtil.GetAttriInfoList(cfg.attribute, tempAttriInfoList);
                }
            }
        }
        if (tempAttriInfoList.Count == 0)
        {
            // Falls back to the star-0 attributes only when nothing was collected; this reads the
            // star-0 config directly, so that config must exist here.
            if (needAddDefaultClothAttri)
            {
                AttriUtil.GetAttriInfoList(_firstFashionChatBubbleStarCfg.attribute, tempAttriInfoList);
            }
        }
        return tempAttriInfoList;
    }

    public List<AttriInfo> GetCurStarAttriInfoList()
    {
        curStarAttriInfoList.Clear();
        // Indexes by star directly, so star must lie in 0..StarLimit or this throws.
        var _starCfg = _starCfgs[_star];
            if (_starCfg != null && _starCfg.attribute!=null)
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
    public ConfigFashionbubblestar GetNextLvChatBubbleStarCfg()
    {
        // Before activation the next step is the star-0 activation config, and after it, star + 1.
        // E.g. with StarLimit 3: not got at star 0 gives index 0, got at star 2 gives index 3, and
        // got at star 3 gives null.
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
        // Checked first, so a maxed bubble returns false without looking at costs.
        if (IsUpgradeTopStar())//到达顶级
        {
            return false;
        }
        var nextLvChatBubbleStarCfg = GetNextLvChatBubbleStarCfg();
        if (nextLvChatBubbleStarCfg != null)//可升级
        {
            var gotEnough = ItemUtil.ItemsEnougth(nextLvChatBubbleStarCfg.Cost);
            if (gotEnough)
            {
                return true;
            }
        }
        return false;
    }
    public ConfigFashionbubble cfg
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

    public ConfigFashionbubblestar firstFashionChatBubbleStarCfg
    {
        get
        {
            return _firstFashionChatBubbleStarCfg;
        }
    }
}
