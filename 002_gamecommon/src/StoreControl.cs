/*
 * Tracks level-based purchase hints for store tabs and the matching effect on the main UI. Init
 * builds a list of level and tab pairs from a constant config entry and waits for the local player
 * to be created; after that, every level change rescans the list. A scan that finds an entry makes
 * it current, posts OnShowStoreEffect with true and raises isShowMainUIEffect. CheckHideIconEffect
 * posts false and clears the flag. Finished entries are remembered per player in PlayerPrefs, so
 * Check rejects them on later scans.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 折扣商城活动控制器
/// </summary>
public class StoreControl : ControlBase
{
    /// <summary>
    /// 等级购买指引
    /// </summary>
    private List<LevelGuideEffectInfo> _guideInfoList;
    /// <summary>
    /// 当前的指引
    /// </summary>
    public LevelGuideEffectInfo currentGuideInfo;

    /// <summary>
    /// 返回该tabId是否显示特效
    /// </summary>
    /// <param name="tabId"></param>
    /// <returns></returns>
    public bool CheckShowSubtabEffect(int tabId)
    {
        if (currentGuideInfo != null && currentGuideInfo.tabId == tabId)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// 完成返回指引
    /// </summary>
    public void FinishGuideEff()
    {
        // Marks the hint as done for this player before dropping it, so later scans skip it.
        if (currentGuideInfo != null)
        {
            currentGuideInfo.Finish();
            currentGuideInfo = null;
        }
    }
    /// <summary>
    /// 是否显示mainUI上的特效
    /// </summary>
    public bool isShowMainUIEffect = false;


    public void CheckHideIconEffect()
    {
        // Posts only when the effect was raised, so repeated calls send a single hide event.
        if (!isShowMainUIEffect)
        {
            return;
        }
        EventManager.Post(EventEnum.OnShowStoreEffect, false);
        isShowMainUIEffect = false;
    }

   

    public override void Init()
    {
        base.Init();

        _guideInfoList = new List<LevelGuideEffectInfo>();

        //初始化配置表信息
        var cfg = ConfigManager.GetConfig<ConfigConstconfig>(140002);
        if (cfg != null)
        {
            // In each parsed row, the first value is the required level and the second is the tab
            // id.
            var effList = StringUtil.FormatStr2Int2D(cfg.ConstList);
            for (int i = 0; i < effList.Count; i++)
            {
                LevelGuideEffectInfo info = new LevelGuideEffectInfo(effList[i][0], effList[i][1]);
                _guideInfoList.Add(info);
            }
        }


        EventManager.Regist(EventEnum.selfPlayerCreated, OnSelfPlayerCreate);
    }

    private void OnSelfPlayerCreate(object obj)
    {
        FindGuideInfo();
        // Level changes are watched only once the player exists, because Check needs the player's
        // level.
        EventManager.Regist(EventEnum.OnChangeMyLevel, OnLevelChange);
    }

    private void OnLevelChange(object obj)
    {
        FindGuideInfo();
    }

    private void FindGuideInfo()
    {
        LevelGuideEffectInfo findInfo = null;
        // Every entry that passes Check, except the last one in list order, is finished here. For
        // example, with entries at levels 10, 20 and 30, none finished, and a player at level 25,
        // the level 10 entry is finished and the level 20 entry becomes current.
        for (int i = 0; i < _guideInfoList.Count; i++)
        {
            if (_guideInfoList[i].Check())
            {
                if (findInfo != null)
                {
                    findInfo.Finish();
                }
                findInfo = _guideInfoList[i];
            }
        }

        currentGuideInfo = findInfo;
        if (currentGuideInfo != null)
        {
			EventManager.Post(EventEnum.OnShowStoreEffect, true);
            isShowMainUIEffect = true;
        }
    }


    public class LevelGuideEffectInfo
    {
        /// <summary>
        /// 等级指引特效显示key
        /// </summary>
        private const string Key = "store_{0}_{1}_{2}";

        public int level;
        public int tabId;
        public LevelGuideEffectInfo(int level, int tabId)
        {
            this.level = level;
            this.tabId = tabId;
        }

        public bool Check()
        {
            if (RoleControl.SelfData == null || RoleControl.SelfData.SyncData == null || RoleControl.SelfData.SyncData.player == null)
            {
                return false;
            }
            if (RoleControl.SelfData.SyncData.player.level < level)
            {
                return false;
            }

            // For level 30, tab 2 and player id 1001, the key is store_30_2_1001, so progress is
            // kept separately for each player.
            var key = string.Format(Key, level, tabId, RoleModel.PlayerId);
            if (PlayerPrefs.HasKey(key))
            {
                if (PlayerPrefs.GetInt(key) == 1)
                {
                    return false;
                }
            }

            return true;
        }

        public void Finish()
        {
            var key = string.Format(Key, level, tabId, RoleModel.PlayerId);
            PlayerPrefs.SetInt(key, 1);
        }
    }
}
