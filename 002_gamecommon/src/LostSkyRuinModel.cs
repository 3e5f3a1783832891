/*
 * Keeps the client state for the lost sky ruin feature: a record per ruin and the ids of star
 * rewards already claimed. Creating the player's own character sends the data request. Each
 * response replaces both lists and broadcasts OnGetLostSkyRuinData so views can read them through
 * the query methods. Star totals are compared against a star-reward table read from constant
 * config, entry costs come from another constant config, and names and descriptions come from the
 * dungeon id synced on the main role. A reward response sets a flag so that the next map-url event
 * reopens the copy window.
 */
using System.Collections.Generic;
using ProtoBuf.Net;
using game_common.net_msg;
using System;
using BRIBETEC.Linq;
using BRIBETEC.Base.Utils;

/// <summary>
/// 失落的天界
/// </summary>
public class LostSkyRuinModel:ModelBase
{
    /// <summary>
    /// Per-ruin records from the last data response; id is matched by GetCostMoney, num feeds both
    /// the unpassed check and the entry cost, and star is summed for star rewards.
    /// </summary>
    private List<LostRuinData> _RuinDataList = new List<LostRuinData>();
    /// <summary>
    /// Ids of claimed star rewards as sent by the server; CheckRewardHasGot scans this list
    /// linearly.
    /// </summary>
    private List<int> _rewardStateList = new List<int>();
    /// <summary>
    /// Set by every reward response, success or failure, and consumed by OnSceneLoaded, which
    /// reopens the copy window once and then clears it.
    /// </summary>
    private bool _isLeaveFromChallengeScene;
    
    public override void Init()
    {
        base.Init();
        RegistEvents();
    }

    void RegistEvents()
    {
        MsgRouter.instance.AddMsgListener<MsgResponseLostRuin>(OnMsgResponseLostRuin);
        MsgRouter.instance.AddMsgListener<MsgResponseLostRuinReward>(OnMsgResponseLostRuinReward);
        // A map-url message is treated as arrival in a scene, which is when the copy window can be
        // brought back after a reward.
        EventManager.Regist(EventEnum.onMsgMapUrl, OnSceneLoaded);       
        EventManager.Regist(EventEnum.selfPlayerCreated, onSelfPlayCreateHandler);
    }

    void UnRegistEvents()
    {
        
        EventManager.UnRegist(EventEnum.selfPlayerCreated, onSelfPlayCreateHandler);  
        EventManager.UnRegist(EventEnum.onMsgMapUrl, OnSceneLoaded);
    }

    public override void ClearOnChangeRole()
    {
        UnRegistEvents();
        base.ClearOnChangeRole();
    }

    void onSelfPlayCreateHandler(object obj)
    {
        RequestSkyRuinData();
    }

    void OnSceneLoaded(object obj)
    {
        if (_isLeaveFromChallengeScene)
        {
            // The flag is cleared after showing, so only the first map-url event after a reward
            // reopens the window.
            ViewManager.Get<WndCopy>().Show(23);
            _isLeaveFromChallengeScene = false;
        }
    }

    /// <summary>
    /// Sums stars over all ruins, then walks the star table in enumeration order, treating the nth
    /// entry as reward id n. It returns true at the first unclaimed entry whose key is at or below
    /// the total. Example: stars 3 and 4 give 7; keys 5, 10 and 15 with reward 1 claimed skip entry
    /// 1, while 10 and 15 both exceed 7, so the result is false.
    /// </summary>
    public bool AnyRewardGetable()
    {
        int total = 0;
        _RuinDataList.Foreach(v => total += v.star);
        var starRewards = GetStarRewards();
        var iter = starRewards.GetEnumerator();
        int id = 0;
        while (iter.MoveNext())
        {
            if (CheckRewardHasGot(id + 1) == false)
            {
                if (total >= iter.Current.Key) return true;
            }
            id++;
        }
        return false;
    }

    public bool AnyRuinNoPass()//是否有未通关
    {
        // A record with num 0 counts as unpassed, and fewer than five records also returns true.
        if (_RuinDataList.Any(v=>v.num==0) || _RuinDataList.Count < 5)
            return true;
        else
            return false;
    }

    /// <summary>
    /// 星星奖励的表
    /// </summary>
    /// <returns>The star rewards.</returns>
    public Dictionary<int, List<int>> GetStarRewards()
    {
        ConfigConstconfig cfg = ConfigManager.GetConfig<ConfigConstconfig>(41008);

        if (cfg == null)
        {
            return null;
        }
        // FormatMap2D turns the two-dimensional string of config 41008 into a map whose key is the
        // star threshold that AnyRewardGetable compares against.
        return StringUtil.FormatMap2D<int, int>(cfg.ConstList);

    }
    //角色的标准战力
    public int GetStandardPower()
    {
        int level = RoleControl.SelfPlayerData.level;
        // The standard power row is keyed directly by the player's level; a missing row yields 0.
        ConfigOfflinestandardfight cfg = ConfigManager.GetConfig<ConfigOfflinestandardfight>(level);
        if (cfg == null)
            return 0;
        return cfg.StandardNumber;
    }

    public string GetLostSkyRuinDesc()
    {
        int dungeonId = RoleControl.MainRole.RoleBaseData.SyncData.syncselfset.dungeonid;
        // The lookup key is the dungeon id from the main role's synced self settings; an empty
        // string is returned when no remain row matches it.
        ConfigRemain remain = GetLostSkyRuinByDungeonID(dungeonId);
        if (remain == null)
            return "";
        return remain.Desc;
    }

    public string GetLostSkyRuinName()
    {
        int dungeonId = RoleControl.MainRole.RoleBaseData.SyncData.syncselfset.dungeonid;
        ConfigDungeonconfig cfg = ConfigManager.GetConfig<ConfigDungeonconfig>(dungeonId);
        if (cfg == null)
            return "";
        return cfg.Name;
    }

    public ConfigRemain GetLostSkyRuinByDungeonID(int dungenID)
    {
        // Linear search for the first remain row whose DungeonId matches; null when the config
        // list is missing or nothing matches.
        List<ConfigBase> remainList = ConfigManager.GetConfigs<ConfigRemain>();
        if (remainList == null)
            return null;
        ConfigBase cfgBase = remainList.FirstOrDefault(v => (v as ConfigRemain).DungeonId == dungenID);
        if (cfgBase != null)
            return cfgBase as ConfigRemain;
        return null;
    }

    

    public List<LostRuinData> GetLostRuinDataList()
    {
        // Returns the live list rather than a copy, so a caller holding it sees it cleared and
        // refilled by the next data response.
        return _RuinDataList;
    }

    public List<int> GetActivityReward(int activityId)
    {
        ConfigDailyactivites cfg = ConfigManager.GetConfig<ConfigDailyactivites>(activityId);
        if (cfg == null)
        {
            return null;
        }

        // Returns null when the activity row is missing; otherwise the utility picks the reward
        // from the row's reward field.
        return DailyActivitesUtil.GetRewardByLevel(cfg.reward);
    }


    /// <summary>
    /// 星星奖励判断是否领取
    /// </summary>
    /// <returns><c>true</c>, if has got was checked, <c>false</c> otherwise.</returns>
    /// <param name="rewardId">Reward identifier.</param>
    public bool CheckRewardHasGot(int rewardId)
    {
        for (int i = 0; i < _rewardStateList.Count; i++)
        {
            if (_rewardStateList[i] == rewardId)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Takes the matched ruin's num, clamps it into 1..4 and uses it as a 1-based index into the
    /// cost list from config 41007. Example: num 6 clamps to 4 and returns the fourth cost; num 2
    /// returns the second.
    /// </summary>
    public int GetCostMoney(int ruinId)
    {
        int entryCount = 0;
        for (int i = 0; i < _RuinDataList.Count;i++)
        {
            if(_RuinDataList[i].id == ruinId)
            {
                entryCount = _RuinDataList[i].num;
                break;
            }
        }
        if (entryCount > 4)
            entryCount = 4;
        if (entryCount < 1)
            entryCount = 1;

        List<int> ccfgList = StringUtil.FormatStr2IntList(ConfigManager.GetConfig<ConfigConstconfig>(41007).ConstList);

        // Returning 0 for a missing list or one with fewer than four entries keeps indexes 0..3 in
        // range.
        if (ccfgList == null || ccfgList.Count < 4)
            return 0;

        // A ruin with num 0 or not in the list uses the first cost.
        return  ccfgList[entryCount-1];
    }


    /// <summary>
    /// 打开的时候 重要的是刷新继续学习的次数
    /// </summary>
    public void RequestSkyRuinData()
    {
        MsgRequestLostRuin msg = new MsgRequestLostRuin();
        // The request has no fields; the answer arrives in OnMsgResponseLostRuin.
        NetManager.SendMsg(msg);
    }


    public void RequestEnterSkyRuinCopy(int id)
    {
        MsgRequestEnterLostRuin msg = new MsgRequestEnterLostRuin();
        msg.id = id;
        NetManager.SendMsg(msg);
        
    }

    public void RequestGetSkyRuinReward(int id)
    {
        MsgRequestLostRuinReward msg = new MsgRequestLostRuinReward();
        msg.reward_id = id;
        // The answer arrives in OnMsgResponseLostRuinReward.
        NetManager.SendMsg(msg);
    }

    void OnMsgResponseLostRuin(Msg msg, BaseConnector connector)
    {
        MsgResponseLostRuin message = msg as MsgResponseLostRuin;

        // Both lists are cleared and refilled rather than merged, so each response is taken as the
        // full state.
        _RuinDataList.Clear();
        for (int i = 0; i < message.datas.Count;i++)
        {
            _RuinDataList.Add(message.datas[i]);
        }

        _rewardStateList.Clear();
        for (int j = 0; j < message.reward_id.Count; j++)
        {
            _rewardStateList.Add(message.reward_id[j]);
        }

        // Sent only after both lists are refilled, so listeners read consistent data.
        EventManager.Send(EventEnum.OnGetLostSkyRuinData);
    }

    void OnMsgResponseLostRuinReward(Msg msg, BaseConnector connector)
    {
        MsgResponseLostRuinReward message = msg as MsgResponseLostRuinReward;

        // result 0 is the success path: the received items are copied into RewardItem entries and
        // shown in the win window for the synced dungeon id, with an empty close callback.
        if (message.result == 0)
        {
            List<RewardItem> tmpRewardList = new List<RewardItem>();
            for (int i = 0; i < message.rewards.Count; i++)
            {
                RewardItem item = new RewardItem()
                {
                    itemid = message.rewards[i].item_id,
                    num = message.rewards[i].num,
                };

                tmpRewardList.Add(item);
            }

            int dungeonId = RoleControl.MainRole.RoleBaseData.SyncData.syncselfset.dungeonid;

            UIManager.Instance.GetWndIntance<WndSoulTowerFightingWin>().Show(dungeonId, tmpRewardList, () =>
            {
            });

            _isLeaveFromChallengeScene = true;
        }
        else
        {
            // The flag is set on failure too, so the copy window reopens on the next map-url event
            // either way.
            _isLeaveFromChallengeScene = true;
        }
    }
}
