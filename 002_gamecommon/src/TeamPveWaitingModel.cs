/*
 * Holds the client's team dungeon state. It listens for the server's enter notices, result
 * messages and award messages, keeps each teammate's ready state, and raises events that the
 * waiting and result windows read. Init must run to register the three message listeners. An
 * initial enter notice builds teamPveList from the team roster and opens the waiting window, and
 * later notices update states in that list. Result data is stored as received; GetMaxHurt derives
 * maxHurt from it so result rows can scale their damage bars. ClearTeamPveState resets the waiting
 * phase.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Net;
using game_common.net_msg;
using UnityEngine;

public class TeamPveWaitingModel : ModelBase
{
    /// <summary>
    /// Keyed by player id. The values are the TeamPvePlayerData class declared below: as a type of
    /// the enclosing namespace, it takes precedence over the imported net_msg type of the same
    /// name.
    /// </summary>
    public Dictionary<uint, TeamPvePlayerData> teamPveList = new Dictionary<uint, TeamPvePlayerData>();
    public TeamPveLeaderState teamPveLeaderState;
    /// <summary>
    /// Dungeon id from the latest enter notice; GetCurrentDailyActivityID looks it up.
    /// </summary>
    private int _dungeonId;

    public TeamPveResultResponse resultData;
    public TeamPvePlayerAwardResponse rewardData;
    #region 返回战报数据使用变量
    /// <summary>
    /// 最大致命一击
    /// </summary>
    public int maxHurt;
    #endregion
    public int GetCurrentDailyActivityID()
    {
        // Returns the ID of the first dungeon-copy config whose comma-separated DungeonID list
        // contains _dungeonId, or 0 when none matches. For example, a DungeonID of "101,102"
        // matches dungeon 102.
        List<ConfigBase> list = ConfigManager.GetConfigs<ConfigDungeoncopy>();
        for (int i = 0; i < list.Count; i++)
        {
            ConfigDungeoncopy item = list[i] as ConfigDungeoncopy;
            if (item == null)
                continue;
            if ((StringUtil.FormatStr2IntList(item.DungeonID, ',').Contains(_dungeonId)))
            {
                return item.ID;
            }
        }
        return 0;
    }

    public override void Init()
    {
        base.Init();
        MsgRouter.instance.AddMsgListener<NoticeEnterResponse>(RespNoticeEnterResponse);
        MsgRouter.instance.AddMsgListener<TeamPveResultResponse>(TeamPveResultResponse);
        MsgRouter.instance.AddMsgListener<TeamPvePlayerAwardResponse>(TeamPvePlayerAwardResponse);
    }


    /// <summary>
    /// Builds a result with an empty player list and result 1, and a reward list of 2 to 9 items,
    /// because integer Random.Range excludes its upper bound. Item i gets id 410101 + i*100 and
    /// count 5 + i, so i = 2 gives 410301 and 7. Both events then fire as a server reply would.
    /// </summary>
    public void TestData()
    {
        resultData = new TeamPveResultResponse();
        resultData.playerlist = new List<game_common.net_msg.TeamPvePlayerData>();
        resultData.result = 1;

        rewardData = new TeamPvePlayerAwardResponse();
        rewardData.itemlist = new List<PveAwardItemData>();
        for (int i = 0,num = Random.Range(2,10); i < num; i++)
        {
            PveAwardItemData eveAwardItem = new PveAwardItemData();
            eveAwardItem.itemid = 410101 + i*100;
            eveAwardItem.num = 5 + i;
            rewardData.itemlist.Add(eveAwardItem);
        }

        EventManager.Send(EventEnum.TeamPveResult);
        EventManager.Send(EventEnum.TeamPveReward);
    }

    public void ReqLeaderEnterDungeonRequest(int dungeonid)
    {
        // The tip does not stop the request: the list is still cleared and a new leader request is
        // sent.
        if (teamPveLeaderState == TeamPveLeaderState.waiting)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1002161));
        }
        teamPveList.Clear();
        ReqLeaderEnter(dungeonid);
    }

    public void GetMaxHurt()
    {
        // Only hurttype 1 entries count. The value stays 0 when there are none, and result rows
        // then show an empty bar. resultData must already be set.
        maxHurt = 0;
        List<game_common.net_msg.TeamPvePlayerData> list = resultData.playerlist;
        for (int i = 0, length = list.Count; i < length; i++)
        {
            if (list[i].hurttype == 1 && maxHurt < list[i].hurtcout)
            {
                maxHurt = list[i].hurtcout;
            }
        }
    }

    private void ReqLeaderEnter(int dungeonid)
    {
        NetManager.SendMsg(new LeaderEnterDungeonRequest() { dungeonid = dungeonid });
    }
    void RespNoticeEnterResponse(Msg msg, BaseConnector connector)
    {
        NoticeEnterResponse noticeEnterResponse = msg as NoticeEnterResponse;
        _dungeonId = noticeEnterResponse.dungeonid;
        TeamPvePlayerData data = null;
        // An initial notice with more than one player starts the waiting phase. A notice with
        // isinit 1 but only one player goes to the update branch instead.
        if (noticeEnterResponse.isinit == 1 && noticeEnterResponse.playerlist.Count > 1)
        {
            teamPveLeaderState = TeamPveLeaderState.waiting;

            foreach (var item in noticeEnterResponse.playerlist)
            {
                if (teamPveList.TryGetValue(item.playerid, out data))
                {
                    Log.LogError("组队通知队员数据重复");
                }
                else
                {
                    data = new TeamPvePlayerData();
                    data.playerId = item.playerid;
                    data.state = item.state;
                    TeamPlayer temp = ModelManager.Get<TeamModel>().GetTeammateInfoById(data.playerId);
                    // Players missing from the team roster are left out of the list, so later
                    // state updates for them only log an error.
                    if (temp != null)
                    {
                        data.Name = temp.name;
                        data.index = temp.index;
                        data.career = temp.head_id;
                        teamPveList.Add(item.playerid, data);
                    }
                }

            }
            UIManager.Instance.ShowWnd<WndTeamPveWaiting>();
        }
        else
        {
            // Updates apply only while a waiting list exists, so notices that arrive after
            // ClearTeamPveState change nothing and raise no event.
            if (teamPveList.Count > 0)
            {
                foreach (var item in noticeEnterResponse.playerlist)
                {
                    if (teamPveList.TryGetValue(item.playerid, out data))
                    {
                        teamPveList[item.playerid].state = item.state;
                    }
                    else
                    {
                        Log.LogError("组队通知队员数据不存在");
                    }
                }
                EventManager.Send(EventEnum.TeamPveStateChange);
            }
        }
        
    }

    void TeamPveResultResponse(Msg msg, BaseConnector connector)
    {
        // Stored exactly as received; GetMaxHurt must be run on it again before rows compute their
        // bars.
        resultData = msg as TeamPveResultResponse;
        EventManager.Send(EventEnum.TeamPveResult);
    }

    void TeamPvePlayerAwardResponse(Msg msg, BaseConnector connector)
    {
        rewardData = msg as TeamPvePlayerAwardResponse;
        EventManager.Send(EventEnum.TeamPveReward);
    }


    public void ReqEnterDungeonRequest(int isagree)
    {
        NetManager.SendMsg(new EnterDungeonRequest() { isagree = isagree });
    }

    public void ClearTeamPveState()
    {
        // Returning to the normal state also lets ReqLeaderEnterDungeonRequest skip its waiting
        // tip.
        teamPveLeaderState = TeamPveLeaderState.nomal;
        teamPveList.Clear();
    }
}

public class TeamPvePlayerData
{
    public uint playerId;
    public int state;
    public string Name;
    public int index;
    public int career;
}
