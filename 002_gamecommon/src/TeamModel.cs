/*
 * Keeps the client's view of the player's team in sync with the server. Init registers network
 * message handlers and game events. Request methods send messages, and handlers update the shared
 * fields and lists, then broadcast EventManager events for the UI. The current team and its
 * leader, the self member list, the apply list, the matching lists and the target info all live in
 * this model. Callbacks for creating a team, leaving it and changing the leader are stored when
 * the request is sent. They run once, when a later team info response shows that transition. A
 * per-player auto cross-server flag is loaded from PlayerPrefs and saved to it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using game_common;
using game_common.net_msg;
using ProtoBuf.Net;

/// <summary>
/// Handlers replace several of the public lists outright (selfTeamPlayerList, applyPlayerList,
/// allMatchingTeamList), so UI code should read them again after the matching event rather than
/// keep a reference to an old list object.
/// </summary>
public class TeamModel : ModelBase
{

    /// <summary>
    /// Only CheckIsCaptain sets this, from a team info response; it goes back to 0 when a response
    /// reports no team. IsCaptain compares it with RoleModel.PlayerId.
    /// </summary>
    private int teamLeaderId = 0;
    /// <summary>
    /// While this is true, OnApplyListUpdate still updates applyPlayerList but does not raise the
    /// new-applicant flag or queue notices. Nothing in this class sets it, so it is expected to be
    /// set from outside.
    /// </summary>
    public bool applyViewIsOpen = false;
    /// <summary>
    /// 0 means "not in a team": IsInTeam tests &gt; 0 and IsNotInTeam tests == 0. A team info
    /// response sets it, or resets it to 0.
    /// </summary>
    public int teamId = 0;
    /// <summary>
    /// When in a team this comes from the team's formation_id. When not, it comes from the player's
    /// own formation_data, and only if that data is present; otherwise the old value stays.
    /// </summary>
    public int formationId = 0;
    // 网络收到的team信息非repeat属性
    public List<TeamPlayer> selfTeamPlayerList = new List<TeamPlayer>();
    // 队伍申请列表repeat属性
    public List<TeamPlayer> applyPlayerList = new List<TeamPlayer>();
    // 队伍列表
    public List<TeamMatchInfo> allMatchingTeamList = new List<TeamMatchInfo>();
    // 队伍目标
    public TeamTargetInfo teamTargetInfo = new TeamTargetInfo();
    // 网络收到的组队自我信息
    public WaitingTeamInfo waitingTeamInfo = new WaitingTeamInfo();

    /// <summary>
    /// UpdateNoTeamMembers resets this to -1, which acts as "no matching target selected"; this
    /// class never assigns any other value.
    /// </summary>
    public int SelectedMatchingTargetId = -1;

    ///////////////////////////////////////////////////////////////////////////////////////
	public static bool lastAutoCrossState = false;

    /// <summary>
    /// Backing field for hasNewApplyMember; write through the property so the change event is sent.
    /// </summary>
    bool _hasNewApplyMember = false;

    public int TeamLeaderId
    {
        get
        {
            return teamLeaderId;
        }
    }

    /// <summary>
    /// Needs both a team and a leader id equal to the local player. After leaving, teamLeaderId is
    /// also reset to 0, so this is false either way.
    /// </summary>
    public bool IsCaptain
    {
        get
        {
            return IsInTeam() && teamLeaderId == RoleModel.PlayerId;
        }
    }

    public bool hasNewApplyMember
    {
        get
        {
            return _hasNewApplyMember;
        }
        set
        {
            // The event is sent only on a real change, so several apply messages that each set
            // true produce a single OnTeamApplyListAdd.
            if (_hasNewApplyMember != value)
            {
                _hasNewApplyMember = value;
                EventManager.Send(EventEnum.OnTeamApplyListAdd);
            }
        }
    }

    /// <summary>
    /// Subscribes every handler this model uses. ClearOnChangeRole unregisters only the
    /// reconnection, partner-change and scene-loaded events; the message listeners and the other
    /// events stay registered.
    /// </summary>
    public override void Init()
    {
        base.Init();
        // The self-player-created event starts the first full refresh (team info, state, exp rate
        // and the saved cross-server flag).
        EventManager.Regist(EventEnum.selfPlayerCreated, new Action<object>(OnSelfPlayerCreate));

        MsgRouter.instance.AddMsgListener<MsgTeamInfoResponse>(new MsgHandler(OnSelfTeamInfoUpdate));
        MsgRouter.instance.AddMsgListener<MsgTeamateUpdateResponse>(new MsgHandler(OnTeamMemberInfoUpdate));
        MsgRouter.instance.AddMsgListener<MsgApplyListResponse>(new MsgHandler(OnApplyListUpdate));
        MsgRouter.instance.AddMsgListener<MsgInviteResponse>(new MsgHandler(OnBeInviteToTeam));
        MsgRouter.instance.AddMsgListener<MsgTeamListResponse>(new MsgHandler(OnMatchingTeamListUpdate));  
        MsgRouter.instance.AddMsgListener<MsgUpdateTeamState>(new MsgHandler(OnUpdateTeamState));
        MsgRouter.instance.AddMsgListener<MsgMatchingInfoResponse>(new MsgHandler(OnMatchingInfoUpdate));

        /// 剧情
        MsgRouter.instance.AddMsgListener<MsgCallLeaveTeammateResponse>(new MsgHandler(OnBeCallbackToTeam));
        MsgRouter.instance.AddMsgListener<MsgNoticeJoinTeamResponse>(new MsgHandler(OnNoticejoinTeam));
        MsgRouter.instance.AddMsgListener<MsgNoticeBeKickOutResponse>(new MsgHandler(OnBeKickOut));
        MsgRouter.instance.AddMsgListener<MsgBrocastTeamDiceResponse>(new MsgHandler(OnDiceResponse));
        MsgRouter.instance.AddMsgListener<MsgTeamConfirmLeaveResponse>(new MsgHandler(OnConfirmLeave));

        MsgRouter.instance.AddMsgListener<MsgTeamStableExpRateResponse>(new MsgHandler(OnExpRateResponse));
        MsgRouter.instance.AddMsgListener<MsgTeamGuildExpRateResponse>(new MsgHandler(OnGuildRateResponse));

        MsgRouter.instance.AddMsgListener<MsgTeamResponseStopMatch>(new MsgHandler(OnMsgTeamResponseStopMatch));
        MsgRouter.instance.AddMsgListener<MsgTeamResponseNoticeCrossTeam>(new MsgHandler(OnMsgTeamResponseNoticeCrossTeam));
        MsgRouter.instance.AddMsgListener<MsgResponseMergeTeamNotice>(new MsgHandler(OnMsgResponseMergeTeamNotice));
        MsgRouter.instance.AddMsgListener<MsgResponseTeammateMapId>(new MsgHandler(OnMsgResponseTeamLeaderMapId));
        MsgRouter.instance.AddMsgListener<MsgTeamJumpToTeammateScenePosResponse>(new MsgHandler(OnMsgResponseJumpToTeammatePos));
        
        MsgRouter.instance.AddMsgListener<MsgResponseTeamApplyLeader>(new MsgHandler(OnMsgResponseTeamApplyLeader));
        MsgRouter.instance.AddMsgListener<MsgResponseTeamApplyLeaderReply>(new MsgHandler(OnMsgResponseTeamApplyLeaderReply));

        MsgRouter.instance.AddMsgListener<MsgResponseMatchTeamList>(new MsgHandler(OnMsgResponseMatchTeamList));
        
        // After a reconnect, team info and self state are requested again so local state matches
        // the server.
        EventManager.Regist(EventEnum.OnReConnection, new Action<object>(OnReconnect));

        // A request for no-team info and a partner change both go to the same handler, which
        // rebuilds the single-entry member list only when not in a team.
        EventManager.Regist(EventEnum.OnRequestNoTeamInfoUpdate, new Action<object>(OnPartenerChange));
        EventManager.Regist(EventEnum.MyPartnerChange, new Action<object>(OnPartenerChange));

        EventManager.Regist(EventEnum.onSceneLoaded, new Action<object>(OnSceneLoaded));
        
        // The auto cross-server flag is persisted when the main scene object is destroyed.
        EventManager.Regist(EventEnum.onMainDestroy,new Action<object>(SaveAutoCrossSate));
        
    }

	/// <summary>
	/// The key is the player id followed by "_autoCrossServer", e.g. player 1234 gives
	/// "1234_autoCrossServer". A stored 1 means true, any other stored value means false, and a
	/// missing key also gives false. RoleModel.PlayerId must already be known, which is why this
	/// runs from OnSelfPlayerCreate.
	/// </summary>
	private void LoadAutoCrossState()
	{
		if (PlayerPrefs.HasKey(string.Format("{0}_autoCrossServer",RoleModel.PlayerId)))
		{
			lastAutoCrossState = PlayerPrefs.GetInt(string.Format("{0}_autoCrossServer",RoleModel.PlayerId)) == 1;
		}
		else
		{
			lastAutoCrossState = false;
		}
	}

	private void SaveAutoCrossSate(object obj)
	{
		// Writes 1 or 0 under the same per-player key that LoadAutoCrossState reads.
		PlayerPrefs.SetInt(string.Format("{0}_autoCrossServer",RoleModel.PlayerId),lastAutoCrossState ? 1 : 0);
	}
	/// <summary>
	/// Empties the member list and clears the remembered captain and team-match flags, then tells
	/// listeners that the personal team state changed.
	/// </summary>
	private void ClearData(object obj)
    {
        selfTeamPlayerList.Clear();
        lastIsCaptain = false;
        teamTargetInfo.lastIsTeamMatch = false;
        EventManager.Send(EventEnum.OnPersonTeamStateChange);
    }

    private void OnPartenerChange(object obj)
    {
        // In a team the member list comes from the server, so a partner change only matters when
        // solo, where the list holds just the local player.
        if (IsInTeam())
        {
            return;
        }
          UpdateNoTeamMembers();
    }
    
    // 需要重连时重刷自身信息
    void OnReconnect(object obj)
    {
        // Both requests are fire-and-forget; the results come back through the registered message
        // handlers.
        ReqTeamInfo();
        ReqSelfTeamState();
    }

    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
        // Clears the team data and the refuse list so nothing from the previous role carries over.
        ClearData(null);
        _refuseList.Clear();
        EventManager.UnRegist(EventEnum.OnReConnection, new Action<object>(OnReconnect));
        EventManager.UnRegist(EventEnum.MyPartnerChange, new Action<object>(OnPartenerChange));
        EventManager.UnRegist(EventEnum.onSceneLoaded, new Action<object>(OnSceneLoaded));
    }

    // 角色自身出生
    void OnSelfPlayerCreate(object obj)
    {
        // Requests go out first. UpdateNoTeamMembers then fills the list with the local player, so
        // the UI has an entry before the server answers. The saved cross-server flag is read last,
        // once PlayerId is known.
        ReqTeamInfo();
        ReqSelfTeamState();
        UpdateNoTeamMembers();
        ReqTeamExpRate();
		LoadAutoCrossState();
    }

    #region 剧情
    void OnBeKickOut(Msg m, BaseConnector connector)
    {
        // Only shows a notice window; no team field is changed here.
        UIManager.Instance.GetWndIntance<WndNotEnoughCommonConfirm>().SetInfo(LanguageManager.GetWord(1000400), LanguageManager.GetWord(4037), LanguageManager.GetWord(1000041), null);
    }

    public void TeamDiceDataRequest()
    {
        MsgTeamDiceDataRequest msg = new MsgTeamDiceDataRequest();
        NetManager.SendMsg(msg);
    }

    void OnDiceResponse(Msg msg, BaseConnector connector)
    {
        var revMsg = (MsgBrocastTeamDiceResponse)msg;
        List<TeamerDiceData> _list = revMsg.dice_list;
        List<PlayerRollInfo> playerRollList = new List<PlayerRollInfo>();
        for (int i = 0, length = _list.Count; i < length; i++)
        {
            // Each dice entry becomes one PlayerRollInfo, in message order. The third argument is
            // true only for a positive roll, e.g. dice_num 0 gives false and 4 gives true.
            playerRollList.Add(WndSecretAreaRollView.GetInfo(_list[i].playerid, _list[i].dice_num, _list[i].dice_num > 0));
        }
        EventManager.Send(EventEnum.OnReceiveRollDice, playerRollList);
    }

    void OnConfirmLeave(Msg m, BaseConnector connector)
    {
    }
    #endregion

    void OnExpRateResponse(Msg m, BaseConnector connector)
    {
        MsgTeamStableExpRateResponse msg = m as MsgTeamStableExpRateResponse;
        // The server value is in ten-thousandths and is turned into a percent, e.g. stable_rate
        // 1500 gives 1500 / 10000 * 100 = 15. A tip is shown only when the result is above zero.
        StableTeamRate = msg.stable_rate / 10000.0f * 100;
        if (StableTeamRate > 0)
        {
          QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1002131),StableTeamRate));  
        }
        
    }

    /// <summary>
    /// Both rates hold percent values after conversion and start at 0 until a response arrives.
    /// </summary>
    public float StableTeamRate = 0;
    public float GuildTeamRate = 0;

    void OnGuildRateResponse(Msg m, BaseConnector connector)
    {
        MsgTeamGuildExpRateResponse msg = m as MsgTeamGuildExpRateResponse;
        // Same conversion as the stable rate, e.g. guild_rate 500 gives 5 percent; no tip is shown
        // for 0.
        GuildTeamRate = msg.guild_rate / 10000.0f * 100;
        if (GuildTeamRate > 0)
        {
           QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1002132),GuildTeamRate));  
        } 
    }
    
    /// <summary>
    /// Set when a stop-match response arrives during battle, so the notice waits until a non-battle
    /// scene has loaded.
    /// </summary>
    private bool showMsgInCity = false;
    
    void OnMsgTeamResponseStopMatch(Msg m, BaseConnector connector)
    {
        var resp = m as MsgTeamResponseStopMatch;

        var cfg = ConfigManager.GetConfig<ConfigActivity>(resp.target_id);

        // In battle the notice is deferred. OnSceneLoaded later shows it for
        // teamTargetInfo.targetId, which is the current target at that moment and not
        // resp.target_id.
        if (SceneControl.IsInBattleScene)
        {
            showMsgInCity = true;
        }
        else
        {
            ShowNotice(resp.target_id);
        }
    }
    
    void OnMsgTeamResponseNoticeCrossTeam(Msg m, BaseConnector connector)
    {
        // The server's notice triggers an auto cross-server match request straight away, without
        // asking the player.
        ReqTeamCrossServerAutoMatch();
    }

    /// <summary>
    /// Captain status at the end of the previous team info response; comparing it with the new
    /// status detects a leadership change for _changeLeaderCallback.
    /// </summary>
    public bool lastIsCaptain = false;

    void OnMsgResponseMergeTeamNotice(Msg msg, BaseConnector connector)
    {
        var resp = msg as MsgResponseMergeTeamNotice;
        var txt = string.Format(LanguageManager.GetWord(40610), resp.invite_player_name);
        // The captain sees a different text from other members; both texts include the inviting
        // player's name.
        if (IsCaptain)
        {
            txt = string.Format(LanguageManager.GetWord(40612), resp.invite_player_name);
        }
        WndCommonConfirm.ShowConfirm(
            LanguageManager.GetWord(1000042),
            txt,
            () =>
        {
            // Only the confirm path sends a request. The team id from the notice is cast to int to
            // match RequestSureMergeTeam.
            RequestSureMergeTeam((int)resp.invite_teamid);
        }, null);
    }
    void OnMsgResponseJumpToTeammatePos(Msg msg, BaseConnector connector)
    {
        var txt = string.Format("是否跟随队长？");
        WndCommonConfirm.ShowConfirm(
            LanguageManager.GetWord(1000042),
            txt,
            () =>
            {
                // The jump target is GetCaptainId, i.e. the first entry of the sorted member list,
                // or 0 when not in a team.
                RequestJumpToTeammateScenePos(GetCaptainId());
            }, null);
    }

    void OnMsgResponseTeamApplyLeader(Msg msg, BaseConnector connector)
    {
        var resp = msg as MsgResponseTeamApplyLeader;
        WndCommonConfirm.ShowConfirm
        (
            LanguageManager.GetWord(1000042),
            string.Format(LanguageManager.GetWord(730002), resp.name),
            () =>
            {
                // Accepting replies 1 and declining replies 0 for the same applicant id.
                ReqApplytoCaptionReply(resp.player_id, 1);
            },
            () =>
            {
                ReqApplytoCaptionReply(resp.player_id, 0);
            });
    }

    void OnMsgResponseTeamApplyLeaderReply(Msg msg, BaseConnector connector)
    {

    }
    
    /// <summary>
    /// Orders teams first by member count and then by how long they have been matching. For
    /// example, curnum 2 with a match_time 300 seconds before the server time gives 2 * 10000000 +
    /// 300 = 20000300. A match_time of 0 adds no waiting time.
    /// </summary>
    public int MatchSortValue(TeamMatchInfo info)
    {
        var curcount = info.curnum; 
        var drangTime = info.match_time == 0 ? 0 : Util.GetServerTime() - info.match_time;
        long value = curcount * 10000000 + drangTime;
        return (int)value;
    }

    /// <summary>
    /// Filtered and sorted copy of the last match-list response; UI code reads this list rather
    /// than the response itself.
    /// </summary>
    public List<TeamMatchInfo> _matchList = new List<TeamMatchInfo>();
    void OnMsgResponseMatchTeamList(Msg msg, BaseConnector connector)
    {
        var resp = msg as MsgResponseMatchTeamList;
        _matchList.Clear();
        var myTeam = RoleControl.SelfPlayerData.team_id;
        for (int i = 0; i < resp.teamlist.Count; i++)
        {
            // Only teams with fewer than 3 members are kept.
            if (resp.teamlist[i].curnum < 3)
            {
                _matchList.Add(resp.teamlist[i]);
            }
        }


        // b is compared with a, so the sort is descending: fuller teams come first, and among
        // equal counts the longer-waiting team comes first.
        _matchList.Sort(delegate(TeamMatchInfo a, TeamMatchInfo b)
        {
            return MatchSortValue(b).CompareTo(MatchSortValue(a));
        });
        // Listeners get the raw response. Anyone who needs the filtered order should read
        // _matchList.
        EventManager.Send(EventEnum.OnMatchListUpdate, resp);
    }

    void OnMsgResponseTeamLeaderMapId(Msg msg, BaseConnector connector)
    {
        var resp = msg as MsgResponseTeammateMapId;
        // The handler stops if the message is not of the expected type or the current scene has no
        // map config.
        if (resp == null)
            return;
        string txt = "";
        int curmapid = SceneControl.CurScene.SceneId;
        var curcfg = ConfigManager.GetConfig<ConfigMapconfig>(curmapid);
        if(curcfg == null)
            return;
        // op_type 1 asks the local player to leave the team. op_type 2 asks whether to kick the
        // named teammate. Other values do nothing.
        if (resp.op_type == 1)
        {
            if (curmapid == (int)resp.map_id)
            {
                // On the same map, a wild map, a Type 0 map or a Type 1 map with subType 2 gets
                // the first text; any other map type gets the second. A different map always gets
                // the first text.
                if (curcfg.iswild == 1 || curcfg.Type == 0 || (curcfg.Type == 1 && curcfg.subType == 2))
                    txt = LanguageManager.GetWord(40380);
                else
                    txt = LanguageManager.GetWord(40381);
            }
            else
            {
                txt = LanguageManager.GetWord(40380);
            }
            WndCommonConfirm.ShowConfirm
            (
                LanguageManager.GetWord(1000042), txt, () =>
                {
                    // Confirming sends a leave request with no callback.
                    ModelManager.Get<TeamModel>().ReqLeaveTeam(); //强制离队
                }
            );
        }
        else if (resp.op_type == 2)
        {
            var member = GetTeammateInfoById(resp.playerid);
            // The teammate must be in the local member list; otherwise no prompt is shown.
            if (member == null)
                return;
            if (curmapid == (int) resp.map_id)
            {
                if (curcfg.iswild == 1 || curcfg.Type == 0 || (curcfg.Type == 1 && curcfg.subType == 2))
                    txt = LanguageManager.GetWord(40360);
                else
                    txt = string.Format(LanguageManager.GetWord(4036), member.name, member.name);
            }
            else
            {
                txt = LanguageManager.GetWord(40360);
            }
            
            WndCommonConfirm.ShowConfirm
            (
                LanguageManager.GetWord(1000042), 
                txt, 
                () =>
                    {
                        // Confirming sends a kick request for the player id from the message.
                        ModelManager.Get<TeamModel>().ReqKickOut(resp.playerid); //强制踢出
                    }
            );
        }
    }

    public void ReqTeamCrossServerAutoMatch()
    {
        var req = new MsgTeamCrossServerAutoMatchRequest();
        NetManager.SendMsg(req);
    }

    void ShowNotice(int targetId)
    {
        // An unknown activity id shows nothing. Confirming calls ReqTeamAutoMatch(0), which still
        // applies its own full-team and cross-server checks.
        var cfg = ConfigManager.GetConfig<ConfigActivity>(targetId);
        if (cfg == null)
        {
            return;
        }
        var wnd = ViewManager.Get<WndCommonConfirm>();
        wnd.SetInfo(LanguageManager.GetWord(1002028), LanguageManager.GetWord(4049, cfg.Name), () =>
        {
            ReqTeamAutoMatch(0);
        }, null);
    }
    
    void OnSceneLoaded(object obj)
    {
        // The flag is cleared before the notice is shown, so one deferred stop-match notice
        // appears only once.
        if (showMsgInCity && !SceneControl.IsInBattleScene)
        {
            showMsgInCity = false;
            ShowNotice(teamTargetInfo.targetId);
        }
    }

    void OnSelfTeamInfoUpdate(Msg m, BaseConnector connector)
    {
        MsgTeamInfoResponse response = m as MsgTeamInfoResponse;
        TeamInfo team = response.team;
        // A missing team or team id 0 is treated as "no team".
        if(team == null || team.teamid == 0)
        {
            // This is read before teamId is reset, so the leave callback runs only when moving
            // from a team to no team.
            bool lastIsInTeam = IsInTeam();
            teamLeaderId = 0;
            teamId = 0;
            // Going through the property sends OnTeamApplyListAdd if the flag was set.
            hasNewApplyMember = false;
            teamTargetInfo.ChangeToDefault();
            applyPlayerList.Clear();
            if(RoleControl.SelfData.SyncData.player.formation_data != null)
                formationId = RoleControl.SelfData.SyncData.player.formation_data.using_formation_id;
            UpdateNoTeamMembers();
            if (lastIsInTeam && LeaveTeamCallBack != null)
            {
                // The stored leave callback is cleared after it runs, so it fires at most once.
                LeaveTeamCallBack();
                LeaveTeamCallBack = null;
            }
            EventManager.Send(EventEnum.OnPersonTeamStateChange);
            return;
        }

        // This is read before teamId is assigned, so joining can be told apart from a refresh of
        // the same team.
        bool lastIsNotInTeam = IsNotInTeam();
        teamId = team.teamid;
       formationId = team.formation_id;
        // The list from the message becomes the member list and is then sorted in place by index.
        // GetCaptainId and GetIndexInTeam rely on that order.
        selfTeamPlayerList = team.playerlist;
        selfTeamPlayerList.Sort(compare);
        PraseTeamPartnerPlayer(selfTeamPlayerList);
        teamTargetInfo.Prase(team);
        // teamLeaderId is set here, so IsCaptain is only valid for this response from this point
        // on.
        CheckIsCaptain(team.leaderid);
        // Only the captain handles applicants, so a non-captain's new-applicant flag is cleared.
        if(!IsCaptain && hasNewApplyMember)
        {
            hasNewApplyMember = false;
        }

        // 进入队伍
        if (lastIsNotInTeam && team.teamid > 0)
        {
            // 建队后执行的内容需要检查状态，只在首次收到包时执行一次
            if (CreateTeamCallBack != null)
            {
                // Runs only on the first response after moving from no team to a team, whether the
                // team was created or joined, and is then cleared.
                CreateTeamCallBack();
                CreateTeamCallBack = null;
            }
        }
        EventManager.Send(EventEnum.OnSelfTeamInfoUpdate);
        EventManager.Send(EventEnum.OnTeamTargetInfoUpdate);
        EventManager.Send(EventEnum.OnPersonTeamStateChange);

        if (IsInTeam())
        {
            int playerCount = GetPlayersWithoutPartnerAndLeave();
            // On the first count lastCount is -1, so it takes the current count and the event
            // reports no change. After that, e.g. lastCount 2 and now 3, the event carries true
            // and lastCount becomes 3.
            if (lastCount == -1)
            {
                lastCount = playerCount;
            }
            EventManager.Send(EventEnum.OnSelfTeamMemberUpdate, lastCount != playerCount);
            // 满员提示
            lastCount = playerCount;

            // The alert needs a full team in matching whose leader is the main role, and a target
            // that is not excluded. Confirming opens the copy window for the current target.
            if (IsCanShowFullMemberAlert())
            {
                WndCommonConfirm.ShowConfirm(LanguageManager.GetWord(1000042), LanguageManager.GetWord(730005), () =>
                {
                    ViewManager.Get<WndCopy>().Show(teamTargetInfo.targetId);
                },null, 15, 0, ConfirmTickType.Sure);    
            }
        }

        // The callback fires only once captain status differs from the previous response, and is
        // then cleared. If status does not change, it stays pending until a later response changes
        // it.
        if(_changeLeaderCallback != null && lastIsCaptain != IsCaptain)
        {
            _changeLeaderCallback(IsCaptain);
            _changeLeaderCallback = null;
        }

        // Stored last so the next response compares against this one.
        lastIsCaptain = IsCaptain;
    }

    void UpdateNoTeamMembers()
    {
        // Rebuilds the list to hold only the local player. If self data is not ready, the list is
        // left empty.
        SelectedMatchingTargetId = -1;
        selfTeamPlayerList.Clear();
        TeamPlayer playerInfo = CreateSelfTeamPlayer();
        if(playerInfo != null)
        {
            selfTeamPlayerList.Add(playerInfo);
        }
        EventManager.Send(EventEnum.OnSelfTeamInfoUpdate);

        // Member-count tracking runs only when teamId is still positive. Both the no-team branch
        // and OnPartenerChange call this with teamId already 0, so in those cases only
        // OnSelfTeamInfoUpdate is sent.
        if (IsInTeam())
        {
            int playerCount = GetPlayersWithoutPartnerAndLeave();
            if (lastCount == -1)
            {
                lastCount = playerCount;
            }
            EventManager.Send(EventEnum.OnSelfTeamMemberUpdate, lastCount != playerCount);
            lastCount = playerCount;
        }
    }

    TeamPlayer CreateSelfTeamPlayer()
    {
        // Returns null if any link of the self data chain is missing, so callers must handle null.
        if(RoleControl.SelfData == null
            || RoleControl.SelfData.SyncData == null
            || RoleControl.SelfData.SyncData.player == null)
        {
            return null;
        }
        TeamPlayer player = new TeamPlayer();
        game_common.net_msg.Player info = RoleControl.SelfData.SyncData.player;
        player.playerid = RoleModel.PlayerId;
        // State 0 is the value GetIndexInTeam counts as a present member.
        player.state = 0;
        player.level = info.level;
        player.modelid = info.model_id;
        // Fight attribute hp values are cast to int for the TeamPlayer fields.
        player.hp = (int)RoleControl.SelfData.SyncData.final_fight_attr.hp;
        player.fullhp = (int)RoleControl.SelfData.SyncData.final_fight_attr.max_hp;
        player.name = info.player_name;
        player.career = info.career;
        player.fightpoint = info.combat;
        return player;
    }

    void OnTeamMemberInfoUpdate(Msg m, BaseConnector connector)
    {
        MsgTeamateUpdateResponse updatePlayerMessage = m as MsgTeamateUpdateResponse;
        List<TeamPlayer> updatePlayers = updatePlayerMessage.playerlist;
        PraseTeamPartnerPlayer(updatePlayers);

        // Each update replaces the entry with the same player id. Updates for ids not in the list
        // are ignored rather than added.
        foreach(TeamPlayer updateInfo in updatePlayers)
        {
            for(int i = 0; i < selfTeamPlayerList.Count; i++)
            {
                if (selfTeamPlayerList[i].playerid == updateInfo.playerid)
                {
                    selfTeamPlayerList[i] = updateInfo;
                }
            }
        }

        // Events, count tracking and the full-team alert run only while in a team, following the
        // same lastCount rules as OnSelfTeamInfoUpdate.
        if (IsInTeam())
        {
            EventManager.Send(EventEnum.OnSelfTeamInfoUpdate, updatePlayers);
            int playerCount = GetPlayersWithoutPartnerAndLeave();
            if (lastCount == -1)
            {
                lastCount = playerCount;
            }
            EventManager.Send(EventEnum.OnSelfTeamMemberUpdate, lastCount != playerCount);
            // 满员提示
            lastCount = playerCount;

            if (IsCanShowFullMemberAlert())
            {
                WndCommonConfirm.ShowConfirm(LanguageManager.GetWord(1000042), LanguageManager.GetWord(730005), () =>
                {
                    ViewManager.Get<WndCopy>().Show(teamTargetInfo.targetId);
                }, null, 15, 0, ConfirmTickType.Sure);
            }
        }
    }

    void PraseTeamPartnerPlayer(List<TeamPlayer> playerList)
    {
    }

    /// <summary>
    /// -1 means no count has been recorded yet; the first count becomes the baseline.
    /// </summary>
    int lastCount = -1;
    void OnApplyListUpdate(Msg m, BaseConnector connector)
    {
        int type = (m as MsgApplyListResponse).updatetype;
        List<TeamPlayer> applyList = (m as MsgApplyListResponse).playerlist;
        // The raw update type is cast to TeamListUpdateType; the list is updated and the event
        // sent before any notice check.
        UpdateApplyList((TeamListUpdateType)type, applyList);
        EventManager.Send(EventEnum.OnApplyListInfoUpdate);
        // Notices are skipped when the team is full, when the update type is 1 or 2, or when the
        // message lists no players.
        if (IsTeamEnough() || type == 2 || type == 1 || applyList.Count == 0)
        {
            return;
        }
        // With the apply view closed, the new-applicant flag is raised and one notice is queued
        // per applicant.
        if (!applyViewIsOpen)
        {
            hasNewApplyMember = true;
            CheckSendNotice(applyList);
        }
    }

    void OnBeInviteToTeam(Msg m, BaseConnector connector)
    {
        TeamInviteInfo info = new TeamInviteInfo();
        info.Prase(m as MsgInviteResponse);

        // In battle the invite becomes a queued notice handled by ShowInviteAsert. This check
        // comes before the refuse list, so refused players' invites are still queued during
        // battle.
        if (SceneControl.IsInBattleScene)
        {
            WndNotice.AddNotice(LanguageManager.GetWord(1002133), LanguageManager.GetWord(4034, info.name), info, ShowInviteAsert);
            return;
        }
        // Invites from players on the refuse list are declined automatically (isRefuse 1) without
        // any window.
        if(_refuseList.Contains((uint)info.playerId))
        {
            ReqAgreeInvite(info.teamId, info.playerId, 1);
            return;
        }

        WndInviteTeamConfirm wnd = UIManager.Instance.ShowWnd<WndInviteTeamConfirm>();
        wnd.SetInfo(LanguageManager.GetWord(1002133), 
            LanguageManager.GetWord(4034, info.name), 
            (uint)info.playerId,
            () =>
            {
                // Accept sends isRefuse 0 and decline sends 1 for the same team and inviter.
                ReqAgreeInvite(info.teamId, info.playerId, 0);
            }, () =>
            {
                ReqAgreeInvite(info.teamId, info.playerId, 1);
            });
    }

    private void ShowInviteAsert(object data)
    {
        // Expects the notice data to be a NoticeInfo whose data holds the TeamInviteInfo; this
        // path offers only acceptance.
        NoticeInfo info = data as NoticeInfo;
        TeamInviteInfo inviteInfo = info.data as TeamInviteInfo;
        WndCommonConfirm c = UIManager.Instance.ShowWnd<WndCommonConfirm>();
        c.SetInfo(LanguageManager.GetWord(1002133), info.des, () =>
        {
            ReqAgreeInvite(inviteInfo.teamId, inviteInfo.playerId, 0);
        });
    }

    void OnMatchingTeamListUpdate(Msg m, BaseConnector connector)
    {
        // Replaces the whole list with the message's list; GetFilterMatchTeamList(0) returns this
        // same object.
        allMatchingTeamList = (m as MsgTeamListResponse).teamlist;
        EventManager.Send(EventEnum.OnMatchingTeamListUpdate);
    }

    /// <summary>
    /// Starts at -1, so the first state of 0 or 1 always shows its tip.
    /// </summary>
    int _tempLastTeamState = -1;
    void OnUpdateTeamState(Msg m, BaseConnector connector)
    {
        MsgUpdateTeamState msg = m as MsgUpdateTeamState;
        teamTargetInfo.Prase(msg);
        EventManager.Send(EventEnum.OnTeamTargetInfoUpdate);
        // Tips show only on a change. For example, states 1, 1, 0 show a tip for the first 1, none
        // for the second, and one for 0. Other state values update the tracker without a tip.
        if (msg.teamstate == 1)
        {
            if (_tempLastTeamState != 1)
                QuickTips.ShowMsg(LanguageManager.GetError(1080010));
        }
        else if (msg.teamstate == 0)
        {
            if (_tempLastTeamState != 0)
                QuickTips.ShowMsg(LanguageManager.GetError(1080011));
        }
        _tempLastTeamState = msg.teamstate;

    }

    void OnMatchingInfoUpdate(Msg m, BaseConnector connector)
    {
        // Waiting-team info is parsed in place into the existing object before the event is sent.
        waitingTeamInfo.Prase(m as MsgMatchingInfoResponse);
        EventManager.Send(EventEnum.OnWaitingTeamInfoUpdate);
    }

    void OnNoticejoinTeam(Msg m, BaseConnector connector)
    {
        // Only non-captain members are told; the captain and solo players ignore this message.
        if (IsCaptain || IsNotInTeam())
        {
            return;
        }
        MsgNoticeJoinTeamResponse response = m as MsgNoticeJoinTeamResponse;
        if (SceneControl.IsInBattleScene)
        {
            // In battle the text comes straight from the language config; outside battle
            // LanguageManager formats it. Both include the leader's name.
            QuickTips.ShowMsg(string.Format(ConfigManager.GetConfig<ConfigLanguage>(4024).Descript, response.leadername));
        }
        else
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(4025, response.leadername));
        }
    }

    void OnBeCallbackToTeam(Msg m, BaseConnector connector)
    {
        string leaderName = (m as MsgCallLeaveTeammateResponse).leadername;
        if (SceneControl.IsInBattleScene)
        {
            // In battle there is only a tip. Outside battle a confirm window calls ReqBackToTeam
            // on acceptance.
            QuickTips.ShowMsg(ConfigManager.GetConfig<ConfigLanguage>(4030).Descript);
        }
        else
        {
            WndCommonConfirm c = UIManager.Instance.ShowWnd<WndCommonConfirm>();
            c.SetInfo(LanguageManager.GetWord(1002134), string.Format(ConfigManager.GetConfig<ConfigLanguage>(4035).Descript, leaderName),
                () =>
                {
                    ReqBackToTeam();
                });
        }
    }

    public void ReqTeamInfo()
    {
        // Asks for the full team info that OnSelfTeamInfoUpdate consumes.
        MsgTeamInfoRequest msg = new MsgTeamInfoRequest();
        NetManager.SendMsg(msg);
    }

    // 向服务器请求队伍相关信息
    public void ReqSelfTeamState()
    {
        // Its result arrives through the registered handlers.
        MsgSelfTeamStateRequest msg = new MsgSelfTeamStateRequest();
        NetManager.SendMsg(msg);
    }

    // 向服务器请求申请列表
    public void ReqApplyList()
    {
        // The apply list arrives as an apply-list update message.
        MsgApplyListRequest msg = new MsgApplyListRequest();
        NetManager.SendMsg(msg);
    }

    /// <summary>
    /// A single slot: a later assignment overwrites a pending callback.
    /// </summary>
    System.Action CreateTeamCallBack = null;
    public void ReqCreateTeam(Action _callBack = null)
    {
        // A null argument leaves any pending callback in place; CreateTeamAndAutoSendMsg relies on
        // this.
        if (_callBack != null)
        {
            CreateTeamCallBack = _callBack;
        }
        MsgCreateTeamRequest msg = new MsgCreateTeamRequest();
        NetManager.SendMsg(msg);
    }

    public void ReqApplyTeam(int teamId, int type = 0)
    {
        MsgApplyTeamRequest msg = new MsgApplyTeamRequest();
        msg.teamid = teamId;
        msg.applytype = type;
        NetManager.SendMsg(msg);
    }

    public void ReqQuickApplyTeamRequest(int teamId)
    {
        MsgQuickApplyTeamRequest msg = new MsgQuickApplyTeamRequest();
        msg.teamid = teamId;
        NetManager.SendMsg(msg);
    }

    public void ReqAgreeTeamMember(uint playerId)
    {
        MsgAgreeTeamRequest msg = new MsgAgreeTeamRequest();
        msg.playerid = playerId;
        NetManager.SendMsg(msg);
    }

    public void ReqInviteTeamMember(uint playerId,int otherTeamId = 0)
    {
        // The team id comes from the synced player data, not the teamId field. In a team with a
        // positive otherTeamId, a merge is requested. With otherTeamId 0 or less, the player is
        // invited whether or not the local player is in a team. Solo with a positive otherTeamId,
        // nothing is sent.
        var teamid = (int) RoleControl.SelfPlayerData.team_id;
        if (teamid > 0 && otherTeamId > 0)
        {
            RequestMergeTeam(playerId);
        }
        else if( teamid > 0 && otherTeamId <= 0)
        {
            DoRequestInviteTeamMember(playerId);
        }
        else if (teamid <= 0 && otherTeamId <= 0)
        {
            DoRequestInviteTeamMember(playerId);
        }
    }
    
    public void RequestTeammateMapId(int optype, uint playerId)
    {
        var msg = new MsgRequestTeammateMapId();
        msg.op_type = (uint) optype;
        msg.playerid = playerId;
        NetManager.SendMsg(msg);
    }

    public void RequestMergeTeam(uint playerId)
    {
        var msg = new MsgRequestMergeTeam();
        msg.target_playerid = playerId;
        NetManager.SendMsg(msg);
    }

    public void RequestSureMergeTeam(int teamId)
    {
        var msg = new MsgRequestConfirmMergeTeam();
        msg.teamid = teamId;
        NetManager.SendMsg(msg);
    }

    void DoRequestInviteTeamMember(uint playerId)
    {
        // A non-zero cooldown result blocks the invite and shows a tip instead.
        if(OptionCDManager.CheckOptionIsInCd(OptionCDType.TeamInvite, playerId) != 0)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(4042));
            return;
        }
        MsgInviteRequest msg = new MsgInviteRequest();
        msg.playerid = playerId;
        NetManager.SendMsg(msg);
    }

    public void ReqAgreeInvite(int teamId, int playerId, int isRefuse = 0)
    {
        // While a chess game is in progress nothing is sent; this blocks refusals as well as
        // acceptances.
        if (ModelManager.Get<ChessGameModel>().IsChessIng)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1002135));
            return;
        }
        MsgAgreeInviteRequest msg = new MsgAgreeInviteRequest();
        msg.teamid = teamId;
        msg.inviteid = playerId;
        msg.is_refuse = isRefuse;
        NetManager.SendMsg(msg);
    }

    public void RequestJumpToTeammateScenePos(uint jump_to_playerid)
    {
        var req = new MsgTeamJumpToTeammateScenePosRequest();
        req.jump_to_playerid = jump_to_playerid;
        NetManager.SendMsg(req);
    }

    // 暂离队
    public void ReqLeaveTeamForTime()
    {
    }

    // 从暂离队状态回归队伍
    public void ReqBackToTeam()
    {
        
    }

    // 离开队伍
    public void ReqLeaveTeam(Action callBack = null)
    {
        // The callback is kept until a team info response shows the move from a team to no team.
        LeaveTeam(callBack);
    }
    // 离开队伍需要保存回调
    System.Action LeaveTeamCallBack = null;
    void LeaveTeam(Action callBack)
    {
        if (callBack != null)
        {
            // A null callback keeps an earlier pending one.
            LeaveTeamCallBack = callBack;
        }
        ReqRealLeaveTeam();
    }

    public void ReqRealLeaveTeam()
    {
        MsgLeaveTeamRequest msg = new MsgLeaveTeamRequest();
        NetManager.SendMsg(msg);
    }

    public void ReqKickOut(uint playerId)
    {
        MsgKickOutRequest msg = new MsgKickOutRequest();
        msg.playerid = playerId;
        NetManager.SendMsg(msg);
    }

    /// <summary>
    /// Invoked with the new IsCaptain value once a team info response shows the captain status
    /// changed.
    /// </summary>
    Action<bool> _changeLeaderCallback = null;
    public void ReqChangeLeader(uint playerId, Action<bool> callback = null)
    {
        // Assigned unconditionally, so passing null discards a pending callback.
        _changeLeaderCallback = callback;
        MsgChangeLeaderRequest msg = new MsgChangeLeaderRequest();
        msg.playerid = playerId;
        NetManager.SendMsg(msg);
    }

    public void ReqAutoSendMessage()
    {
        // The one-key call request has no parameters.
        MsgCallAllOneKeyRequest msg = new MsgCallAllOneKeyRequest();
        NetManager.SendMsg(msg);
    }

    // 发送当条activityId的 招募 消息
    public void ReqAutoSendMessage(int activtyId, bool showLevel = false)
    {
        // An unknown activity id sends nothing. The request channel field is set to 5 for every
        // destination.
        var cfg = ConfigManager.GetConfig<ConfigActivity>(activtyId);
        if (cfg == null)
        {
            return;
        }
        ChatLinkRequestInfo requestInfo = new ChatLinkRequestInfo();
        requestInfo.channel = 5;
        // The level-range text is used when the activity has level choices and the target's
        // maxLevel is not 100, the default upper bound in ReqSetTarget. Otherwise the text shows
        // the member count, which includes partners.
        if(cfg.LevelSelect != null && cfg.LevelSelect.Count > 0 && teamTargetInfo.maxLevel != 100)
        {
            requestInfo.content = LanguageManager.GetWord(4059, cfg.Name, teamId, teamTargetInfo.minLevel, teamTargetInfo.maxLevel);
        }
        else
        {
            requestInfo.content = LanguageManager.GetWord(4046, cfg.Name, teamId, selfTeamPlayerList.Count);
        }
        
        // Activity id 34 goes to guild chat; all other ids go to team chat with the auto flag set
        // to 1.
        if(activtyId == 34)
        {
            ModelManager.Get<ChatModel>().OnMsgGuildChatRequest(requestInfo);
        }
        else
        {
            ModelManager.Get<ChatModel>().OnMsgTeamChatRequest(requestInfo,1);
        }
    }

    // replce任务ID为teamid
    public void ReqAutoSendMessage(string content,int channel = 4,int isAuto = 0)
    {
        // The channel field is fixed at 5; only the channel argument picks the route.
        ChatLinkRequestInfo requestInfo = new ChatLinkRequestInfo();
        requestInfo.channel = 5;
        // Placeholder {0} in the content is replaced by teamId, e.g. "Join {0}" with teamId 57
        // gives "Join 57".
        requestInfo.content = string.Format(content, teamId);
        // Channel 2 goes to world chat and 5 to team chat. Any other value, including the default
        // 4, goes to guild chat.
        if (channel == 2)
        {
            ModelManager.Get<ChatModel>().OnMsgWorldChatRequest(requestInfo);
        }
        else if (channel == 5)
        {
            ModelManager.Get<ChatModel>().OnMsgTeamChatRequest(requestInfo,isAuto);
        }
        else
        {
            ModelManager.Get<ChatModel>().OnMsgGuildChatRequest(requestInfo);
        }
    }

    public void CreateTeamAndAutoSendMsg(string content, int channel = 4, int isAuto = 0)
    {
        System.Action callback = () =>
        {
            ReqAutoSendMessage(content, channel, isAuto);
        };
        // The callback is stored before ReqCreateTeam is called with no argument, which keeps it.
        // The message is sent after the first response showing a team, when teamId already holds
        // the new id.
        CreateTeamCallBack = callback;
        ReqCreateTeam();
    }

    public void ReqTeamAutoMatch(int matchTarget = 0)
    {
        // Checks run in order: a full team shows a tip, then being on a cross server shows an
        // error; in both cases nothing is sent.
        if (IsTeamEnough())
        {
            QuickTips.ShowMsg(ConfigManager.GetConfig<ConfigLanguage>(4014).Descript);
            return;
        }

        if (RoleControl.InCrossServer)
        {
            QuickTips.ShowErrorMsg(1090003);
            return;
        }
        
        MsgTeamAutoMatchRequest msg = new MsgTeamAutoMatchRequest();
        msg.targetid = matchTarget;
        NetManager.SendMsg(msg);
    }

    public void ReqCanelTeamMatch()
    {
        MsgCancelTeamMatchRequest msg = new MsgCancelTeamMatchRequest();
        NetManager.SendMsg(msg);
    }

    /// <summary>
    /// The default maxLevel of 100 is the value ReqAutoSendMessage treats as "no level range".
    /// </summary>
    public void ReqSetTarget(int targetId,int minLevel,int maxLevel = 100)
    {
        MsgSetTargetRequest msg = new MsgSetTargetRequest();
        msg.targetid = targetId;
        msg.minlevel = minLevel;
        msg.maxlevel = maxLevel;
        NetManager.SendMsg(msg);
    }

    public void ReqAllTeamList()
    {
        MsgAllTeamListRequest msg = new MsgAllTeamListRequest();
        NetManager.SendMsg(msg);
    }

    public void ReqClearApplyList()
    {
        MsgClearApplyListRequest msg = new MsgClearApplyListRequest();
        NetManager.SendMsg(msg);
    }

    public void ReqMatchingInfo()
    {
        MsgMatchingInfoRequest msg = new MsgMatchingInfoRequest();
        NetManager.SendMsg(msg);
    }

    public void ReqTeamExpRate()
    {
        MsgTeamExpRateRequest msg = new MsgTeamExpRateRequest();
        NetManager.SendMsg(msg);
    }

    public void ReqApplyToCaption()
    {
        MsgRequestTeamApplyLeader msg = new MsgRequestTeamApplyLeader();
        NetManager.SendMsg(msg);
    }

    public void ReqApplytoCaptionReply(uint playerId, uint reply)
    {
        var msg = new MsgRequestTeamApplyLeaderReply()
        {
            player_id = playerId,
            is_agree = reply,
        };
        // is_agree carries the reply from the apply-leader prompt: 1 accepts, 0 declines.
        NetManager.SendMsg(msg);
    }

    public void ReqMatchTeamList(uint targetId)
    {
        var req = new MsgRequestMatchTeamList
        {
            target_id = targetId,
        };
        NetManager.SendMsg(req);
    }

    /// 召回队友
    public void ReqCallTeammateBack(uint playerId)
    {
        // Shares the cooldown check and tip text with invites, but uses the callback cooldown
        // type.
        var player = GetTeammateInfoById(playerId);

        if (OptionCDManager.CheckOptionIsInCd(OptionCDType.TeamCallback, playerId) != 0)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(4042));
            return;
        }
        MsgCallLeaveTeammateRequest msg = new MsgCallLeaveTeammateRequest();
        msg.playerid = playerId;
        NetManager.SendMsg(msg);
    }

    /// <summary>
    /// The captain is taken to be the first entry, which holds after the index sort in
    /// OnSelfTeamInfoUpdate. Returns 0 when not in a team or the list is empty.
    /// </summary>
    public uint GetCaptainId()
    {
        if (IsNotInTeam())
        {
            return 0;
        }
        if (selfTeamPlayerList == null || selfTeamPlayerList.Count == 0)
        {
            return 0;
        }
        return selfTeamPlayerList[0].playerid;
    }

    /// <summary>
    /// Same rules as GetCaptainId, returning an empty string instead of 0.
    /// </summary>
    public string GetCaptainName()
    {
        if (IsNotInTeam())
        {
            return string.Empty;
        }
        if (selfTeamPlayerList == null || selfTeamPlayerList.Count == 0)
        {
            return string.Empty;
        }
        return selfTeamPlayerList[0].name;
    }

    public bool IsInTeam()
    {
        return teamId > 0 ;
    }

    /// <summary>
    /// Partners are skipped; returns true as soon as any other member is below the level, and false
    /// when not in a team.
    /// </summary>
    public bool CheckTeamLevelBelow(int level)
    {
        if (IsNotInTeam())
        {
            return false;
        }
        for (int i = 0; i < selfTeamPlayerList.Count; i++)
        {
            if (!TeamUtil.IsParnter(selfTeamPlayerList[i]))
            {
                if (selfTeamPlayerList[i].level < level)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Names of non-partner members below the level are joined with "、". For example, A at 10 and B
    /// at 20 with level 30 give "A、B"; the result is empty when none qualify or when not in a team.
    /// </summary>
    public string CheckTeamLevelBelowWithStr(int level)
    {
        string levelName = "";
        if (IsNotInTeam())
        {
            return levelName;
        }
        for (int i = 0; i < selfTeamPlayerList.Count; i++)
        {
            if (!TeamUtil.IsParnter(selfTeamPlayerList[i]))
            {
                if (selfTeamPlayerList[i].level < level)
                {
                    if (levelName != "")
                    {
                       levelName += "、"; 
                    }
                    levelName += selfTeamPlayerList[i].name;
                }
            }
        }
        return levelName;
    }

	/// <summary>
	/// Counts list entries whose guild id equals the local player's, partners included. If the
	/// guild id is unknown it stays 0 and nothing is counted, so the result is true only for count
	/// 0 or less. Example: count 2 with two same-guild members gives true.
	/// </summary>
	public bool CheckTeamNumMyGuild(int count)
	{
	    int guildTeamCount = 0;
		if (IsNotInTeam())
		{
			return false;
		}
	    int guildId = 0;
	    if (RoleControl.SelfData != null && RoleControl.SelfData.SyncData != null &&
	        RoleControl.SelfData.SyncData.player != null)
	    {
	        guildId = RoleControl.SelfData.SyncData.player.guid_id;
	    }
		for (int i = 0; i < selfTeamPlayerList.Count; i++)
		{
			if (guildId > 0 && selfTeamPlayerList[i].guildid == guildId)
			{
			    guildTeamCount++;
			}
		}

	    return guildTeamCount >= count;
	}
    public bool IsNotInTeam()
    {
        return teamId == 0;
    }

    public bool IsTeamMatching()
    {
        return teamTargetInfo.isMatching;
    }

    public bool IsTeamMatching(int tagId)
    {
        // Checks the target info for the given target id.
        return teamTargetInfo.IsMatching(tagId);
    }

    public bool IsTeamEnough()
    {
        // Only non-partner members count, and the count is 0 when not in a team, so a solo player
        // is never full here.
        return GetTeamCountWithoutPartner() >= GlobalDefine.TEAM_MEMBER_TOPLIMIT;
    }

    public int GetLeaveFromTeamNum()
    {
        return 0;
    }

    public int GetTeamCountWithoutPartner()
    {
        if (IsNotInTeam())
        {
            return 0;
        }
        int count = 0;
        for(int i = 0; i < selfTeamPlayerList.Count; i++)
        {
            if(!TeamUtil.IsParnter(selfTeamPlayerList[i]))
            {
                count++;
            }
        }

        return count;
    }

    /// <summary>
    /// Returns a fixed true.
    /// </summary>
    public bool CanChangeSecneBySelf()
    {
        return true;
    }

    public TeamPlayer GetTeammateInfoById(uint playerId)
    {
        // Returns the first entry with that id. It does not check team membership, so when solo it
        // can find the local player's own entry.
        for (int i = 0; i < selfTeamPlayerList.Count; i++)
        {
            if (selfTeamPlayerList[i].playerid == playerId)
            {
                return selfTeamPlayerList[i];
            }
        }
        return null;
    }

    public TeamPlayer GetTeammateInfoByName(string playname)
    {
        for (int i = 0; i < selfTeamPlayerList.Count; i++)
        {
            if (selfTeamPlayerList[i].name == playname)
            {
                return selfTeamPlayerList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// 是否在队伍里
    /// </summary>
    /// <param name="playerId"></param>
    /// <returns></returns>
    public bool CheckPlayerInTeam(uint playerId)
    {
        // False when not in a team, even though the solo list holds the local player.
        if(IsNotInTeam()){
            return false;
        }

        for(int i = 0 , length = selfTeamPlayerList.Count; i < length; i++)
        {
            if(selfTeamPlayerList[i].playerid == playerId)
            {
                return true;
            }
        }
        return false;
    }

    public List<TeamMatchInfo> GetFilterMatchTeamList(int targetId)
    {
        List<TeamMatchInfo> list = new List<TeamMatchInfo>();
        // Target 0 returns the live allMatchingTeamList itself, so callers must not change it. Any
        // other id builds a new filtered list.
        if (targetId == 0)
        {
            return allMatchingTeamList;
        }
        for (int i = 0; i < allMatchingTeamList.Count; i++)
        {
            if (allMatchingTeamList[i].targetid == targetId)
            {
                list.Add(allMatchingTeamList[i]);
            }
        }

        return list;
    }

    private int GetPlayersWithoutPartnerAndLeave()
    {
        // GetLeaveFromTeamNum returns 0, so this currently equals the non-partner member count.
        return GetTeamCountWithoutPartner() - GetLeaveFromTeamNum();
    }
    
    public int GetLeaveTeamNum()
    {
        return 0;
    }

    /// <summary>
    /// The result counts earlier entries with state 0, skipping position 0 and null entries. For
    /// example, in [captain, A(0), B(1), C(0)], C gets 1: A is counted, B is not, and the captain
    /// is skipped. The captain and the first member both get 0, and an id not in the list gives -1.
    /// </summary>
    public int GetIndexInTeam(uint playerId)
    {
        if(selfTeamPlayerList == null)
        {
            return -1;
        }
        int index = 0;
        for(int i = 0 , length = selfTeamPlayerList.Count; i < length; i++)
        {
            if(selfTeamPlayerList[i] != null)
            {
                if(selfTeamPlayerList[i].playerid == playerId)
                {
                    return index;
                }
                else
                {
                    if (selfTeamPlayerList[i].state == 0 && i != 0)
                    {
                        index++;
                    }
                }
            }
        }

        return -1;
    }

    public int GetIndexInTeam()
    {
        // Uses the local player's id.
        return GetIndexInTeam(RoleModel.PlayerId);
    }

    public void SelectTarget(int targetId)
    {
        // Changes only the local target info from the activity config; no request is sent. An
        // unknown id changes nothing.
        ConfigActivity cfg = ConfigManager.GetConfig<ConfigActivity>(targetId);
        if(cfg == null)
        {
            return;
        }
        teamTargetInfo.targetId = cfg.ID;
        teamTargetInfo.maxLevel = cfg.MaxLevel;
        teamTargetInfo.minLevel = cfg.MinLevel;
    }

    private void CheckIsCaptain(int leaderId)
    {
        teamLeaderId = leaderId;
    }

    /// <summary>
    /// Ascending by the server's index field; used for both the member list and the apply list.
    /// </summary>
    int compare(TeamPlayer player1, TeamPlayer player2)
    {
        if (player1.index > player2.index)
        {
            return 1;
        }
        else if (player1.index == player2.index)
        {
            return 0;
        }
        else
        {
            return -1;
        }
    }

    void UpdateApplyList(TeamListUpdateType type, List<TeamPlayer> players)
    {
        // Overlap swaps in the message's list, Del removes by player id, and Add appends without
        // removing duplicates. Other values leave the list as it is, and every case ends with the
        // sort.
        switch (type)
        {
            case TeamListUpdateType.Overlap:
                applyPlayerList = players;
                break;
            case TeamListUpdateType.Del:
                RemoveApplyList(players);
                break;
            case TeamListUpdateType.Add:
                applyPlayerList.AddRange(players);
                break;
        }
        applyPlayerList.Sort(compare);
    }

    void CheckSendNotice(List<TeamPlayer> players)
    {
        for (int i = 0; i < players.Count; i++)
        {
            string lvStr = "LV:" + players[i].level;
            // The name is left-aligned in 18 characters before the level, e.g. "Ann" at level 45
            // gives "Ann" plus 15 spaces and "LV:45". Clicking opens the team panel.
            WndNotice.AddNotice(LanguageManager.GetWord(1002136), string.Format("{0,-18}", players[i].name) + lvStr, players[i], obj =>
            {
                // 打开申请列表界面
                UIManager.Instance.ShowWnd<WndTeamPanel>();
            });
        }
    }


    void RemoveApplyList(List<TeamPlayer> removePlayers)
    {
        // Matches are collected first and removed afterwards, because removing inside the foreach
        // over applyPlayerList would throw InvalidOperationException. Every entry with a matching
        // id is collected.
        List<TeamPlayer> waitingRemovePlayers = new List<TeamPlayer>();
        foreach (TeamPlayer rp in removePlayers)
        {
            foreach (TeamPlayer p in applyPlayerList)
            {
                if (rp.playerid == p.playerid)
                {
                    waitingRemovePlayers.Add(p);
                }
            }
        }


        foreach (TeamPlayer p in waitingRemovePlayers)
        {
            applyPlayerList.Remove(p);
        }
    }

    public bool IsMatching()
    {
        return IsTeamMatching();
    }

    public bool IsMatching(int tagId)
    {
        return IsTeamMatching(tagId);
    }

    /// <summary>
    /// Returns 0 when there is no target info.
    /// </summary>
    public int GetCurTargetId()
    {
        int id = 0;
        if (teamTargetInfo != null)
        {
            id = teamTargetInfo.targetId;
        }
        return id;
    }

    public void StopMatching()
    {
        // A cancel request is sent only while team matching is active.
        if (!IsMatching())
        {
            return;
        }
        
        if (IsTeamMatching())
        {
            ReqCanelTeamMatch();
        }
    }

    public static bool IsFloowInTeam
    {
        get
        {
            return false;
        }
    }

    public bool CanSelfDo
    {
        get
        {
            return true;
        }
    }

    /// <summary>
    /// Ids whose invites OnBeInviteToTeam declines automatically. It is cleared on role change and
    /// exposed through RefuseList so other code can add to it.
    /// </summary>
    List<uint> _refuseList = new List<uint>();
    public List<uint> RefuseList
    {
        get
        {
            return _refuseList;
        }
    }

	public  bool IsCanShowFullMemberAlert()
	{
	    // Every condition must hold: the team is full, team info exists and is matching, its
	    // leader is the main role, and the target is neither excluded id.
	    return TeamUtil.IsTeamFull() &&
	           teamTargetInfo != null &&
	           teamTargetInfo.isMatching &&
	           teamTargetInfo.leaderId == RoleControl.MainRole._id &&
	           teamTargetInfo.targetId != _LYZB_TARGET &&
	           teamTargetInfo.targetId != _WZDZ_TARGET;
	}

	/// <summary>
	/// Target ids that suppress the full-team alert; they are public fields, so other code can
	/// change them.
	/// </summary>
	public  int _LYZB_TARGET = 4;
	public  int _WZDZ_TARGET = 39;
}
