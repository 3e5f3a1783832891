/*
 * Keeps the client's view of the daily rebate activities. Init groups the reward configs and
 * registers the three response handlers plus the player-created event. The server list request is
 * sent when the self player is created and again after every successful single or all-claim
 * response. The list response handler is the only place that rebuilds _infoList, sets isShowView
 * and sends OnRespDailyActivityBackList. The cost helpers and GetCanShowRedPoint then read that
 * list together with config strings.
 */
using System.Collections.Generic;
using BRIBETEC.Linq;

/// <summary>
/// One rebate activity entry, filled from the parallel arrays of the list response; level defaults
/// to 1 and the other counts to 0 when a response array is shorter than the activity id array.
/// </summary>
public class DailyBackItemData
{

    public int activityid;
    public int backTime;
    public int vipBackTime;
    public int vipBackCost;
    public int state;
    public int level;

}

public class DailyBackModel : ModelBase {
    //红点不存储，登陆时显示红点，玩家可关闭
    public bool hideRedPoint = false;


    /// <summary>
    /// Reward configs keyed by DailyBackID, each list kept in config order without duplicates;
    /// GetDailyBackRewardConfig looks it up with an entry's activityid.
    /// </summary>
    public Dictionary<int, List<ConfigDailybackreward>> dailyBackRewardDict = new Dictionary<int, List<ConfigDailybackreward>>();

    List<DailyBackItemData> _infoList = new List<DailyBackItemData>();
    /// <summary>
    /// Returns the current list object; each list response assigns a new sorted list, so a
    /// reference taken earlier does not see later updates.
    /// </summary>
    public List<DailyBackItemData> InfoList { get { return _infoList; } }

    /// <summary>
    /// True when the last list response held at least one known activity with normal or vip time
    /// above zero; WndReward shows tab 11 only when this is set.
    /// </summary>
    public bool isShowView { get; private set; }

    public override void Init() {
        base.Init();
        MsgRouter.instance.AddMsgListener<game_common.net_msg.MsgRespDailyActivityBackList>(MsgRespDailyActivityBackList);
        MsgRouter.instance.AddMsgListener<game_common.net_msg.MsgRespSingleActivityBackReward>(MsgRespSingleActivityBackReward);
        MsgRouter.instance.AddMsgListener<game_common.net_msg.MsgRespAllActivityBackReward>(MsgRespAllActivityBackReward);

        EventManager.Regist(EventEnum.selfPlayerCreated, SelfPlayerCreated);

        // Grouping loop; a config returned twice is stored once because of the Contains check.
        List<ConfigBase> dailvbacskList = ConfigManager.GetConfigs<ConfigDailybackreward>();
        for (int i = 0; i < dailvbacskList.Count; i++) {
            ConfigDailybackreward itemConfig = dailvbacskList[i] as ConfigDailybackreward;
            int dailyBackID = itemConfig.DailyBackID;
            if (!dailyBackRewardDict.ContainsKey(dailyBackID)) {
                dailyBackRewardDict.Add(dailyBackID, new List<ConfigDailybackreward>());
            }
            if (!dailyBackRewardDict[dailyBackID].Contains(itemConfig)) {
                dailyBackRewardDict[dailyBackID].Add(itemConfig);
            }
            
        }
    }

    /// <summary>
    /// Returns the first config in the activity's list whose inclusive MinPlayerLvl..MaxPlayerLvl
    /// range holds the entry's level, or null if the activity is unknown or no range matches; with
    /// ranges 1-50 and 51-100, level 50 picks the first.
    /// </summary>
    public ConfigDailybackreward GetDailyBackRewardConfig(DailyBackItemData data)
    {
        var activityid = data.activityid;
        var level = data.level;
        if (dailyBackRewardDict.ContainsKey(activityid)) {
            var rewardConfigList = dailyBackRewardDict[activityid];
            for (int i = 0; i < rewardConfigList.Count; ++i) {
                var config = rewardConfigList[i];

                var minLevel = config.MinPlayerLvl;
                var maxLevel = config.MaxPlayerLvl;
                if (level >= minLevel && level <= maxLevel) {
                    return config;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// 读取某档位下，vip多开时间的代金券消耗
    /// </summary>
    /// <param name="id"></param>
    /// <param name="vipLevel"></param>
    public int GetDailyBackVipBuyCost(int id, int vipLevel) {
        var config = ConfigManager.GetConfig<ConfigDailyback>(id);
        if (config == null) {
            return 0;
        }
        int cost = 0;
        // Each row is read with column 0 as a vip threshold and column 2 as a cost; the loop keeps
        // the cost of the last row before the first row whose threshold is not below vipLevel.
        // With thresholds 0, 3, 6 and costs 10, 20, 30, vipLevel 4 gives 20, and vipLevel 0 gives
        // 0 because the first row already stops the loop.
        var list = StringUtil.FormatStr2Int2D(config.VipExtraTimes);
        for (int i = 0, count = list.Count; i < count; ++i) {
            if (list[i][0] >= vipLevel) {
                break;
            }
            cost = list[i][2];
        }
        return cost;
    }

    /// <summary>
    /// 获取一项的总共需要元宝
    /// </summary>
    public int GetDailyBackCostSum(DailyBackItemData info , bool isIncludeExtend = true) {
        var config = ModelManager.Get<DailyBackModel>().GetDailyBackRewardConfig(info);
        if (config == null) {
            return 0;
        }
        int sum = 0;
        // The second comma-separated value of BangyuanCost is the per-time price; normal times
        // cost that price, and vip times, only when isIncludeExtend is set, cost it plus the
        // entry's vipBackCost. With backTime 2, vipBackTime 1, price 5 and vipBackCost 3 the sum
        // is 2*5 + 1*(3+5) = 18, or 10 without extend.
        var costArray = StringUtil.FormatStr2IntList(config.BangyuanCost, ',');
        int cost = costArray[1];
        int vipCost = info.vipBackCost;
        if (info.backTime > 0) {
            sum += info.backTime * cost;
        }
        if (info.vipBackTime > 0) {
            if (isIncludeExtend) {
                sum += info.vipBackTime * (vipCost + cost);
            }
        }
        return sum;
    }


    /// <summary>
    /// 请求每日返利数据
    /// </summary>
    public void MsgReqDailyActivityBackList() {
        game_common.net_msg.MsgReqDailyActivityBackList msg = new game_common.net_msg.MsgReqDailyActivityBackList();
        NetManager.SendMsg(msg);
    }

    /// <summary>
    /// 领取单项奖励 buyTimes 0不购买1购买
    /// </summary>
    public void MsgReqSingleActivityBackReward(DailyBackItemData data, int backType, int buyTimes = 1) {
        // Only the entry's activityid is sent; the answer arrives in
        // MsgRespSingleActivityBackReward.
        NetManager.SendMsg(new game_common.net_msg.MsgReqSingleActivityBackReward() {
            activityid = data.activityid,
            backtype = backType,
            buytime = buyTimes
        });
    }

    /// <summary>
    /// 领取全部
    /// </summary>
    public void MsgReqAllActivityBackReward(int backType, bool isIncludeVipTime = false) {
        NetManager.SendMsg(new game_common.net_msg.MsgReqAllActivityBackReward() {
            backtype = backType,
            isincludeviptime = isIncludeVipTime ? 1 : 0
        });
    }

    /// <summary>
    /// 是否显示红点
    /// </summary>
    public bool GetCanShowRedPoint() {
        // flag turns false when any entry has state 0, so the red point shows only if the player
        // has not hidden it, the list is non-empty and at least one entry is in state 0.
        bool flag = true;
        for (int i = 0; i < _infoList.Count;i++ ) {
            if (_infoList[i].state == 0) {
                flag = false;
            }
        }
        bool redPoint = !hideRedPoint && _infoList.Count > 0 && !flag;
        return redPoint;
    }

    /// <summary>
    /// 收到回复
    /// </summary>
    void MsgRespDailyActivityBackList(ProtoBuf.Net.Msg m, BaseConnector connector) {
        var msg = m as game_common.net_msg.MsgRespDailyActivityBackList;
        var activityid = msg.activityid;
        var backTime = msg.back_time;
        var vipBackTime = msg.vip_back_time;
        var vipBackCost = msg.vip_back_extra_yb;
        var state = msg.state;
        var level = msg.level;
        // The response carries parallel arrays indexed by activity position, and the list is
        // rebuilt from scratch each time.
        _infoList.Clear();
        int count = 0;
        for (int i = 0; i < activityid.Count; i++) {
            DailyBackItemData rewardInfo = new DailyBackItemData();
            rewardInfo.activityid = activityid[i];
            // An activity id missing from ConfigDailyback is logged and left out of both the list
            // and the count, which also keeps the order lookup in the sort below from meeting a
            // null config.
            if (ConfigManager.GetConfig<ConfigDailyback>(rewardInfo.activityid) == null)
            {
                Log.LogNormal(string.Format("ERROR : activityId-[{0}] is not exist in ConfigDailyBack",rewardInfo.activityid));
            }
            else
            {
                rewardInfo.backTime = i < backTime.Count ? backTime[i] : 0;
                rewardInfo.vipBackTime = i < vipBackTime.Count ? vipBackTime[i] : 0;
                rewardInfo.vipBackCost = i < vipBackCost.Count ? vipBackCost[i] : 0;
                rewardInfo.state = i < state.Count ? state[i] : 0;
                rewardInfo.level = i < level.Count ? level[i] : 1;
                count += (rewardInfo.backTime > 0 || rewardInfo.vipBackTime > 0) ? 1 : 0;
                _infoList.Add(rewardInfo);
            }
        }

        // Sort order is most vip time first, then most normal time, then ascending config order;
        // entries with vip times 0 and 2 end up with the 2 first.
        _infoList = _infoList
            .OrderByDescending(v => v.vipBackTime)
            .ThenByDescending(v => v.backTime)
            .ThenBy(v => ConfigManager.GetConfig<ConfigDailyback>(v.activityid).order)
            .ToList();
        isShowView = count > 0 ? true : false;
        EventManager.Send(EventEnum.OnRespDailyActivityBackList, _infoList);
    }

    void SelfPlayerCreated(object obj) {
        MsgReqDailyActivityBackList();
    }

    void MsgRespSingleActivityBackReward(ProtoBuf.Net.Msg m, BaseConnector connector) {
        var msg = m as game_common.net_msg.MsgRespSingleActivityBackReward;
        var result = msg.result;
        // A zero result means success: a tip, then a fresh list request so states and counts
        // refresh; any other result goes to the error tip.
        if (result == 0) {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001791));// "恭喜，奖励领取成功！");
            MsgReqDailyActivityBackList();
        } else {
            QuickTips.ShowErrorMsg(result);
        }
    }

    void MsgRespAllActivityBackReward(ProtoBuf.Net.Msg m, BaseConnector connector) {
        var msg = m as game_common.net_msg.MsgRespAllActivityBackReward;
        var result = msg.result;
        // Same handling as the single-claim response.
        if (result == 0) {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001791));// "恭喜，奖励领取成功！");
            MsgReqDailyActivityBackList();
        } else {
            QuickTips.ShowErrorMsg(result);
        }
    }
}
