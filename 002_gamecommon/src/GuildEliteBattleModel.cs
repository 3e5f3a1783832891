/*
 * Keeps the client side of the guild elite race. Init subscribes handlers for the race messages,
 * the Request methods send the matching client messages, and each handler turns the reply into
 * GuildEliteDataVO rows or stored fields, then raises an EventManager event or opens a window.
 * Race state and the win-streak count arrive in the fight-info broadcast and sync. Each of those
 * also asks for the team top list, and that reply recomputes guild_rank and team_rank. A reward
 * broadcast stores the drop list, which the later report broadcast hands to the award and result
 * windows along with the grouped report rows. Leader setting holds the requested team number, name
 * and combat value in fields until the server confirms.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using game_common.net_msg;
using ProtoBuf.Net;

public class GuildEliteBattleModel : ModelBase, IGameAcivityHandler
{
    /// <summary>
    /// Recomputed from each top-list reply by counting only the first row of each guild.
    /// </summary>
    public int guild_rank = 0; //帮派排名，0代表没排名
    /// <summary>
    /// Recomputed from the same reply by matching row leader names against the current team captain
    /// name.
    /// </summary>
    public int team_rank = 0;//队伍排名，0代表没排名

    /// <summary>
    /// Overwritten by every fight-info broadcast or sync with the server's state value cast to the
    /// enum.
    /// </summary>
    public GuildEliteState eliteState = GuildEliteState.InVS;
    /// <summary>
    /// Rebuilt by the leader-list reply and patched in place when a set-leader request succeeds;
    /// both paths send the whole list with OnSetTeamLeader.
    /// </summary>
    public List<GuildEliteDataVO> voLeaderList = new List<GuildEliteDataVO>();

    /// <summary>
    /// Stored by RequestSetEliteRaceTeamLeader so the success reply can write them into the
    /// matching voLeaderList row; a second request sent before the first reply overwrites them.
    /// </summary>
    private int teamNum = 0;
    private string teamleaderName;

    private int fight_total = 0;

    /// <summary>
    /// Win-streak count from the last fight-info message, later passed to the award window.
    /// </summary>
    private int fightCount = 0;

    #region MapVar

    #endregion
    /// <summary>
    /// 服务器下发的关卡上场元数据
    /// </summary>
    public BroadcastEliteRaceLoadPlayerList Loaddata = null;

    #region initModel

    public override void Init()
    {
        base.Init();

        MsgRouter.instance.AddMsgListener<MsgResponseSetEliteRaceTeamLeader>(ResponseSetEliteRaceTeamLeader);
        MsgRouter.instance.AddMsgListener<MsgBroadcastGuildEliteRaceFightInfo>(BroadcastGuildEliteRaceFightInfo);
        MsgRouter.instance.AddMsgListener<MsgResponseEliteRaceTeamTopList>(ResponseEliteRaceTeamTopList);
        MsgRouter.instance.AddMsgListener<MsgResponseEliteRaceTeamMatch>(ResponseEliteRaceTeamMatch);

        MsgRouter.instance.AddMsgListener<MsgResponseEliteRaceTeamLeaderSetList>(ResponseEliteRaceTeamLeaderList);

        MsgRouter.instance.AddMsgListener<MsgResponseEnterEliteRaceWaitScene>(ResponseEnterEliteRaceWaitScene);
        MsgRouter.instance.AddMsgListener<MsgSyncGuildEliteRaceFightInfo>(SyncGuildEliteRaceFightInfo);
        MsgRouter.instance.AddMsgListener<MsgBroadcastEliteRaceReportInfo>(BroadcastEliteRaceReportInfo);
        MsgRouter.instance.AddMsgListener<MsgBroadcastEliteRaceRewardInfo>(BroadcastEliteRaceRewardInfo);
        MsgRouter.instance.AddMsgListener<MsgBroadcastEliteRaceTeamMatch>(BroadcastEliteRaceTeamMatch);
        MsgRouter.instance.AddMsgListener<BroadcastEliteRaceLoadPlayerList>(BroadcastEliteRaceLoadPlayerListHander);

        ConfigConstconfig constCfg = ConfigManager.GetConfig<ConfigConstconfig>(60402);//精英战等待场景ID
        if (constCfg != null)
        {
            // Each scene ID is replaced only when its config value is non-zero, so a zero keeps
            // the existing IDStaticDefine value.
            if (constCfg.ConstValue != 0)
               IDStaticDefine.MAP_GuildEliteReadyScene = (int)(constCfg.ConstValue);
            if (constCfg.ConstValueEx != 0)
                IDStaticDefine.MAP_GuildEliteBattleScene = (int)(constCfg.ConstValueEx);           
        }
    }

    private void ResponseEnterEliteRaceWaitScene(Msg msg,BaseConnector connector)
    {
        //进入了精英战场景
        MsgResponseEnterEliteRaceWaitScene m_msg = msg as MsgResponseEnterEliteRaceWaitScene;
        // Any result other than 1 counts as a failed entry and only shows a tip; success needs no
        // work here.
        if(m_msg.result != 1)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001079));
        }
    }

    private void ResponseSetEliteRaceTeamLeader(Msg msg,BaseConnector connector)
    {
        MsgResponseSetEliteRaceTeamLeader m_msg = msg as MsgResponseSetEliteRaceTeamLeader;
        // The reply carries no team, so the stored teamNum picks the row whose Index matches, and
        // that row gets the stored name and combat value.
        if(m_msg.result == 1)
        {
            foreach (GuildEliteDataVO item in voLeaderList)
            {
                if (teamNum == item.Index)
                {
                    item.team_leader_name = teamleaderName;
                    item.fight = fight_total;
                }
            }
            EventManager.Send(EventEnum.OnSetTeamLeader, voLeaderList);
        }
        else
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001080));
        }
    }

    public void OnEnableAcivityPlay(ConfigGameactivity cfgActivity, ActivityInfo actyinfo)
    {
        
    }

    public void OnDisableAcivityPlay(ConfigGameactivity cfgActivity)
    {
    }

    #region request
    //设置自己为队长
    public void RequestSetEliteRaceTeamLeader(uint playerId,int teamnum,string name,int _fight_total)
    {
        MsgRequestSetEliteRaceTeamLeader m_msg = new MsgRequestSetEliteRaceTeamLeader();
        m_msg.player_id = playerId;
        m_msg.team_num = teamnum;
        teamNum = teamnum;
        teamleaderName = name;
        fight_total = _fight_total;
        NetManager.SendMsg(m_msg);
    }
    /// <summary>
    /// Rebuilds voLeaderList from scratch. Each server row becomes one entry, with combat taken
    /// from the guild member whose name matches the leader, and left at 0 when no member matches.
    /// </summary>
    private void ResponseEliteRaceTeamLeaderList(Msg msg,BaseConnector connector)
    {
        voLeaderList.Clear();
        MsgResponseEliteRaceTeamLeaderSetList m_msg = msg as MsgResponseEliteRaceTeamLeaderSetList;
        var list =m_msg.list;
        var e = list.GetEnumerator();
        List<int> teamNumList = new List<int>();
        while (e.MoveNext())
        {
            SyncEliteRaceTeamInfo msginfo = e.Current;
            GuildEliteDataVO vo = new GuildEliteDataVO();
            GuildMemberData gmd = ModelManager.Get<GuildModel>().GetMemberDataByName(msginfo.team_leader_name);
            if (gmd != null)
            {
                vo.fight = gmd.total_combat;
            }
            vo.team_leader_name = msginfo.team_leader_name;
            vo.score = msginfo.score;
            vo.guild_name = msginfo.guild_name;
            vo.team_name = msginfo.guild_name + msginfo.team_num + LanguageManager.GetWord(1001081);
            vo.Index = msginfo.team_num;
            teamNumList.Add(vo.Index);
            voLeaderList.Add(vo);
        }
        // Team slots 1 and 2 must both exist, so each missing slot gets a placeholder row. For
        // example, if the server returns only team 2, a placeholder for team 1 is appended after
        // it, so the list is not ordered by Index.
        for (int i = 1; i <= 2; i++)
        {
            if (!teamNumList.Contains(i))
            {
                GuildEliteDataVO vo = new GuildEliteDataVO();
                vo.team_leader_name = LanguageManager.GetWord(1000313);
                vo.team_name = LanguageManager.GetWord(1000400) + i;
                vo.score = 0;
                vo.Index = i;
                vo.guild_name = LanguageManager.GetWord(1000313);
                voLeaderList.Add(vo);
            }
        }
        EventManager.Send(EventEnum.OnSetTeamLeader, voLeaderList);
    }

    //同步精英战状态
    public void RequestGuildEliteRaceFightInfo()
    {
        MsgRequestGuildEliteRaceFightInfo m_msg = new MsgRequestGuildEliteRaceFightInfo();
        NetManager.SendMsg(m_msg);
    }
    //广播精英战状态
    private void BroadcastGuildEliteRaceFightInfo(Msg msg,BaseConnector connector)
    {
        MsgBroadcastGuildEliteRaceFightInfo response = msg as MsgBroadcastGuildEliteRaceFightInfo;
        eliteState = (GuildEliteState)response.state;
        fightCount = response.fight_count;

        // A state change also refreshes the top list, and that reply recomputes both ranks and
        // raises OnGuildEliteTeamRank.
        RequestEliteRaceTeamTopList(GuildEliteTopRank.comon);
        EventManager.Send(EventEnum.OnGuildEliteMsg, response);
    }

    //同步精英战状态 
    private void SyncGuildEliteRaceFightInfo(Msg msg,BaseConnector connector)
    {
        MsgSyncGuildEliteRaceFightInfo response = msg as MsgSyncGuildEliteRaceFightInfo;

        eliteState = (GuildEliteState)response.state;
        fightCount = response.fight_count;
        RequestEliteRaceTeamTopList(GuildEliteTopRank.comon);
        // Handled the same way as the broadcast, but raised as OnGuildEliteMsgOther instead of
        // OnGuildEliteMsg.
        EventManager.Send(EventEnum.OnGuildEliteMsgOther, response);
    }
    //广播战报
    private void BroadcastEliteRaceReportInfo(Msg msg,BaseConnector connector)
    {
        MsgBroadcastEliteRaceReportInfo response = msg as MsgBroadcastEliteRaceReportInfo;

        // Rows are grouped by the team label used elsewhere: guild name, team number, then a word
        // from the language table. Old groups are cleared first, so only this report's rows
        // remain.
        sortByPlayerSigned.Clear();
        foreach (EliteRaceReportInfo playerInfo in response.list)
        {
            string st = playerInfo.guild_name + playerInfo.team_num + LanguageManager.GetWord(1001081);
            List<EliteRaceReportInfo> stlist;
            if (!sortByPlayerSigned.TryGetValue(st, out stlist))
            {
                stlist = new List<EliteRaceReportInfo>();
                sortByPlayerSigned.Add(st, stlist);
            }           
            stlist.Add(playerInfo);

            // myKey points at the group that holds the local player; if the player is not in this
            // report, it keeps its previous value.
            if (playerInfo.player_id == RoleModel.PlayerId)
            {
                myKey = st;
            }
        }
        // reward_list holds whatever the last reward broadcast stored, so that broadcast must
        // arrive before this report for the current drops to show.
        UIManager.Instance.ShowWnd<WndGuildEliteAward>(myKey, sortByPlayerSigned, reward_list, fightCount,response.is_time_out == 1);

        // The result window gets the same key, groups and drop list, but it is opened through a
        // timer registered with a 1-second value instead of immediately.
        TimerManager.Regist(1f,(int timerId) => {UIManager.Instance.ShowWnd<WndGuildEliteResult>(myKey, sortByPlayerSigned, reward_list);}, 1);
    }
    /// <summary>
    /// 请求战报
    /// </summary>
    public void OpenResultData()
    {
        // Called when the award window hides, to restart the result window's hide countdown.
        UIManager.Instance.GetWndIntance<WndGuildEliteResult>().CheckHideTime();
    }


    //个人胜利奖励
    private void BroadcastEliteRaceRewardInfo(Msg msg,BaseConnector connector)
    {
        MsgBroadcastEliteRaceRewardInfo response = msg as MsgBroadcastEliteRaceRewardInfo;
        // Only stored here; it is read when the next report broadcast opens the windows.
        reward_list = response.reward_list;
    }

    private void BroadcastEliteRaceTeamMatch(Msg msg,BaseConnector connector)
    {
        // The message body is not read. It only makes the match-data window show its first tab,
        // and only while isShowMatch is set and the player is in the ready scene.
        if (isShowMatch && SceneControl.IsInGuildEliteReadyScene)
        {
            UIManager.Instance.GetWndIntance<WndGuildEliteBattleData>().ShowDataTab(0);

        }
    }

    /// <summary>
    /// 进入副本 玩家模型加载完成后广播  在战场
    /// </summary>
    /// <param name="msg"></param>
    /// <param name="connector"></param>
    private void BroadcastEliteRaceLoadPlayerListHander(Msg msg, BaseConnector connector)
    {
        // Messages that arrive outside the ready and battle scenes are dropped, so Loaddata keeps
        // its last value; the event carries null and listeners read Loaddata.
        if(SceneControl.IsInGuildEliteReadyScene || SceneControl.IsInGuildEliteBattleScene)
        {
            Loaddata = msg as BroadcastEliteRaceLoadPlayerList;   

            EventManager.Send(EventEnum.OnGuildEliteLoadMsg, null);
        }
    }

    private GuildEliteTopRank showType;
    //精英战榜单
    public void RequestEliteRaceTeamTopList(GuildEliteTopRank _showType)
    {
        showType = _showType;
        MsgRequestEliteRaceTeamTopList m_msg = new MsgRequestEliteRaceTeamTopList();
        NetManager.SendMsg(m_msg);
    }
    private void ResponseEliteRaceTeamTopList(Msg msg,BaseConnector connector)
    {
        // Builds one row per server entry and folds each guild's later rows into the first row for
        // that guild, which stays the only row with show true.
        MsgResponseEliteRaceTeamTopList m_msg = msg as MsgResponseEliteRaceTeamTopList;
        var list = m_msg.list;
        List<GuildEliteDataVO> dataList = new List<GuildEliteDataVO>();
        var dic = new Dictionary<string, GuildEliteDataVO>();
        var e = list.GetEnumerator();
         
        while (e.MoveNext())
        {
            var msginfo = e.Current;

            GuildEliteDataVO vo = null;
            // Later row of a guild already seen: the first row's totals become its own values plus
            // this row's, and its leader name for this team slot is set. For example, team 1 with
            // score 30 followed by team 2 with score 20 gives the first row score_total 50. The
            // current row is then built into a fresh object with show false.
            if (dic.TryGetValue(msginfo.guild_name, out vo))
            {
                //已经存在 记录数据并创建新的下面的数据
                vo.score_total = vo.score + msginfo.score;
                vo.fight_total = vo.fight + msginfo.win_count;
                vo.wincout_total = vo.wincout + msginfo.win_count;
                if (msginfo.team_num == 2)
                {
                    vo.team_leader_name2 = msginfo.team_leader_name;
                }
                else
                {
                    vo.team_leader_name1 = msginfo.team_leader_name;
                }
                vo = new GuildEliteDataVO();
                vo.show = false;
            }
            else
            {
                // First row of a guild: vo is new, so score, fight and wincout are 0, and the
                // totals equal this row's score and win count.
                vo = new GuildEliteDataVO();
                dic.Add(msginfo.guild_name, vo);
                vo.score_total = vo.score + msginfo.score;
                vo.fight_total = vo.fight + msginfo.win_count;
                vo.wincout_total = vo.wincout + msginfo.win_count;
            }
            vo.uid = msginfo.uid;
            vo.team_leader_name = msginfo.team_leader_name;
            if (msginfo.team_num == 2)
            {
                vo.team_leader_name2 = msginfo.team_leader_name;
            }
            else
            {
                vo.team_leader_name1 = msginfo.team_leader_name;
            }
            vo.score = msginfo.score;
            vo.guild_name = msginfo.guild_name;
            // fight also holds the win count, so fight_total and wincout_total end up with the
            // same sums.
            vo.fight = msginfo.win_count;
            vo.team_name = msginfo.guild_name + msginfo.team_num + LanguageManager.GetWord(1001081);
            vo.team_num = msginfo.team_num;
            vo.wincout = msginfo.win_count;
            dataList.Add(vo);
        }

        int myRank = 0;

        string guildName = RoleControl.SelfData.guildName;
        string myTeamName = ModelManager.Get<TeamModel>().GetCaptainName();
        bool _isNoGuild = string.IsNullOrEmpty(guildName);
        bool _isNoTeam = string.IsNullOrEmpty(myTeamName);

        team_rank = 0;
        guild_rank = 0;

        // Guild rank sorts by totals and counts only show rows, so each guild takes one place.
        // guild_rank stays 0 when the player has no guild or the guild is absent.
        dataList.Sort(this.compareGuildRank);
        foreach (GuildEliteDataVO ge in dataList)
        {
            {
                if (ge.show)
                {
                    myRank++;
                    if (!_isNoGuild && ge.guild_name == guildName)
                    {
                        guild_rank = myRank;
                    }
                }
            }
        }

        myRank = 0;
        // Team rank counts every row, sorted by each team's own score and wins, and matches on the
        // leader name against the current captain name.
        dataList.Sort(this.compareTeamRank);
        foreach (GuildEliteDataVO ge in dataList)
        {
            myRank++;
            if (!_isNoTeam && ge.team_leader_name == myTeamName)
            {
                team_rank = myRank;
            }
        }

        EventManager.Send(EventEnum.OnGuildEliteTeamRank, dataList);
    }

    /// <summary>
    /// Orders by score_total descending, then wincout_total descending, then uid descending, then
    /// team_num ascending; rows equal on all four keys return 1.
    /// </summary>
    public int compareGuildRank(GuildEliteDataVO x, GuildEliteDataVO y)
    {
        if (x.score_total > y.score_total)
            return -1;
        else if (x.score_total == y.score_total)
        {
            if (x.wincout_total > y.wincout_total)
                return -1;
            else if (x.wincout_total == y.wincout_total)
            {
                if (x.uid > y.uid)
                    return -1;
                else if (x.uid == y.uid)
                {
                    if (x.team_num < y.team_num)
                        return -1;
                    else
                        return 1;
                }
                else
                    return 1;
            }
            else
                return 1;
        }
        else
            return 1;
    }
    /// <summary>
    /// Same chain as compareGuildRank, but on each team's own score and wincout instead of the
    /// guild totals.
    /// </summary>
    public int compareTeamRank(GuildEliteDataVO x, GuildEliteDataVO y)
    {
        if (x.score > y.score)
            return -1;
        else if (x.score == y.score)
        {
            if (x.wincout > y.wincout)
                return -1;
            else if (x.wincout == y.wincout)
            {
                if (x.uid > y.uid)
                    return -1;
                else if (x.uid == y.uid)
                {
                    if (x.team_num < y.team_num)
                        return -1;
                    else
                        return 1;
                }
                else
                    return 1;
            }
            else
                return 1;

        }
        else
        {
            return 1;
        }
    }

    public void RequestEliteRaceTeamMatch(int match_count=0)
    {
        MsgRequestEliteRaceTeamMatch m_msg = new MsgRequestEliteRaceTeamMatch();
        m_msg.match_count = match_count;
        NetManager.SendMsg(m_msg);
    }
    /// <summary>
    /// need_show_error is sent as given, and the default is 1.
    /// </summary>
    public void RequestEliteTeamLeaderList(int show=1)
    {
        MsgRequestEliteRaceTeamLeaderSetList m_msg = new MsgRequestEliteRaceTeamLeaderSetList();
        m_msg.need_show_error = show;
        NetManager.SendMsg(m_msg);
    }

    private void ResponseEliteRaceTeamMatch(Msg msg,BaseConnector connector)
    {
        MsgResponseEliteRaceTeamMatch m_msg = msg as MsgResponseEliteRaceTeamMatch;

        var list = m_msg.list;

        List<GuildEliteDataVO> matchList = new List<GuildEliteDataVO>();

        var e = list.GetEnumerator();
        while (e.MoveNext())
        {
            SyncEliteRaceTeamMatchInfo msginfo = e.Current;
            // Each match row becomes one VO, with the blue team in the plain fields and the red
            // team in the fields ending in 2; win_leader_id copies the winning leader id as sent.
            GuildEliteDataVO vo = new GuildEliteDataVO();

            vo.team_name = msginfo.blue_guild_name + msginfo.blue_team_num + LanguageManager.GetWord(1001081);
            vo.team_name2 = msginfo.red_guild_name + msginfo.red_team_num + LanguageManager.GetWord(1001081);
            vo.wincout = msginfo.blue_win_num;
            vo.wincout2 = msginfo.red_win_num;
            vo.playerId = msginfo.blue_team_leader_id;
            vo.playerId2 = msginfo.red_team_leader_id;
            vo.win_leader_id = msginfo.win_team_leader_id;
            matchList.Add(vo);
        }
        EventManager.Send(EventEnum.OnGuildEliteVS, matchList);
    }

    public void ReqOb(int playerId)
    {
        MsgRequestOBEliteRace obMsg = new MsgRequestOBEliteRace();
        obMsg.ob_player_id = playerId;
        NetManager.SendMsg(obMsg);
    }

    //发送进入精英战等待场景
    public void RequestEnterEliteRaceWaitScene()
    {
        MsgRequestEnterEliteRaceWaitScene msg = new MsgRequestEnterEliteRaceWaitScene();
        NetManager.SendMsg(msg);
    }

    /// <summary>
    /// Shows the description window once per player per server day. The PlayerPrefs key joins the
    /// player id, a fixed label and the server date's year, month and day, and the key is set
    /// before the window opens.
    /// </summary>
    public void EnterEliteBattleWelcom()
    {
        System.DateTime now = Util.GetServerDataTime();
        string _key = RoleModel.PlayerId + "guild_elite_battle" + now.Year + now.Month + now.Day;
        if (PlayerPrefs.HasKey(_key))
        {
            return;
        }
        else
        {
            PlayerPrefs.SetInt(_key, 1);
            UIManager.Instance.ShowWnd<WndGuildEliteBattleDesc>();
        }
    }
    #endregion
    #region data
    private Dictionary<string, List<EliteRaceReportInfo>> sortByPlayerSigned = new Dictionary<string, List<EliteRaceReportInfo>>();
    private string myKey = "";
    private List<SEliteRaceDropItemInfo> reward_list = new List<SEliteRaceDropItemInfo>();
    public bool isShowMatch = true;
    #endregion
    #endregion
}

/// <summary>
/// Row type shared by the leader list, the top list and the match list; each list fills only the
/// fields it uses.
/// </summary>
public class GuildEliteDataVO
{
    public string guild_name;//帮派
    public int wincout;
    public int wincout2;
    public string team_name;
    public string team_name2;
    public string team_leader_name;
    /// <summary>
    /// Leader names by team slot, filled on top-list rows.
    /// </summary>
    public string team_leader_name1;
    public string team_leader_name2;
    public int playerId;
    public int playerId2;
    public int score;
    public int score_total;
    public int team_num; // 队伍编号(1 或 2)
    /// <summary>
    /// Team slot in the leader list, 1 or 2.
    /// </summary>
    public int Index;
    public int fight;
    public int fight_total;
    /// <summary>
    /// False marks a guild's later top-list rows so the guild ranking skips them.
    /// </summary>
    public bool show = true;
    public int wincout_total;
    public int uid;

    public int win_leader_id;//当前轮胜利队长
}
