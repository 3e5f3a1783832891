/*
 * Client-side state model for the moba match flow. Init registers network message handlers that
 * cache server state (status, play id, team rosters, the player's own roster entry, loading
 * progress, battle data, scene state and wave count) and re-announce each change through
 * EventManager. The public Req methods send requests, and some of them first check local status,
 * scene or team membership. Roster messages replace the team lists wholesale, and update messages
 * patch single entries matched by playerid. GetEquipList builds a purchase hint from the career's
 * recommended equipment by walking each equipment tree recursively and keeping the two cheapest
 * missing parts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using game_common.net_msg;
using UnityEngine;
using ProtoBuf.Net;

/// <summary>
/// All handlers below write into the same private fields, so the getters always return whatever the
/// most recent server message left there.
/// </summary>
public class MobaModel : ModelBase
{
    /// <summary>
    /// 出生波次间隔
    /// </summary>
    public const int NPC = 400;

    /// <summary>
    /// Keyed by player id; values are stored exactly as the server sends them.
    /// OnMsgResponseMobaEnterProgress only adds players found in one of the two rosters, and every
    /// SetStatus call empties the dictionary.
    /// </summary>
    private Dictionary<uint, int> _progressDict = new Dictionary<uint, int>();// 进度信息

    private MobaStatus _status;

    private int _mobaplayid;// 当前活动类型

    private int _confirmDeadline;// match_finish_time

    /// <summary>
    /// Set to true when the player's id is found in the blue list of a match-finish or enter-fight
    /// message. BlueTeam and RedTeam use it to map own/other onto colours.
    /// </summary>
    private bool _isBlueTeam;
    /// <summary>
    /// The roster fields reference the lists carried by the messages, so sorting them in place
    /// reorders those message lists too. SetStatus nulls them for any status at or after
    /// prepareFight.
    /// </summary>
    private List<MobaTeamerData> _myteam;
    private List<MobaTeamerData> _theirteam;
    private MobaTeamerData _self;

    /// <summary>
    /// Replaced whole on each MsgSyncMobaBattlePlayerData and never merged.
    /// </summary>
    private MsgSyncMobaBattlePlayerData _battleData;

    private int _startTime;
    private MobaFightState _mobaState = MobaFightState.ON_CONTROL; //默认 0 为控制状态

    public MsgResponseMobaPlayerInfo SelfMobaAchievementInfo;

    /// <summary>
    /// 上一次收到的当前模式下匹配人数
    /// </summary>
    private int _numMatchingCurMode;



    /// <summary>
    /// 当前波次
    /// </summary>
    public int CurWaveNum = 0;
    public int NextWaveTime = 0;
    public bool isLastWave;
  
    /// <summary>
    /// Starts true, so the first onSceneLoaded event after construction is swallowed. Each later
    /// scene load either calls ShowMobaTips or resets the wave number.
    /// </summary>
    private bool isChangeScene = true;

    /// <summary>
    /// Handlers are registered only here, so all cached values stay at their defaults until Init
    /// has run.
    /// </summary>
    public override void Init()
    {
        base.Init();
        MsgRouter.instance.AddMsgListener<MsgResponsePlayerMobaState>(OnMsgResponsePlayerMobaState);
        MsgRouter.instance.AddMsgListener<MsgNoticeInviteFriend>(OnMsgNoticeInviteFriend);

        MsgRouter.instance.AddMsgListener<MsgBroadcastMobaFightTeamerList>(OnMsgBroadcastMobaFightTeamerList);
        MsgRouter.instance.AddMsgListener<MsgResponseMobaMatchFinishInfo>(OnMsgResponseMobaMatchFinishInfo);
        MsgRouter.instance.AddMsgListener<MsgResponseMobaMatchFinishInfoUpdate>(OnMsgResponseMobaMatchFinishInfoUpdate);

        MsgRouter.instance.AddMsgListener<MsgResponseMobaReadyToFightData>(OnMsgResponseMobaReadyToFightData);
        MsgRouter.instance.AddMsgListener<MsgResponseMobaReadyToFightDataUpdate>(OnMsgResponseMobaReadyToFightDataUpdate);

        MsgRouter.instance.AddMsgListener<MsgResponseMobaEnterFightInfo>(OnMsgResponseMobaEnterFightInfo);
        MsgRouter.instance.AddMsgListener<MsgResponseMobaEnterProgress>(OnMsgResponseMobaEnterProgress);
        MsgRouter.instance.AddMsgListener<MsgBroadcastMobaBattleReportInfo>(OnMsgBroadcastMobaBattleReportInfo);
        MsgRouter.instance.AddMsgListener<MsgNoticeMobaKillObj>(OnMsgNoticeMobaKillObj);

        MsgRouter.instance.AddMsgListener<MsgResponseBuyMobaEquip>(OnMsgResponseBuyMobaEquip);

        //战局结算信息
        MsgRouter.instance.AddMsgListener<MsgSyncMobaBattlePlayerData>(MsgSyncMobaBattlePlayerData);
        //战局场景数据
        MsgRouter.instance.AddMsgListener<MsgResponseMobaBattleSceneInfo>(MsgResponseMobaBattleSceneInfo);
        //玩家战局成就数据
        MsgRouter.instance.AddMsgListener<MsgResponseMobaPlayerInfo>(MsgResMobaPlayerInfo);
        //玩家实时数据
        MsgRouter.instance.AddMsgListener<MsgResponseMobaBattlePlayerSceneInfo>(MsgResMobaBattlePlayerSceneInfo);
        //当前游戏模式匹配人数
        MsgRouter.instance.AddMsgListener<MsgResponseGameTypeMatchNum>(OnMsgResponseGameTypeMatchNum);
        MsgRouter.instance.AddMsgListener<MsgBroadcastRefreshMonsterCount>(MsgBroadcastRefreshMonsterCount);

        // After the first scene loads, OnSelfCreate asks the server for login info, battle scene
        // info and the monster wave count.
        EventManager.Regist(EventEnum.firstLoadedScene,OnSelfCreate);
        EventManager.Regist(EventEnum.onSceneLoaded, ChangeScene);
    }

    /// <summary>
    /// 获取基础推荐装备
    /// </summary>
    /// <returns>The base recommend equips.</returns>
    public List<int> GetBaseRecommendEquips()
    {
        List<int> content = null;
        // Side effect: myCarrar is overwritten on every call.
        myCarrar = RoleControl.SelfData.CareerId;

        if (myCarrar == 1000)
        {
            content = RecyclePoolControl.GetCacheList<List<int>>(ConfigManager.GetConfig<ConfigConstconfig>(6011).ConstList);
        }
        else if (myCarrar == 2000)
        {
            content = RecyclePoolControl.GetCacheList<List<int>>(ConfigManager.GetConfig<ConfigConstconfig>(6012).ConstList);
        }
        else if (myCarrar == 3000)
        {
            content = RecyclePoolControl.GetCacheList<List<int>>(ConfigManager.GetConfig<ConfigConstconfig>(6013).ConstList);
        }
        else if (myCarrar == 4000)
        {
            content = RecyclePoolControl.GetCacheList<List<int>>(ConfigManager.GetConfig<ConfigConstconfig>(6014).ConstList);
        }
        else if (myCarrar == 5000)
        {
            content = RecyclePoolControl.GetCacheList<List<int>>(ConfigManager.GetConfig<ConfigConstconfig>(6015).ConstList);
        }

        // Any career id outside the five listed leaves content null, which is logged and returned
        // to the caller. GetEquipList handles that null.
        if (content == null)
        {
            Log.LogError("ConfigConstconfig表中不存在数据，moba的career：" + myCarrar);
        }

        return content;
    }

    private void OnSelfCreate(object obj)
    {
        NetManager.SendMsg(new MsgRequestMobaLoginInfo());
        MsgRequestMobaBattleSceneInfo();
        MsgRequestRefreshMonsterCount();
    }

    /// <summary>
    /// Once the first event has been swallowed, entering a moba scene calls ShowMobaTips and any
    /// other scene resets CurWaveNum. With the wave reset, GetBornPos yields Vector3.zero until the
    /// next wave broadcast.
    /// </summary>
    private void ChangeScene(object obj)
    {
        //全民争霸特殊处理
        if (isChangeScene)
        {
            isChangeScene = false;
            return;
        }

        if (SceneControl.IsInMobaScene)
        {
            ShowMobaTips();
        }
        else
        {
            CurWaveNum = 0;
        }
    }

    public void ShowMobaTips(int wave = 0)
    {
    }


    /// <summary>
    /// Going through SetStatus(NONE) also clears progress, zeroes the play id and fires
    /// MobaStatusUpdate, all before the base class cleanup runs.
    /// </summary>
    public override void ClearOnChangeRole()
    {
        _numMatchingCurMode = 0;
        SetStatus(MobaStatus.NONE);
        base.ClearOnChangeRole();
    }

    /// <summary>
    /// 状态
    /// </summary>
    public MobaStatus Status
    {
        get { return _status; }
    }

    /// <summary>
    /// 当前游戏模式下，匹配中的人数
    /// </summary>
    public int NumMatchingCurModePlayer
    {
        get { return _numMatchingCurMode; }
    }

    /// <summary>
    /// 活动类型ID
    /// </summary>
    public int MobaPlayID
    {
        get { return _mobaplayid; }
    }

    public bool IsBlueTeam
    {
        get { return _isBlueTeam; }
    }

    public int ConfirmDeadline
    {
        get { return _confirmDeadline; }
    }

    public List<MobaTeamerData> MyTeam
    {
        get { return _myteam; }
    }

    public List<MobaTeamerData> TheirTeam
    {
        get { return _theirteam; }
    }

    public List<MobaTeamerData> BlueTeam
    {
        // _isBlueTeam is written only by the match-finish and enter-fight handlers. Until one of
        // them arrives it is false, so BlueTeam returns _theirteam and RedTeam returns _myteam.
        get { return _isBlueTeam ? _myteam : _theirteam; }
    }
    public List<MobaTeamerData> RedTeam
    {
        get { return _isBlueTeam ? _theirteam : _myteam; }
    }

    public MobaTeamerData SelfData
    {
        get { return _self; }
    }

    public MsgSyncMobaBattlePlayerData BattleData
    {
        get { return _battleData; }
    }

    /// <summary>
    /// 开始战局时间
    /// </summary>
    public int startTime
    {
        get { return _startTime; }
    }

    /// <summary>
    /// 数据内保存的状态
    /// </summary>
    public MobaFightState mobaState
    {
        get { return _mobaState; }
    }

    /// <summary>
    /// 是否在场景中
    /// </summary>
    public bool InMobaScene
    {
        get
        {
            return false;
        }
    }

    /// <summary>
    /// 是否在副本中
    /// </summary>
    public bool InMobaDungeon
    {
        get
        {
            return false;
        }
    }

    /// <summary>
    /// 是否处于活动状态里，包括在副本里或者活动视图没有关闭等等
    /// </summary>
    public bool InMobaState
    {
        // Because InMobaDungeon returns false, the result here comes down to _status !=
        // MobaStatus.NONE.
        get
        {
            if (InMobaDungeon) return true;
            if (_status == MobaStatus.NONE) return false;
            return true;
        }
    }

    /// <summary>
    /// 是否能在moba操作界面开启自动战斗
    /// </summary>
    public bool InMobaCanAuto
    {
        get
        {
            return false;
        }
    }

    /// <summary>
    /// Relies on the numeric order of MobaStatus: any status at or after prepareFight drops both
    /// rosters and _self, so a later roster message must fill them again. The event goes out last
    /// so listeners see consistent fields.
    /// </summary>
    private void SetStatus(MobaStatus status)
    {
        _status = status;
        //重设玩家信息
        if (_status >= MobaStatus.prepareFight)
        {
            _myteam = null;
            _theirteam = null;
            _self = null;
        }
        //重设玩家加载界面的进度
        if (_progressDict.Count > 0)
        {
            _progressDict.Clear();
        }
        //重设玩家当前的moba编号
        if (_status == MobaStatus.NONE)
        {
            _mobaplayid = 0;
        }

        EventManager.Send(EventEnum.MobaStatusUpdate, null);
    }

    /// <summary>
    /// Unknown players and players whose progress has not arrived yet both read as 0.
    /// </summary>
    public int GetProgress(uint playerid)
    {
        if (_progressDict.ContainsKey(playerid))
        {
            return _progressDict[playerid];
        }
        return 0;
    }

    /// <summary>
    /// Searches the own team before the other team, so an id present in both resolves to the
    /// own-team entry. Returns null when neither list holds the id or both lists are null.
    /// </summary>
    public MobaTeamerData GetTeamerData(uint playerid)
    {
        MobaTeamerData data = FindTeamerData(_myteam, playerid);
        if (data != null)
        {
            return data;
        }
        data = FindTeamerData(_theirteam, playerid);
        if (data != null)
        {
            return data;
        }
        return null;
    }

    /// <summary>
    /// Linear scan that returns the first entry with a matching playerid; a null list counts as
    /// empty.
    /// </summary>
    private MobaTeamerData FindTeamerData(List<MobaTeamerData> LL, uint playerid)
    {
        if (LL == null) return null;
        for (int i = 0; i < LL.Count; i++)
        {
            if (LL[i].playerid == playerid)
            {
                return LL[i];
            }
        }
        return null;
    }

    private void OnMsgResponsePlayerMobaState(Msg m, BaseConnector connector)
    {
        MsgResponsePlayerMobaState s = m as MsgResponsePlayerMobaState;
        // SetStatus fires MobaStatusUpdate before _mobaplayid is assigned below. MobaStatusUpdate
        // listeners therefore see the old id, or 0 when the new status is NONE; OnMobaStateChange
        // listeners see the new id.
        SetStatus((MobaStatus)s.moba_state);
        _mobaplayid = s.moba_play_id;

        EventManager.Send(EventEnum.OnMobaStateChange, null);
    }

    private void OnMsgNoticeInviteFriend(Msg m, BaseConnector connector)
    {
        MsgNoticeInviteFriend s = m as MsgNoticeInviteFriend;
        EventManager.Send(EventEnum.MobaBeInvited, s);
    }

    /// <summary>
    /// Fills only the own team. _theirteam and _isBlueTeam keep their previous values, and _self
    /// becomes null if the player's id is not in the list.
    /// </summary>
    private void OnMsgBroadcastMobaFightTeamerList(Msg m, BaseConnector connector)
    {
        MsgBroadcastMobaFightTeamerList s = m as MsgBroadcastMobaFightTeamerList;
        _mobaplayid = s.game_type;
        _myteam = s.player_list;
        if (_myteam != null)
        {
            _myteam.Sort(TeamerCompare);
        }
        _self = FindTeamerData(_myteam, RoleControl.SelfPlayerID);

        EventManager.Send(EventEnum.MobaRoomUpdate, null);
    }

    /// <summary>
    /// If the player is not in the blue list, the red list is taken as the own team without
    /// checking; _self is then null when neither list holds the id. Both lists are sorted in place
    /// by index.
    /// </summary>
    private void OnMsgResponseMobaMatchFinishInfo(Msg m, BaseConnector connector)
    {
        MsgResponseMobaMatchFinishInfo s = m as MsgResponseMobaMatchFinishInfo;
        _self = FindTeamerData(s.blue_team_list, RoleControl.SelfPlayerID);
        if (_self != null)
        {
            _isBlueTeam = true;
            _myteam = s.blue_team_list;
            _theirteam = s.red_team_list;
        }
        else
        {
            _self = FindTeamerData(s.red_team_list, RoleControl.SelfPlayerID);
            _isBlueTeam = false;
            _myteam = s.red_team_list;
            _theirteam = s.blue_team_list;
        }
        _confirmDeadline = s.match_finish_time;
        if (_myteam != null)
        {
            _myteam.Sort(TeamerCompare);
        }
        if (_theirteam != null)
        {
            _theirteam.Sort(TeamerCompare);
        }
        EventManager.Send(EventEnum.MobaRoomUpdate, null);
    }

    /// <summary>
    /// Replaces the matching entry in each list that contains the id, so MobaTeamerUpdate can fire
    /// once per list. The first loop breaks and the second returns, so only the first match in each
    /// list is replaced.
    /// </summary>
    private void OnMsgResponseMobaMatchFinishInfoUpdate(Msg m, BaseConnector connector)
    {
        MsgResponseMobaMatchFinishInfoUpdate s = m as MsgResponseMobaMatchFinishInfoUpdate;
        MobaTeamerData data = s.player_data;
        if (_myteam != null)
        {
            for (int i = 0; i < _myteam.Count; i++)
            {
                if (_myteam[i].playerid == data.playerid)
                {
                    _myteam[i] = data;
                    EventManager.Send(EventEnum.MobaTeamerUpdate, data.playerid);
                    break;
                }
            }
        }
        if (_theirteam != null)
        {
            for (int i = 0; i < _theirteam.Count; i++)
            {
                if (_theirteam[i].playerid == data.playerid)
                {
                    _theirteam[i] = data;
                    EventManager.Send(EventEnum.MobaTeamerUpdate, data.playerid);
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Sets only the own team, unsorted, and leaves _theirteam and _isBlueTeam as they were.
    /// </summary>
    private void OnMsgResponseMobaReadyToFightData(Msg m, BaseConnector connector)
    {
        MsgResponseMobaReadyToFightData s = m as MsgResponseMobaReadyToFightData;
        _myteam = s.team_list;
        _self = FindTeamerData(_myteam, RoleControl.SelfPlayerID);
        _confirmDeadline = s.match_finish_time;
        EventManager.Send(EventEnum.MobaRoomUpdate, null);
    }

    /// <summary>
    /// Patches only the own team. _self is also replaced when the updated entry is the player's
    /// own, and nothing happens if _myteam is null or the id is absent.
    /// </summary>
    private void OnMsgResponseMobaReadyToFightDataUpdate(Msg m, BaseConnector connector)
    {
        MsgResponseMobaReadyToFightDataUpdate s = m as MsgResponseMobaReadyToFightDataUpdate;
        List<MobaTeamerData> LL = _myteam;
        if (LL == null) return;
        MobaTeamerData data = s.player_data;
        for (int i = 0; i < LL.Count; i++)
        {
            if (LL[i].playerid == data.playerid)
            {
                LL[i] = data;
                if (LL[i].playerid == RoleControl.SelfPlayerID)
                {
                    _self = data;
                }
                EventManager.Send(EventEnum.MobaTeamerUpdate, data.playerid);
                return;
            }
        }
    }

    /// <summary>
    /// Orders by ascending index. For example, indexes 2 and 5 give -3, so the entry with index 2
    /// comes first.
    /// </summary>
    private int TeamerCompare(MobaTeamerData A, MobaTeamerData B)
    {
        return A.index - B.index;
    }

    /// <summary>
    /// Same blue/red resolution as the match-finish handler, but here the lists are not sorted and
    /// _confirmDeadline is untouched.
    /// </summary>
    private void OnMsgResponseMobaEnterFightInfo(Msg m, BaseConnector connector)
    {
        MsgResponseMobaEnterFightInfo s = m as MsgResponseMobaEnterFightInfo;
        _self = FindTeamerData(s.blue_team_list, RoleControl.SelfPlayerID);
        if (_self != null)
        {
            _isBlueTeam = true;
            _myteam = s.blue_team_list;
            _theirteam = s.red_team_list;
        }
        else
        {
            _self = FindTeamerData(s.red_team_list, RoleControl.SelfPlayerID);
            _isBlueTeam = false;
            _myteam = s.red_team_list;
            _theirteam = s.blue_team_list;
        }

        EventManager.Send(EventEnum.MobaRoomUpdate, null);
    }

    /// <summary>
    /// Progress for an id found in neither roster is dropped without firing an event. This means
    /// the rosters must arrive before the progress messages.
    /// </summary>
    private void OnMsgResponseMobaEnterProgress(Msg m, BaseConnector connector)
    {
        MsgResponseMobaEnterProgress s = m as MsgResponseMobaEnterProgress;
        MobaTeamerData data = GetTeamerData(s.player_id);
        if (data != null)
        {
            _progressDict[s.player_id] = s.progress;
            EventManager.Send(EventEnum.MobaTeamerUpdate, s.player_id);
        }
    }

    private void OnMsgBroadcastMobaBattleReportInfo(Msg m, BaseConnector connector)
    {
        //如果是观察者，直接退出
        if (RoleControl.SelfData != null && RoleControl.SelfData.IsObserver)
        {
            DungeonModel dungeonModel = ModelManager.Get<DungeonModel>();
            dungeonModel.RequestLeaveCopy(true);
            return;
        }
        MsgBroadcastMobaBattleReportInfo s = m as MsgBroadcastMobaBattleReportInfo;
        EventManager.Send(EventEnum.MobaResultBefore, s);
    }

    /// <summary>
    /// 请求进入moba地图
    /// </summary>
    public void ReqEnterMobaMap()
    {
        // Checks run in order and the first failing one shows its tip and returns: already in the
        // moba entry scene, then in battle, then in a team.
        if (SceneControl.CurScene != null && SceneControl.CurScene.SceneId == SceneConst.Scene_Enter_Moba)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001536));
            return;
        }
        //战斗中
        if (SceneControl.IsInBattleScene)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001537));
            return;
        }
        //队伍中
        TeamModel teamModel = ModelManager.Get<TeamModel>();
        if (teamModel.IsInTeam())
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001538));
            return;
        }

        MsgRequestEnterMobaMatchMap msg = new MsgRequestEnterMobaMatchMap();
        NetManager.SendMsg(msg);
    }

    /// <summary>
    /// The exit request is sent only while Start or Matching. The transfer to the main city at
    /// Vector3.zero always follows, without waiting for a reply.
    /// </summary>
    public void ReqExitMobaMap()
    {
        //如果在匹配中，使用退出协议
        if (_status == MobaStatus.Start || _status == MobaStatus.Matching)
        {
            ReqQuitMobaRoom();
        }
        ModelManager.Get<SceneModel>().PassPlayer(SceneConst.Scene_Main_City, Vector3.zero);
    }

    /// <summary>
    /// 请求匹配MOBA
    /// </summary>
    public void ReqStartMoba(int mobaplayid)
    {
        // CanJoinMoba shows its own tip when it refuses, so this method just returns.
        if (!CanJoinMoba()) return;

        GameActivityManager gMgr = ModelManager.Get<GameActivityManager>();
        MsgRequestJoinMoba s = new MsgRequestJoinMoba();
        s.game_type = mobaplayid;
        NetManager.SendMsg(s);
    }

    /// <summary>
    /// 一键匹配MOBA
    /// </summary>
    MobaOneKeyMatch _onekeyMatch;
    /// <summary>
    /// One MobaOneKeyMatch is created on first use, bound to this model, and reused for every later
    /// call.
    /// </summary>
    public void ReqOneKeyStartMoba(int mobaplayid)
    {
        if (_onekeyMatch == null)
        {
            _onekeyMatch = new MobaOneKeyMatch(this);
        }
        _onekeyMatch.Enter(mobaplayid);
    }

    /// <summary>
    /// 退出
    /// </summary>
    public void ReqQuitMobaRoom()
    {
        MsgRequestMobaExit s = new MsgRequestMobaExit();
        NetManager.SendMsg(s);
    }

    /// <summary>
    /// 取消匹配
    /// </summary>
    public void ReqCancleMatch()
    {
        // Outside Start and Matching the call is ignored; a missing RoleControl.SelfData also
        // returns silently.
        if (_status != MobaStatus.Start && _status != MobaStatus.Matching) return;
        if (RoleControl.SelfData == null) return;
        uint selfid = RoleControl.SelfPlayerID;
        MobaTeamerData data = GetTeamerData(selfid);
        // Only a roster entry with isleader > 0 may cancel. Non-leaders, and players not found in
        // either roster, get a tip instead.
        if (data != null && data.isleader > 0)
        {
            MsgRequestMobaCancelMatch s = new MsgRequestMobaCancelMatch();
            NetManager.SendMsg(s);
        }
        else
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001540));
        }
    }

    public void ReqInvite(int playerid, int mobaplayid)
    {
        NetManager.SendMsg(new MsgRequestInviteFriend() { player_id = playerid, game_type = mobaplayid });
    }

    public void ReqAnswerInvite(int playerid, bool yes)
    {
        NetManager.SendMsg(new MsgRequestConfirmInvite() { inviter_id = playerid, confirm_type = yes ? 1 : 0 });
    }

    public void ReqStartMatch()
    {
        if (_status == MobaStatus.Matching)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001541));
            return;
        }
        // Any status other than Start and Matching shows a tip with the numeric status value
        // appended to the text.
        if (_status != MobaStatus.Start)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001542) + (int)_status);
            return;
        }
        MsgRequestMobaStartMatch s = new MsgRequestMobaStartMatch();
        NetManager.SendMsg(s);
    }

    public void ReqConfirmMatch()
    {
        MsgRequestMobaReadyFight s = new MsgRequestMobaReadyFight();
        NetManager.SendMsg(s);
    }

    public void ReqSetPetSkillTabs(List<int> petskills)
    {
        NetManager.SendMsg(new MsgRequestMobaUpdateUseSkills() { pet_skill_list = petskills });
    }

    public void ReqEnterGame(List<int> skills)
    {
        // Ignored silently unless the status is Prepare.
        if (_status != MobaStatus.Prepare) return;
        NetManager.SendMsg(new MsgRequestMobaConfirmFight() { skill_list = skills });
    }

    public void ReqSyncLoading(float progress)
    {
        // Converts a 0..1 fraction to a whole percent by truncation, so 0.456 is sent as 45.
        NetManager.SendMsg(new MsgRequestMobaEnterProgress() { progress = (int)(progress * 100) });
    }

    //获取当前的装备列表
    public SyncMap CurMobaEquipbaggrids
    {
        // Always null, so GetHasCount returns 0 and BagIsFull returns false.
        get
        {
            return null;
        }
    }

    private List<MobaEquipNode> needTipEquip = new List<MobaEquipNode>();
    int lastCareerId = -1;
    /// <summary>
    /// The same needTipEquip instance is returned on every call and refilled each time, so callers
    /// holding an earlier result see it change.
    /// </summary>
    public List<MobaEquipNode> GetEquipList()
    {
        //读取缓存表，
        if (needEquipList == null || lastCareerId != RoleControl.SelfData.CareerId)//列表为空
        {
            if (needEquipList == null)
            {
                needEquipList = new List<MobaEquipNode>();
            }
            else
            {
                needEquipList.Clear();
            }

            // Recorded even when the config lookup fails, so the error is not logged again until
            // the career changes.
            lastCareerId = RoleControl.SelfData.CareerId;

            List<int> ids = GetBaseRecommendEquips();
            if (ids != null)
            {
                for (int i = 0, max = ids.Count; i < max; i++)
                {
                    needEquipList.Add(new MobaEquipNode(ids[i]));
                }
            }
            else
            {
                Log.LogError("数据有误");
            }
        }

        needTipEquip.Clear();
        //如果列表依然为空
        if (needEquipList == null)
        {
            return needTipEquip;
        }

        // Collects, in list order, at most the first two recommended items for which
        // hasEnoughItem(1) is false.
        List<MobaEquipNode> needTipSonItemList = new List<MobaEquipNode>();
        for (int i = 0; i < needEquipList.Count; i++)
        {
            bool hasEnough = needEquipList[i].hasEnoughItem(1);
            if (!hasEnough)
            {
                needTipSonItemList.Add(needEquipList[i]);
            }
            if (needTipSonItemList.Count >= 2)
            {
                break;
            }
        }

        needTipEquip.Clear();
        // One map is shared by both targets, so parts needed by both accumulate their counts
        // together.
        Dictionary<MobaEquipNode, int> map = new Dictionary<MobaEquipNode, int>();
        for (int i = 0, max = needTipSonItemList.Count; i < max; i++)
        {
            GetEquip(needTipSonItemList[i], ref map);
        }
        needTipEquip.AddRange(GetCheapestTwoItem(map));
        return needTipEquip;
    }
    /// <summary>
    /// 递归当前的目标装备，
    /// </summary>
    /// <param name="data"></param>
    private void GetEquip(MobaEquipNode data, ref Dictionary<MobaEquipNode, int> map)
    {
        if (data.subItemList.Count > 0)//当父节点
        {
            //先整理出一个字典，装备id和对应的数量
            Dictionary<MobaEquipNode, int> sonEquipMap = new Dictionary<MobaEquipNode, int>();
            for (int i = 0, max = data.subItemList.Count; i < max; i++)
            {
                if (sonEquipMap.ContainsKey(data.subItemList[i]))
                {
                    sonEquipMap[data.subItemList[i]] += 1;
                }
                else
                {
                    sonEquipMap.Add(data.subItemList[i], 1);
                }
            }

            //为每个字典中的装备建立装备树
            var sonEquipMapEnumerator = sonEquipMap.GetEnumerator();
            bool isEnough = true;//整棵树是否满足
            while (sonEquipMapEnumerator.MoveNext())
            {
                // Despite its name, hasCount holds the shortfall: required copies minus
                // Key.HasCount, clamped at 0. HasCount is not reduced by earlier recursion, so
                // each recursive call sees the same owned count.
                int hasCount = sonEquipMapEnumerator.Current.Value - sonEquipMapEnumerator.Current.Key.HasCount;
                if (hasCount <= 0)
                {
                    hasCount = 0;
                }
                else
                {
                    isEnough = false;
                }
                for (int i = 0; i < hasCount; i++)
                {
                    GetEquip(sonEquipMapEnumerator.Current.Key, ref map);
                }
            }

            //如果树满足，则可以进行合成，将自身加到装备表里去
            if (isEnough)
            {
                if (map.ContainsKey(data))
                {
                    map[data] += 1;
                }
                else
                {
                    map.Add(data, 1);
                }
                return;
            }
        }
        else
        {
            if (map.ContainsKey(data))
            {
                map[data] += 1;
            }
            else
            {
                map.Add(data, 1);
            }

        }

    }

    /// <summary>
    /// 获取价格最低的N个道具
    /// </summary>
    /// <returns></returns>
    private List<MobaEquipNode> GetCheapestTwoItem(Dictionary<MobaEquipNode, int> map)
    {
        List<MobaEquipNode> tempList = new List<MobaEquipNode>();
        List<MobaEquipNode> backList = new List<MobaEquipNode>();
        Dictionary<MobaEquipNode, int>.Enumerator mapEnumerator = map.GetEnumerator();
        while (mapEnumerator.MoveNext())
        {
            MobaEquipNode node = mapEnumerator.Current.Key;
            for (int i = 0, max = mapEnumerator.Current.Value; i < max; i++)
            {
                tempList.Add(node);
            }
        }

        tempList.Sort((MobaEquipNode a, MobaEquipNode b) =>
        {
            return a.price.CompareTo(b.price);
        });
        for (int i = 0, max = tempList.Count; i < max; i++)
        {
            backList.Add(tempList[i]);
            if (backList.Count >= 2)
            {
                break;
            }
        }
        return backList;
    }

    /// <summary>
    /// Counts grids whose item_id matches, one per grid, regardless of any stack size in the grid.
    /// </summary>
    public int GetHasCount(int equipId)
    {
        SyncMap map = CurMobaEquipbaggrids;
        if (map == null) return 0;
        //遍历bag
        Dictionary<object, object>.Enumerator en = map.GetMapIEnumerator();
        int count = 0;
        while (en.MoveNext())
        {
            MobaBagGrid grid = en.Current.Value as MobaBagGrid;
            if (equipId == grid.item_id)
            {
                count += 1;
            }
        }
        return count;
    }

    /// <summary>
    /// Full means no grid has item_id 0. An empty map therefore counts as full, while a null map
    /// counts as not full.
    /// </summary>
    public bool BagIsFull()
    {
        SyncMap map = CurMobaEquipbaggrids;
        if (map == null) return false;
        //遍历bag
        Dictionary<object, object>.Enumerator en = map.GetMapIEnumerator();
        while (en.MoveNext())
        {
            MobaBagGrid grid = en.Current.Value as MobaBagGrid;
            if (grid.item_id == 0) return false;
        }

        return true;
    }
    public bool GetHasFullNeed(int equipId, int needcount)
    {
        return GetHasCount(equipId) >= needcount;
    }

    //告诉服务器，我买道具
    public void RequestBuyEquip(int equipId)
    {
        NetManager.SendMsg(new MsgRequestBuyMobaEquip() { moba_equip_id = equipId });
    }

    /// <summary>
    /// Only result 1 counts as success. Both outcomes just show a tip and change no local state.
    /// </summary>
    private void OnMsgResponseBuyMobaEquip(Msg msg, BaseConnector connector)
    {
        MsgResponseBuyMobaEquip data = msg as MsgResponseBuyMobaEquip;
        if (data.result != 1)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001543));
            return;
        }
        else
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001186));
        }
    }

    public void MsgRequestMobaBattlePlayerData()
    {
        NetManager.SendMsg(new MsgRequestMobaBattlePlayerData());
    }

    public void MsgRequestMobaPlayerInfo(uint playerId)
    {
        NetManager.SendMsg(new MsgRequestMobaPlayerInfo() { player_id = playerId });
    }

    private void MsgSyncMobaBattlePlayerData(Msg msg, BaseConnector connector)
    {
        MsgSyncMobaBattlePlayerData data = msg as MsgSyncMobaBattlePlayerData;

        _battleData = data;

        EventManager.Send(EventEnum.MobaBattleDataUpdate, null);
    }

    public void MsgRequestMobaBattleSceneInfo()
    {
        NetManager.SendMsg(new MsgRequestMobaBattleSceneInfo());
    }

    /// <summary>
    /// MobaMapLoaded is sent only for the ON_CONTROL state, while MobaFightStateChange is sent
    /// every time, after it.
    /// </summary>
    private void MsgResponseMobaBattleSceneInfo(Msg msg, BaseConnector connector)
    {
        MsgResponseMobaBattleSceneInfo data = msg as MsgResponseMobaBattleSceneInfo;
        _startTime = data.start_time;
        _mobaState = (MobaFightState)data.state;

        if (_mobaState == MobaFightState.ON_CONTROL)
        {
            EventManager.Send(EventEnum.MobaMapLoaded);
        }

        EventManager.Send(EventEnum.MobaFightStateChange);
    }

    //战局成就信息
    private void MsgResMobaPlayerInfo(Msg m, BaseConnector connector)
    {
        MsgResponseMobaPlayerInfo mm = m as MsgResponseMobaPlayerInfo;
        SelfMobaAchievementInfo = mm;

        EventManager.Send(EventEnum.MobaAchievementUpdate, mm);
    }

    //玩家实时数据
    private void MsgResMobaBattlePlayerSceneInfo(Msg m, BaseConnector connector)
    {
        EventManager.Send(EventEnum.MobaRealTimeInfo, m as MsgResponseMobaBattlePlayerSceneInfo);
    }

    private void OnMsgNoticeMobaKillObj(Msg msg, BaseConnector connector)
    {
        MsgNoticeMobaKillObj message = msg as MsgNoticeMobaKillObj;
        // Listeners must unpack the payload by position: target uid, then money, then experience.
        EventManager.Send(EventEnum.OnMobaMoneyUpdate, new object[] { message.target_uid, message.add_money, message.add_exp });
    }

    /// <summary>
    /// Resetting locally to NONE first clears progress and the play id and fires MobaStatusUpdate.
    /// The join request for game type 4 then still goes through CanJoinMoba.
    /// </summary>
    public void ReqQuickStart()
    {
        SetStatus(MobaStatus.NONE);
        ReqStartMoba(4);
    }

    public void ReqInitState()
    {
        NetManager.SendMsg(new MsgRequestMobaLoginInfo());
    }

    //1v1自己退的话，要发出去
    public void ReqExit1V1()
    {
        NetManager.SendMsg(new MsgRequestGiveUpMobaFight());
    }

    public void ReqMobaBattlePlayerSceneInfo()
    {
        NetManager.SendMsg(new MsgRequestMobaBattlePlayerSceneInfo());
    }

    /// <summary>
    /// Same three checks and order as ReqEnterMobaMap, except the first checks for any moba scene
    /// rather than the entry scene; the tip texts differ.
    /// </summary>
    public bool CanJoinMoba()
    {
        if (SceneControl.IsInMobaScene)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001544));
            return false;
        }
        //战斗中
        if (SceneControl.IsInBattleScene)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001545));
            return false;
        }
        //队伍中
        TeamModel teamModel = ModelManager.Get<TeamModel>();
        if (teamModel.IsInTeam())
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001546));
            return false;
        }
        return true;
    }

    private void OnMsgResponseGameTypeMatchNum(Msg m, BaseConnector connector)
    {
        MsgResponseGameTypeMatchNum s = m as MsgResponseGameTypeMatchNum;
        _numMatchingCurMode = s.match_num;
        EventManager.Send(EventEnum.MobaMatchingCountUpdate);
    }

    //刷新波
    private void MsgRequestRefreshMonsterCount()
    {
        NetManager.SendMsg(new MsgRequestRefreshMonsterCount());
    }

    //刷新波数
    private void MsgBroadcastRefreshMonsterCount(Msg msg, BaseConnector connector)
    {
        MsgBroadcastRefreshMonsterCount message = msg as MsgBroadcastRefreshMonsterCount;
        if (CurWaveNum != message.count)
        {
            CurWaveNum = message.count;
        }
    }

    //获取出生点坐标,波数出生点，不循环
    private Vector3 GetBornPos(List<List<int>> posList)
    {
        int index = CurWaveNum - 1;
        if (index >= 0 && index < posList.Count)
        {
            List<int> list = posList[index];
            Vector3 v = new Vector3(list[0], 0, list[1]);
            return v;
        }
        return Vector3.zero;
    }

    /// <summary>
    /// 需要的装备
    /// </summary>
    private List<MobaEquipNode> needEquipList;//需要的装备,+推荐装备
    private int myCarrar = 0;//我的职业
    private List<ConfigBase> list;
    private List<int> ids = new List<int>();
    private List<int> needEquip;
    private static Comparison<MobaEquipNode> fdn;
}
