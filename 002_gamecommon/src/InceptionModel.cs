/*
 * Holds inception data for the UI. Score, time, floor and best floor are read from
 * CommonDataManager on each call. The rank list and the player's own rank entry are stored when
 * InceptionControl passes on a server response. Per-floor limits, points and rewards come from
 * ConfigInceptionconfig. Rank rewards come from ConfigInceptionreward, split by Type into a normal
 * set and a cross-server set, and IsCrossActivity picks which set the rank lookups use.
 */
using System.Collections.Generic;
using game_common;
using game_common.net_msg;
using UnityEngine;


public class InceptionModel : ModelBase
{
    //抗魔谷排名信息
    private InceptionRankData _myselfData; //自己的信息
    /// <summary>
    /// Owned copy of the last server rank list; SetRankDatas refills it in place and GetRankDats
    /// hands out this same list.
    /// </summary>
    private List<InceptionRankData> _rankDynamicDatas = new List<InceptionRankData>();

    /// <summary>
    /// Shared result buffer of GetRewardList, cleared and refilled on every call, so a list
    /// returned earlier changes when the method is called again.
    /// </summary>
    private List<ConfigInceptionreward> _tempRewardList = new List<ConfigInceptionreward>();
    /// <summary>
    /// All reward configs, loaded on the first GetRewardList call and kept after that.
    /// </summary>
    private List<ConfigInceptionreward> _rewardConfigs = new List<ConfigInceptionreward>();

    public InceptionModel()
    {
    }

    public override void Init()
    {
        base.Init();
        RegistEvents();
    }

    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
    }

    void RegistEvents()
    {
        EventManager.Regist(EventEnum.selfPlayerCreated,ListenSelfPalyerCreated);
    }
    //创建自身玩家
    void ListenSelfPalyerCreated(object obj)
    {
        InitSyncMapEvent();
    }

    void InitSyncMapEvent()
    {
       
    }
    //当前积分
    public int GetInceptionScore()
    {
        var score = CommonDataManager.Get(CommonDataEnum.InceptionScore).int_value;
        return score;
    }
    //当前通关时间
    public int GetInceptionTime()
    {
        int time = CommonDataManager.Get(CommonDataEnum.InceptionTime).int_value;
        return time;
    }

    //当前层
    public int GetInceptionFloor()
    {
        int floor = CommonDataManager.Get(CommonDataEnum.InceptionFloor).int_value;
        return floor;
    }
    //历史最大层数
    public int GetInceptionTFloor()
    {
        int floor = CommonDataManager.Get(CommonDataEnum.InceptionTFloor).int_value;
        return floor;
    }

    //排名
    public void SetRankDatas(List<InceptionRankData> datas)
    {
        // Elements are copied into the owned list, so later changes to the incoming list do not
        // reach the model.
        _rankDynamicDatas.Clear();
        for (var i = 0; i < datas.Count; i++)
        {
            _rankDynamicDatas.Add(datas[i]);
        }
    }

    public List<InceptionRankData> GetRankDats()
    {
        return _rankDynamicDatas;
    }

    public void SetMyRankData(InceptionRankData data)
    {
        _myselfData = data;
    }

    public InceptionRankData GetMyRankData()
    {
        return _myselfData;
    }

    public int GetDungeonId(int floor)
    {
        int dungeonId = 0;
        // Floor 0 skips the config lookup and returns dungeon 0; the other per-floor getters fall
        // back to 180, 0 and an empty list in the same way.
        if (floor != 0)
        {
            var config = ConfigManager.GetConfig<ConfigInceptionconfig>(floor);
            dungeonId = config.DungeonID;
        }
        return dungeonId;
    }

    //当前关卡限制通关时间
    public int GetFloorLimitTime(int floor)
    {
        int time = 180;
        if (floor != 0)
        {
            var config = ConfigManager.GetConfig<ConfigInceptionconfig>(floor);
            time = config.LimitTime;
        }
        return time;
    }

    public int GetFloorPoint(int floor)
    {
        var score = 0;
        if (floor != 0)
        {
            var config = ConfigManager.GetConfig<ConfigInceptionconfig>(floor);
            score = config.Point;
        }
        return score;
    }

    public List<List<int>> GetFloorRewards(int floor)
    {
        var items = new List<List<int>>();
        if (floor != 0)
        {
            var config = ConfigManager.GetConfig<ConfigInceptionconfig>(floor);
            // Chooses the item string by where the player is now, unlike GetMaxFloorRewards, which
            // goes by IsCrossActivity.
            if (!RoleControl.SelfData.isInCrossServer)
                items = StringUtil.FormatStr2Int2D(config.ItemList);
            else
                items = StringUtil.FormatStr2Int2D(config.InterServiceItemList);
        }
        return items;
    }

    //总的限制时间
    public int GetTotalLimitTime()
    {
        var config = ConfigManager.GetConfig<ConfigConstconfig>(290004);
        int limitTime = (int)config.ConstValue;
        return limitTime;
    }

    public List<ConfigInceptionreward> GetRewardList(bool isCrossServer)
    {
        _tempRewardList.Clear();
        // The configs are loaded only while the cache is still empty.
        if (_rewardConfigs.Count == 0)
        {
            var list = ConfigManager.GetConfigs<ConfigInceptionreward>();
            for (int i = 0; i < list.Count; i++)
            {
                var temp = list[i] as ConfigInceptionreward;
                _rewardConfigs.Add(temp);
            }
        }
        for (int i = 0; i < _rewardConfigs.Count; i++)
        {
            var temp = _rewardConfigs[i];
            // Type 0 entries make up the normal set and Type 1 entries the cross-server set;
            // entries of any other type are never returned.
            if (!isCrossServer && temp.Type == 0)
            {
                _tempRewardList.Add(temp);
            }
            else if (isCrossServer && temp.Type == 1)
            {
                _tempRewardList.Add(temp);
            }

        }
        return _tempRewardList;
    }

    public ConfigInceptionreward GetRewardDataByRank(int rank)
    {
        ConfigInceptionreward data = null;
        var rewardList = GetRewardList(IsCrossActivity());
        for (int i = 0; i < rewardList.Count; i++)
        {
            // Ranklist holds an inclusive range and the first match wins. With ranges [1,1], [2,3]
            // and [4,10], rank 5 returns the third entry, and a rank that falls in no range leaves
            // data null.
            if (rank >= rewardList[i].Ranklist[0] && rank <= rewardList[i].Ranklist[1])
            {
                data = rewardList[i];
                break;
            }
        }
        return data;
    }

    public ConfigInceptionreward GetLastRewardData()
    {
        var rewardList = GetRewardList(IsCrossActivity());
        // Takes the last entry of the filtered set, in config order.
        return rewardList[rewardList.Count - 1];
    }

    //当前是否为跨服活动
    public bool IsCrossActivity()
    {
        int diffDay = InterServiceModel.GetDailyActivityInterServiceOpenDay(21);
        // Cross-server holds once the server's open day reaches the day InterServiceModel reports.
        // Only if it does not is the InterServiceOpen day of activity config 113 checked, and a
        // missing config leaves the result false.
        bool isTrue = GlobalDefine.SeverOpen_day >= diffDay;
        if (!isTrue)
        {
            var config = ConfigManager.GetConfig<ConfigGameactivity>(113);
            if (config != null)
                isTrue = GlobalDefine.SeverOpen_day >= config.InterServiceOpen;
        }
        return isTrue;
    }

    //最后奖励  
    public List<List<int>> GetMaxFloorRewards()
    {
        var rewards = new List<List<int>>();
        var configs = ConfigManager.GetConfigs<ConfigInceptionconfig>();
        // The last ConfigInceptionconfig entry, in config order, supplies the final-floor rewards.
        ConfigInceptionconfig config = configs[configs.Count - 1] as ConfigInceptionconfig;
        if (!IsCrossActivity())
        {
            rewards = StringUtil.FormatStr2Int2D(config.ItemList);
        }
        else
        {
            rewards = StringUtil.FormatStr2Int2D(config.InterServiceItemList);
        }
        return rewards;
    }
}
