/*
 * Tracks the player's single-challenge state from the server and drives the related windows. Init
 * subscribes to the info and result messages and to the map-url scene event. Info replies are
 * cached in currentChallengeInfo, pushed to WndSingleChallenge and announced with
 * OnSingleChallengeInfoUpdate. A win or loss result opens the matching result window and sets a
 * flag, so the next scene load reopens WndCopy with id 61; every scene load also requests fresh
 * info. GetChallengeCount and GetRewardByLevel read the cached info, the config tables and the
 * player's level.
 */
using System;
using System.Collections.Generic;
using game_common.net_msg;

public class SingleChallengeModel : ModelBase
{
    public MsgSingleChallengeInfo currentChallengeInfo;
    /// <summary>
    /// Set by a win or loss result and cleared by the next OnSceneLoaded, so the copy window is
    /// reopened only once after leaving a challenge.
    /// </summary>
    private bool _isLeaveFromChallengeScene;

    public override void Init()
    {
        base.Init();
        _isLeaveFromChallengeScene = false;
        MsgRouter.instance.AddMsgListener<MsgSingleChallengeInfo>(MsgSingleChallengeInfo);
        MsgRouter.instance.AddMsgListener<MsgSingleChallengeResult>(MsgSingleChallengeResult);
        EventManager.Regist(EventEnum.onMsgMapUrl, OnSceneLoaded);
    }

    public void MsgReqSingleChallengeInfo()
    {
        MsgReqSingleChallengeInfo a = new MsgReqSingleChallengeInfo();
        NetManager.SendMsg(a);
    }

    private void MsgSingleChallengeInfo(ProtoBuf.Net.Msg m, BaseConnector connector)
    {
        currentChallengeInfo = m as MsgSingleChallengeInfo;
        ViewManager.Get<WndSingleChallenge>().UpdateView(currentChallengeInfo);
        EventManager.Send(EventEnum.OnSingleChallengeInfoUpdate, null);
    }

    public void MsgSingleChallengeFight(int level)
    {
        MsgSingleChallengeFight a = new MsgSingleChallengeFight();
        a.level = level;
        NetManager.SendMsg(a);
    }

    public int GetChallengeCount()
    {
        VIPModel vipModel = ModelManager.Get<VIPModel>();
        ConfigDailyactivites config = ConfigManager.GetConfig<ConfigDailyactivites>(61);
        ConfigVipbuytimes vipConfig = vipModel.GetVipBuyTimesCfg(61);
        int times = vipModel.GetVipPrivilegesTimesByType(vipConfig.ID);
        // Remaining count is daily max plus VIP bonus times minus times already used, e.g. 3 + 2 -
        // 4 = 1. It is 0 until the first info reply arrives, and nothing clamps the result.
        var remainCount = currentChallengeInfo != null ? (config.MaxCount + times - currentChallengeInfo.times) : 0;
        return remainCount;
    }

    private void MsgSingleChallengeResult(ProtoBuf.Net.Msg m, BaseConnector connector)
    {
        MsgSingleChallengeResult result = m as MsgSingleChallengeResult;
        ConfigSinglechallenge config = ConfigManager.GetConfig<ConfigSinglechallenge>(result.type);
        // Only results 0 and 1 are handled; any other value shows no window and leaves the flag
        // unchanged.
        if (result.result == 0)
        {
            UIManager.Instance.GetWndIntance<WndChallengeSuccess>()
                .Show(config.DungeonId, result.rewards, () => { });
            _isLeaveFromChallengeScene = true;
        }
        else if (result.result == 1)
        {
            UIManager.Instance.GetWndIntance<WndChallengeFail>().Show(() => { });
            _isLeaveFromChallengeScene = true;
        }
    }

    private void OnSceneLoaded(object obj)
    {
        if (_isLeaveFromChallengeScene)
        {
            ViewManager.Get<WndCopy>().Show(61);
            _isLeaveFromChallengeScene = false;
        }
        ModelManager.Get<SingleChallengeModel>().MsgReqSingleChallengeInfo();
    }

    public List<List<int>> GetRewardByLevel(string reward)
    {
        int level = RoleControl.SelfData._level;
        List<List<string>> rewardList = StringUtil.FormatStrListsStyle1(reward, null, ',');
        List<List<int>> intList = new List<List<int>>();
        for (int i = 0; i < rewardList.Count; i++)
        {
            // Each row is minLevel, maxLevel, then one or more reward groups. Rows with fewer than
            // two fields are skipped, and int.Parse throws on a non-numeric bound.
            if (rewardList[i] == null || rewardList[i].Count < 2)
            {
                continue;
            }
            int minLevel = int.Parse(rewardList[i][0]);
            int maxLevel = int.Parse(rewardList[i][1]);
            // The range is half-open: for a row starting 10,20 a level-15 player matches but a
            // level-20 player does not. The first matching row wins and the loop breaks after it.
            if (level < minLevel || level >= maxLevel)
            {
                continue;
            }
            for (int j = 2; j < rewardList[i].Count; j++)
            {
                intList.Add(StringUtil.FormatStr2IntList(rewardList[i][j], ','));
            }
            break;
        }
        return intList;
    }
}
