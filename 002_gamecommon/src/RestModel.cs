/*
 * Drives the main character's resting ("dazuo") and two-player double rest on the client, keeping
 * the local view in step with the server's synced rest_state and double_rest_start_time fields.
 * Movement, scene, NPC and hang-up events cancel rest, while idle and scene-loaded events arm a
 * one-shot timer that asks the server to start resting, optionally after a walk into the map's sit
 * area. Rest drops arrive as add-item events and feed running exp and item totals that a popup
 * shows. Network handlers for the double-rest invitation and question round update a shared
 * DoubleRestQuestionInfo and DoubleRestState and broadcast events. Init must run first, because it
 * resolves the sibling models and registers every listener the other methods depend on.
 */
using System;
using System.Collections.Generic;
using game_common;
using UnityEngine;
using ProtoBuf;
using ProtoBuf.Net;
public class RestModel : ModelBase
{
    /// <summary>
    /// Delay in seconds before an idle character sits down. BeginRest uses it for the start timer
    /// and SetAutoRest uses it for the re-enable timer. Const config 30003 overrides the default of
    /// 15 when that entry exists.
    /// </summary>
    private float _autoEnterRestingTime = 15;
   


    /// <summary>
    /// Minimum character level for CanRest. Const config 98 overrides the default of 80.
    /// </summary>
    private int _restOpenLv = 80;

    /// <summary>
    /// Mirrors whether the synced rest_state is 1 (SetAutoRestValue refreshes it). SetAutoRest only
    /// acts when the requested value differs from it.
    /// </summary>
    private bool _isAutoRest;

    /// <summary>
    /// Seconds after sitting before the first extra "yunqi" animation plays. The first entry of
    /// const config 100's list replaces it.
    /// </summary>
    private float _selfExtendBeginTime = 5;

    /// <summary>
    /// Repeat interval in seconds for the extra animation once it has started. The second entry of
    /// const config 100's list replaces it.
    /// </summary>
    private float _selfExtendDeltaTime = 10;

    /// <summary>
    /// One-shot timer from BeginRest that calls StartRest. Each BeginRest call cancels the previous
    /// one, so only the latest idle event counts.
    /// </summary>
    private int _beginTimerId;

    /// <summary>
    /// One-shot timer from SetAutoRest(false) that turns auto rest back on. Hang-up clicks, failed
    /// CanRest checks and immediate stops cancel it.
    /// </summary>
    private int _autoRestTimerId;

    private int _teamTimerId;

    /// <summary>
    /// Timer that waits _selfExtendBeginTime before the extra animation starts. ClearTimerId
    /// cancels it.
    /// </summary>
    private int _selfBeforeExtendAcionTimerId;
    /// <summary>
    /// Repeating timer for the extra animation. It cancels itself once the role moves or leaves
    /// resting.
    /// </summary>
    private int _selfExtendActionTimerId;
    private int _selfAfterYunQiEnterDaZuoTimerId;
    private bool _initTeamModel = false;
    private bool _enterTeamRest = false;

    /// <summary>
    /// Full length of a double rest in seconds, from const config 60604 (default 900).
    /// StartDoubleRest uses it as the progress-bar duration, and the reload logic measures elapsed
    /// time against it.
    /// </summary>
    private int _doubleRestTotalTime = 900;
    /// <summary>
    /// Length of the ready phase at the start of a double rest (config 60602, default 180). If less
    /// time than this has passed since the synced start time, the state is ReadyStep; otherwise it
    /// is AnswerQuestionStep.
    /// </summary>
    private int _readyStepTime = 180;

    private MobaModel _mobaModel;
    private TeamModel _teamModel;
    private BagModel _bagModel;
    private FriendModel _friendModel;
    private SettingModel _settingModel;
    private TowerDemonModel _towerDemonModel;

    /// <summary>
    /// Total exp gained in the current rest session. _lastRestGetExp holds the total as it stood at
    /// the previous drop, so their difference is the size of the latest drop.
    /// </summary>
    private long _restGetExp = 0;
    private long _lastRestGetExp = 0;
    private long _restGetItemCount = 0;
    private double _restGetFightValue = 0;
    private long _restStartTime = 0;
    /// <summary>
    /// True from sending a rest-transfer request until its response arrives. While it is set,
    /// OnMapUrl leaves the rest flow alone.
    /// </summary>
    private bool _needWalkToDestRest = false;
    /// <summary>
    /// Display string for the exp-per-hour figure. It is filled from the server's stock exp on the
    /// start response and from GetExpRatioPerHour on each drop.
    /// </summary>
    private string _getExpRatioHourStr = "0";

    /// <summary>
    /// Number of floating exp tips each drop is split into (config 600001, default 2).
    /// </summary>
    private int _tipCount = 2;
    /// <summary>
    /// Seconds between rest drops (config 96, default 10). It spaces the split exp tips and scales
    /// one drop up to an hourly rate.
    /// </summary>
    private int _restDropGapTime = 10;
    /// <summary>
    /// Ids of pending one-shot tip timers, so ending a rest can cancel tips that have not shown
    /// yet.
    /// </summary>
    private List<int> _expTipsTimerIdList = new List<int>();

    private float _basicRatio = 0.5f;
    private float _fightRatio = 0.5f;
    /// <summary>
    /// Reused waypoint buffer that SceneControl.GetPath fills when walking to a sit spot.
    /// </summary>
    private List<Vector3> _posList;
    private DoubleRestQuestionInfo _curDoubleRestQuestionInfo;
    public DoubleRestQuestionInfo curDoubleRestQuestionInfo//当前双修答题信息
    {
        get { return _curDoubleRestQuestionInfo; }
        private set { _curDoubleRestQuestionInfo = value; }
    }
    private DoubleRestState _doubleRestState;//当前双修状态
    public DoubleRestState doubleRestState
    {
        get { return _doubleRestState; }
        private set { _doubleRestState = value; }
    }
    /// <summary>
    /// Hourly exp figure last shown. The server's stock exp sets it on the start response, each exp
    /// drop replaces it, and it returns to 0 on role change.
    /// </summary>
    public long CacheExpRatioPerHour { get; private set; }//提升经验前的stock数据
    /// <summary>
    /// Loads tuning values from const config. Any entry that is missing keeps the field's default,
    /// so the model still works without config. The network and event listeners are registered
    /// last.
    /// </summary>
    public override void Init()
    {
        base.Init();
        _mobaModel = ModelManager.Get<MobaModel>();
        _teamModel = ModelManager.Get<TeamModel>();
        _bagModel = ModelManager.Get<BagModel>();
        _friendModel = ModelManager.Get<FriendModel>();
        _settingModel = ModelManager.Get<SettingModel>();
        _towerDemonModel = ModelManager.Get<TowerDemonModel>();

        _curDoubleRestQuestionInfo = new DoubleRestQuestionInfo();
        ConfigConstconfig config = ConfigManager.GetConfig<ConfigConstconfig>(98);
        if (config != null)
        {
            _restOpenLv = (int)config.ConstValue;
        }
        ConfigConstconfig configAutoRestTime = ConfigManager.GetConfig<ConfigConstconfig>(30003);
        if (configAutoRestTime != null)
        {
            _autoEnterRestingTime = (float)configAutoRestTime.ConstValue;
        }
        ConfigConstconfig configDoubleRestTime = ConfigManager.GetConfig<ConfigConstconfig>(60604);
        if(configDoubleRestTime!=null)
        {
            _doubleRestTotalTime = (int)configDoubleRestTime.ConstValue;
        }
        ConfigConstconfig configReadyTime = ConfigManager.GetConfig<ConfigConstconfig>(60602);
        if (configReadyTime != null)
            _readyStepTime = (int)configReadyTime.ConstValue;
        ConfigConstconfig configExpand = ConfigManager.GetConfig<ConfigConstconfig>(100);
        if (configExpand != null)
        {
            // ConstList is split into strings. With fewer than two entries, both extend timings
            // keep their defaults.
            List<string> list = StringUtil.FormatStr2List(configExpand.ConstList);
            if (list.Count >= 2)
            {
                _selfExtendBeginTime = StringUtil.Str2Float(list[0]);
                _selfExtendDeltaTime = StringUtil.Str2Float(list[1]);
            }
        }
        ConfigConstconfig configDebugTipCount = ConfigManager.GetConfig<ConfigConstconfig>(600001);
        if (configDebugTipCount != null)
        {
            _tipCount = (int)configDebugTipCount.ConstValue;
        }
        ConfigConstconfig configRestDropTime = ConfigManager.GetConfig<ConfigConstconfig>(96);
        if (configRestDropTime != null)
        {
            _restDropGapTime = (int)configRestDropTime.ConstValue;
        }
        ConfigConstconfig configExpRatio = ConfigManager.GetConfig<ConfigConstconfig>(250001);
        if (configExpRatio != null)
        {
            _basicRatio = (float)configExpRatio.ConstValue;
            _fightRatio = (float)configExpRatio.ConstValueEx;
        }

        AddNetEvent();

        AddEvent();
    }

    private void AddNetEvent()
    {
        MsgRouter.instance.AddMsgListener<game_common.net_msg.MsgResponseRestAnswerInfo>(OnMsgResponseRestAnswerInfo);
        MsgRouter.instance.AddMsgListener<game_common.net_msg.MsgNoticeAskStartDoubleResult>(OnMsgNoticeAskStartDoubleResult);
        MsgRouter.instance.AddMsgListener<game_common.net_msg.MsgNoticeStartDoubleResult>(OnMsgNoticeStartDoubleResult);
        MsgRouter.instance.AddMsgListener<game_common.net_msg.MsgNoticeNotAgreeStartDoubleRest>(OnMsgNoticeNotAgreeStartDoubleRest);
        MsgRouter.instance.AddMsgListener<game_common.net_msg.MsgNoticeRestAnswerResultFinial>(OnMsgNoticeRestAnswerResultFinial);
        MsgRouter.instance.AddMsgListener<game_common.net_msg.MsgNoticeFirstRestAnswerResult>(OnMsgNoticeFirstRestAnswerResult);
        MsgRouter.instance.AddMsgListener<game_common.net_msg.MsgNoticeRestAnswerResult>(OnMsgNoticeRestAnswerResult);
        MsgRouter.instance.AddMsgListener<game_common.net_msg.MsgResponseStartRest>(OnMsgResponseStartRest);
        MsgRouter.instance.AddMsgListener<game_common.net_msg.MsgResponseRestTransfer>(OnMsgResponseRestTransfer);
    }

    /// <summary>
    /// OnAddItem is registered separately in OnSelfPlayerCreated, once a main role exists.
    /// </summary>
    private void AddEvent()
    {
        EventManager.Regist(EventEnum.selfPlayerCreated, OnSelfPlayerCreated);
        EventManager.Regist(EventEnum.OnJoyStickMove, OnMainRoleRun);
        EventManager.Regist(EventEnum.OnSelfMove, OnMainRoleRun);
        EventManager.Regist(EventEnum.OnAutoWalk, OnMainRoleRun);
        EventManager.Regist(EventEnum.OnSelfMoveEnd, OnMainRoleEnterIdle);
        EventManager.Regist(EventEnum.OnSelfMoveBreak, OnMainRoleEnterIdle);
        EventManager.Regist(EventEnum.OnSelfEnterIdle, OnMainRoleEnterIdle);
        EventManager.Regist(EventEnum.onMsgMapUrl, OnMapUrl);
        EventManager.Regist(EventEnum.onSceneLoaded, OnSceneLoaded);
        EventManager.Regist(EventEnum.onRestStateChanged, OnRestStateChanged);
        EventManager.Regist(EventEnum.OnHangUpClick, OnHangUpClick);
        EventManager.Regist(EventEnum.OnNpcClick, OnNpcClick);
        EventManager.Regist(EventEnum.onSceneInited, OnSceneInited);
        EventManager.Regist(EventEnum.onPlayMoveMsg, OnPlayMoveMsg);
        EventManager.Regist(EventEnum.OnTeamTargetInfoUpdate, OnTeamTargetInfoUpdate);
        EventManager.Regist(EventEnum.OnChangeMyLevel, OnUpdateLv);//更新界面
    }

    private void RemoveEvent()
    {
        EventManager.UnRegist(EventEnum.selfPlayerCreated, OnSelfPlayerCreated);
        EventManager.UnRegist(EventEnum.OnJoyStickMove, OnMainRoleRun);
        EventManager.UnRegist(EventEnum.OnSelfMove, OnMainRoleRun);
        EventManager.UnRegist(EventEnum.OnAutoWalk, OnMainRoleRun);
        EventManager.UnRegist(EventEnum.OnSelfMoveEnd, OnMainRoleEnterIdle);
        EventManager.UnRegist(EventEnum.OnSelfMoveBreak, OnMainRoleEnterIdle);
        EventManager.UnRegist(EventEnum.onMsgMapUrl, OnMapUrl);
        EventManager.UnRegist(EventEnum.onSceneLoaded, OnSceneLoaded);
        EventManager.UnRegist(EventEnum.onRestStateChanged, OnRestStateChanged);
        EventManager.UnRegist(EventEnum.OnHangUpClick, OnHangUpClick);
        EventManager.UnRegist(EventEnum.OnNpcClick, OnNpcClick);
        EventManager.UnRegist(EventEnum.onSceneInited, OnSceneInited);
        EventManager.UnRegist(EventEnum.onPlayMoveMsg, OnPlayMoveMsg);
        EventManager.UnRegist(EventEnum.OnAddItemToDisplaySystem, OnAddItem);
        EventManager.UnRegist(EventEnum.OnChangeMyLevel, OnUpdateLv);//更新界面
    }

    /// <summary>
    /// Runs once the player object exists. It hooks the synced double-rest start time so changes
    /// reach OnDoubleRestStateChange, starts listening for rest drops, and seeds _isAutoRest from
    /// the current rest_state.
    /// </summary>
    private void OnSelfPlayerCreated(object obj)
    {
        RoleControl.MainRole.RoleBaseData.SyncData.RegisterFieldUpdateCallBack("double_rest_start_time", OnDoubleRestStateChange);
        EventManager.Regist(EventEnum.OnAddItemToDisplaySystem, OnAddItem);
        SetAutoRestValue();
    }

    //组队信息更新
    private void OnTeamTargetInfoUpdate(object obj)
    {
        if (_teamModel.selfTeamPlayerList.Count == 2)
        {
            if (_initTeamModel == false)
            {
                _initTeamModel = true;
                SetDoubleRestLoadingProgreddView(true);
            }
        }
    }

    /// <summary>
    /// Level changes affect the standard-fight lookup, so the popup is rebuilt, but only while it
    /// is already open.
    /// </summary>
    private void OnUpdateLv(object obj)
    {
        if (UIManager.Instance.GetWndIntance<WndPopNotice>().IsVisible)
        {
            UpdateCurRestGetFightValue();
            UpdateShowRestGetExpItemFightValueView();
        }
    }

    //计算当前的战力值
    private void UpdateCurRestGetFightValue()
    {
        int level = RoleControl.MainRole.RoleBaseData.SyncData.player.level;
        ConfigOfflinestandardfight fightCfg = ConfigManager.GetConfig<ConfigOfflinestandardfight>(level);
        if (fightCfg != null)
        {
            int combat = RoleControl.MainRole.RoleBaseData.SyncData.player.combat;
            int deltaf = fightCfg.StandardNumber;
            float ratio = ((float)combat) / deltaf;
            _restGetFightValue = (3f * ratio) / (2f + ratio);
        }  
    }

    /// <summary>
    /// Reacts to the synced rest_state. State 1 starts a session: it stamps the time, shows the
    /// popup if it is not open, plays the sitting animation, and cancels hang-up or auto-walk.
    /// State 0 zeroes every session counter, cancels pending exp tips and hides the popup.
    /// </summary>
    private void OnRestStateChanged(object obj)
    {
        SetAutoRestValue();
        int restState = RoleControl.MainRole.RoleBaseData.SyncData.rest_state;
        if (restState == 1)
        {
            _restStartTime = Util.GetServerTime();
            if (!UIManager.Instance.GetWndIntance<WndPopNotice>().IsVisible)
            {
                UpdateCurRestGetFightValue();
                UpdateShowRestGetExpItemFightValueView();
            }
            SetDaZuoAnimation();
            EventManager.Send(EventEnum.OnRemoveHandupOrAutoWalk, null);
        }
        else if (restState == 0)
        {
            _restGetExp = 0;
            _lastRestGetExp = 0;
            _restGetItemCount = 0;
            _restGetFightValue = 0;
            _restStartTime = 0;
            _enterTeamRest = false;
            // A role that is already moving keeps its movement state instead of being forced to
            // idle.
            if (!RoleControl.MainRole.IsMoving())
            {
                RoleControl.MainRole.Change2Idle();
            }
            ClearExpTipsTimerId();
            UIManager.Instance.HideWnd<WndPopNotice>();
        }

    }

    /// <summary>
    /// Hang-up takes over from auto rest, so the pending auto re-enable timer is dropped before
    /// rest stops.
    /// </summary>
    private void OnHangUpClick(object obj)
    {
        TimerManager.UnRegist(_autoRestTimerId);
        StopRest();
    }

    private void OnSceneInited(object obj)
    {
        StopRestImmediate();
    }

    /// <summary>
    /// Only state 1 counts as auto rest. Any other value reads as not resting.
    /// </summary>
    private void SetAutoRestValue()
    {
        int restState = RoleControl.MainRole.RoleBaseData.SyncData.rest_state;
        _isAutoRest = restState == 1;
    }

    /// <summary>
    /// Blocks rest in battle scenes, on maps whose sitforbidden flag is 1, and below _restOpenLv. A
    /// null scene config or null main role skips the matching check.
    /// </summary>
    private bool CanRest()
    {
        bool can = true;
        if (SceneControl.IsInBattleScene)
        {
            return false;
        }
        if (SceneControl.CurScene != null && SceneControl.CurScene._configMapConfig != null && SceneControl.CurScene._configMapConfig.sitforbidden == 1)
        {
            return false;
        }
        if (RoleControl.MainRole != null && RoleControl.MainRole.RoleBaseData._level < _restOpenLv)
        {
            return false;
        }


        return can;
    }

    /// <summary>
    /// Called on every idle or scene load. It cancels any pending start timer and, if resting is
    /// allowed here, schedules StartRest after _autoEnterRestingTime seconds. If resting is not
    /// allowed, it cancels the auto timer and ends any current rest.
    /// </summary>
    private void BeginRest()
    {

        TimerManager.UnRegist(this._beginTimerId);
        if (!CanRest())
        {
            TimerManager.UnRegist(_autoRestTimerId);
            StopRest();
            return;
        }
        this._beginTimerId = TimerManager.Regist(_autoEnterRestingTime, (id) =>
       {
           TimerManager.UnRegist(this._beginTimerId);
           StartRest();
       }, 1);
    }

    /// <summary>
    /// Skips the idle delay. It still applies CanRest and StartRest's own movement and state
    /// checks.
    /// </summary>
    public void BeginRestImmediate()
    {
        if (CanRest())
            StartRest();
    }

    /// <summary>
    /// Cancels both the start timer and the auto re-enable timer before ending rest, so a pending
    /// timer cannot sit the role back down. When rest_state is still 1, a role that is not moving
    /// is also forced back to idle.
    /// </summary>
    private void StopRestImmediate()
    {
        TimerManager.UnRegist(_autoRestTimerId);
        TimerManager.UnRegist(_beginTimerId);

        StopRest();
        RoleSelf roleSelf = RoleControl.MainRole;
        if (roleSelf != null && roleSelf.RoleBaseData.SyncData.rest_state == 1)
        {
            if (!RoleControl.MainRole.IsMoving())
            {
                roleSelf.Change2Idle();
            }
        }
    }

    private void OnMainRoleRun(object obj)
    {
        StopRestImmediate();
    }

    private void OnMapUrl(object obj)
    {
        // A map-url event arriving during a transfer walk is part of the rest flow, so it must not
        // cancel the rest.
        if (_needWalkToDestRest) return;
        StopRestImmediate();
        RoleSelf roleSelf = RoleControl.MainRole;
        roleSelf.StopMove();
        roleSelf.Change2Idle();
    }

    /// <summary>
    /// Team members who are not captain ignore NPC clicks here and keep resting.
    /// </summary>
    private void OnNpcClick(object obj)
    {
        if (_teamModel.IsInTeam() && !_teamModel.IsCaptain)
        {
            return;
        }
        StopRestImmediate();
    }

    private void OnMainRoleEnterIdle(object obj)
    {
        BeginRest();
    }

    private void OnSceneLoaded(object obj)
    {
        BeginRest();
    }


    /// <summary>
    /// A server move message for the main role while rest_state is 1 means the role was moved, so
    /// the server is asked to end the rest.
    /// </summary>
    private void OnPlayMoveMsg(object obj)
    {
        if (RoleControl.MainRole == null) return;
        global::game_common.net_msg.MsgPlayerMove info = obj as global::game_common.net_msg.MsgPlayerMove;
        if (info.playerid == RoleControl.MainRole._id)
        {
            int restState = RoleControl.MainRole.RoleBaseData.SyncData.rest_state;
            if (restState == 1)
            {
                //recv move end msg. 
                MsgRequestEndRest();
            }
        }
    }

    #region 打坐 sync
    public long GetExpRatioPerHour()
    {
        // Integer division: with the default gap of 10 this gives 3600 / 10 = 360, so the last drop's
        // exp is scaled by 360. A gap above 3600 gives 0, and a gap of 0 throws DivideByZeroException.
        int ratioBase = 3600 / _restDropGapTime;
        return ((_restGetExp - _lastRestGetExp) * ratioBase);
    }

    /// <summary>
    /// Rebuilds the rest popup text from the exp total, the hourly rate string and the fight value,
    /// after recomputing the fight value. The fight value is scaled by 100, rounded with "f0" and
    /// parsed back to a long, so 1.5 becomes "150" and then 150. Clicking the popup opens the copy
    /// window for the TowerDemon type.
    /// </summary>
    private void UpdateShowRestGetExpItemFightValueView()
    {
        UpdateCurRestGetFightValue();
        string expCount = _bagModel.ConvertCountToStringDesc(_restGetExp);
        string itemCount = _bagModel.ConvertCountToStringDesc(_restGetItemCount);
        string fightValue;
        string strCount;
        double fValue = _restGetFightValue * 100;
        fightValue = fValue.ToString("f0");
        strCount = _bagModel.ConvertCountToStringDesc(long.Parse(fightValue));
        string rate = Util.ConvertCountToStringDesc(_towerDemonModel.CurTowerEfficiency());
        WndPopNotice wndPopNotice = UIManager.Instance.GetWndIntance<WndPopNotice>();
        string content = LanguageManager.GetWord(550001, expCount, _getExpRatioHourStr, strCount);
        wndPopNotice.Show(content, new Vector2(-88, 268), delegate
        {
            UIManager.Instance.GetWndIntance<WndCopy>().Show((int)CopyType.TowerDemon);
        });

        _restStartTime = Util.GetServerTime();
    }

    /// <summary>
    /// Splits one drop's exp into _tipCount floating tips spaced across the drop gap. The gap is
    /// divided as integers, so the defaults give 10 / 2 = 5, with tips at 0 s and 5 s, each showing
    /// floor(exp / 2). Timer ids are kept so a rest ending can cancel tips that are still pending.
    /// </summary>
    private void ShowChaoticTips(double addExp, string addRate)
    {
        float beginTime = _restDropGapTime / _tipCount;
        for (int i = 0; i < _tipCount; i++)
        {
            float triggerTime = beginTime * i;
            int showTipTimer = TimerManager.Regist(triggerTime, (id) =>
            {
                ChaoticTips.ShowMsg(string.Format("+EXP  {0}(+{1}%)", System.Math.Floor(addExp / _tipCount), addRate));
                TimerManager.UnRegist(id);
            }, 1);
            _expTipsTimerIdList.Add(showTipTimer);
        }
    }

    /// <summary>
    /// Handles item grants. Grants logged as rest drops update the session totals and the popup.
    /// Grants from the other dazuo log types only show tips through GotExpQuickTips, each with its
    /// own text id.
    /// </summary>
    private void OnAddItem(object obj)
    {
        global::game_common.net_msg.MsgAddItemRep addItem = obj as global::game_common.net_msg.MsgAddItemRep;
        if (addItem.log_type == (int)UpdateType.UpdateType_REST)
        {
            List<global::game_common.net_msg.MsgItemInfo> items = addItem.items;
            string msg = "";
            List<int> itemList = new List<int>();
            for (int i = 0; i < items.Count; i++)
            {
                int itemId = items[i].itemid;
                if (itemId == GameConst.ITEM_EXP)
                {
                    long expGain = (long)items[i].num;
                    double misc_rate = items[i].rate;
                    _restGetExp += expGain;
                    // The server rate is a multiplier, so 1.25 is shown as a bonus of "25".
                    string addRate = ((misc_rate - 1) * 100).ToString("f0");
                    ShowChaoticTips(expGain, addRate);
                    // This must run before _lastRestGetExp is updated below, because
                    // GetExpRatioPerHour reads the gap between the two totals as the latest drop.
                    CacheExpRatioPerHour = GetExpRatioPerHour();
                    _getExpRatioHourStr = _bagModel.ConvertCountToStringDesc(CacheExpRatioPerHour);
                    UpdateShowRestGetExpItemFightValueView();
                    _lastRestGetExp = _restGetExp;
                }
                else
                {
                    itemList.Add(itemId);
                }
            }
            // Every non-exp item from the drop is named in a single tip, and the session item
            // count grows by the number of entries, not by their quantities.
            msg = _bagModel.JoinItemNames(itemList);
            if (itemList.Count > 0)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(350006, msg));
            }
            _restGetItemCount += itemList.Count;
        }
        else
        {
            if (addItem.log_type == (int)UpdateType.UpdateType_DAZUO_SELF)
            {
                GotExpQuickTips(addItem, 500008);
            }
            else if (addItem.log_type == (int)UpdateType.UpdateType_DAZUO)
            {
                GotExpQuickTips(addItem, 500006);
            }
            else if (addItem.log_type == (int)UpdateType.UpdateType_DAZUO_DOUBLE)
            {
                GotExpQuickTips(addItem, 500007);
            }
        }
    }
    /// <summary>
    /// Shows tips for exp and bound copper in a dazuo grant. Only exp is added to the session
    /// totals, using the same update order as rest drops so the hourly gap stays correct. The
    /// config lookup assumes each item id has a ConfigItemBase row.
    /// </summary>
    private void GotExpQuickTips(global::game_common.net_msg.MsgAddItemRep msg, int lanuageId)
    {
        for (int i = 0; i < msg.items.Count; i++)
        {
            ConfigItemBase itemBase = ConfigManager.GetConfig<ConfigItemBase>(msg.items[i].itemid);
            if (itemBase.ID == GameConst.ITEM_EXP)//经验
            {
                QuickTips.ShowMsg(_bagModel.GetExpTips(itemBase.ItemName, msg.items[i].num, msg.notice_type,
                 msg.items[i].rate, msg.items[i].fight_rate, lanuageId));
                _restGetExp += (long)msg.items[i].num;
                UpdateShowRestGetExpItemFightValueView();
                _lastRestGetExp = _restGetExp;
            }
            if (itemBase.ID == GameConst.ITEM_BIND_COPPER)
            {
                QuickTips.ShowMsg(_bagModel.GetExpTips(itemBase.ItemName, msg.items[i].num, msg.notice_type, msg.items[i].rate, msg.items[i].fight_rate, 500009));
            }
        }
    }
    #endregion
    #region 停止
    /// <summary>
    /// Ends a solo rest. It returns quietly while role data is not ready, when the state is not
    /// resting, or while a double rest is running, which the server ends on its own path. Otherwise
    /// it clears local effects and timers before asking the server to end.
    /// </summary>
    public void StopRest()
    {
        if (RoleControl.MainRole == null) 
            return;
        if (RoleControl.MainRole.RoleBaseData == null)
            return;
        if (RoleControl.MainRole.RoleBaseData.SyncData == null)
            return;
        int curRestState = RoleControl.MainRole.RoleBaseData.SyncData.rest_state;
        if (curRestState == (int)RestState.resting)
        {
            if (RoleControl.MainRole.IsDoubleResting)
            {
                return;
            }
            ClearState();
            MsgRequestEndRest();
        }
    }

    #endregion
    #region 打坐动作
    /// <summary>
    /// Starts the sitting animation and effect. Unless the mount has no riding sit pose (IsClose ==
    /// 1), it schedules an extra "yunqi" then "dazuo" sequence with an exp effect. That sequence
    /// first plays after _selfExtendBeginTime and then repeats every _selfExtendDeltaTime until the
    /// role moves or the state becomes leaveResting.
    /// </summary>
    private void SetDaZuoAnimation()
    {
        RoleSelf roleSelf = RoleControl.MainRole;
        Action selfExtendAciton = () =>
        {
            int restState = RoleControl.MainRole.RoleBaseData.SyncData.rest_state;
            if (roleSelf.IsMoving() || restState == (int)RestState.leaveResting)
            {
                TimerManager.UnRegist(_selfExtendActionTimerId);
                return;
            }
            roleSelf.ClearActionQueue();
            roleSelf.Add2CrossFadeQueue("Base Layer.yunqi", 1.0f, 0.1f);
            roleSelf.Add2CrossFadeQueue("Base Layer.dazuo", 1.0f, 0.1f);
            roleSelf.PlayActionQueue();
            roleSelf.CreateConfigEffect(roleSelf.DaZuoExpEffectId);

        };
        roleSelf.CrossFade("Base Layer.dazuo");
        roleSelf.CreateConfigEffect(roleSelf.DaZuoEffectId);

        bool autoExtend = true;
        int mountId = roleSelf.RoleBaseData.SyncData.mount_id;
        if (mountId != 0)
        {
            ConfigMount cfg = ConfigManager.GetConfig<ConfigMount>(mountId);
            if (cfg.IsClose == 1)//坐骑没有骑乘的打坐动作
            {
                autoExtend = false;
            }
        }
        if (autoExtend)
        {
            _selfBeforeExtendAcionTimerId = TimerManager.Regist(_selfExtendBeginTime, (id) =>
             {
                 TimerManager.UnRegist(id);
                 selfExtendAciton();
                 _selfExtendActionTimerId = TimerManager.Regist(_selfExtendDeltaTime, (idx) =>
                 {
                     selfExtendAciton();
                 }, int.MaxValue);
             }, 1);
        }
    }

    #endregion

    /// <summary>
    /// Sends the actual start request. A moving role cancels both pending timers instead. When the
    /// state is leaveResting, the role must walk first if the setting does not allow sitting in
    /// place, the map has a sit area, and the role stands outside it. In that case a transfer
    /// request goes out; otherwise a start request does.
    /// </summary>
    public void StartRest()
    {
        if (RoleControl.MainRole.IsMoving())
        {
            TimerManager.UnRegist(_autoRestTimerId);
            TimerManager.UnRegist(_beginTimerId);
            return;
        }
        int curRestState = RoleControl.MainRole.RoleBaseData.SyncData.rest_state;
        if (curRestState == (int)RestState.leaveResting)
        {
            if (!_settingModel.isRestImmediately && SceneControl.HasSitArea() && !SceneControl.IsInSitArea(RoleControl.MainRole.GetPos()))
            {
                MsgRequestRestTransfer();
            }
            else
            {
                MsgRequestStartRest();
            }
        }
    }

    /// <summary>
    /// Turning auto rest off clears the animation timers even where resting is not allowed. When
    /// the value really changes, the role sits or stands. After a switch to off, a one-shot timer
    /// switches it back on after _autoEnterRestingTime seconds.
    /// </summary>
    public void SetAutoRest(bool autoRest)
    {
        if (!autoRest)
        {
            ClearTimerId();
        }

        if (!CanRest())
        {
            return;
        }
        if (autoRest != this._isAutoRest)
        {

            this._isAutoRest = autoRest;
            if (autoRest)
            {
                StartRest();
            }
            else
            {
                StopRest();
            }

            TimerManager.UnRegist(_autoRestTimerId);
            if (!autoRest)
            {
                this._autoRestTimerId = TimerManager.Regist(_autoEnterRestingTime, (id) =>
                 {
                     this.SetAutoRest(true);
                 }, 1);

            }
        }
    }

    /// <summary>
    /// Local cleanup before ending a rest: effects, animation timers, and idle for a role that is
    /// not moving.
    /// </summary>
    private void ClearState()
    {
        ClearEffect();
        ClearTimerId();
        if (!RoleControl.MainRole.IsMoving())
        {
            RoleControl.MainRole.Change2Idle();
        }
    }

    private void ClearEffect()
    {
        if (RoleControl.MainRole != null)
        {
            RoleControl.MainRole.RemoveConfigEffect(RoleControl.MainRole.DaZuoEffectId);
            RoleControl.MainRole.RemoveConfigEffect(RoleControl.MainRole.DaZuoExpEffectId);
        }
    }

    private void ClearTimerId()
    {
        TimerManager.UnRegist(this._selfBeforeExtendAcionTimerId);
        TimerManager.UnRegist(this._selfAfterYunQiEnterDaZuoTimerId);
        TimerManager.UnRegist(this._selfExtendActionTimerId);
    }

    #region MSG
    /// <summary>
    /// The flag is set before sending, so a map-url event during the walk does not cancel the rest.
    /// </summary>
    public void MsgRequestRestTransfer()
    {
        _needWalkToDestRest = true;
        global::game_common.net_msg.MsgRequestRestTransfer msg = new global::game_common.net_msg.MsgRequestRestTransfer();
        NetManager.SendMsg(msg);
    }

    /// <summary>
    /// On the transfer reply, picks a walkable spot near the role, walks there along a path, and
    /// sends the start request only if the role arrives. The sit area's radius is read from
    /// SitArea[0][2].
    /// </summary>
    private void OnMsgResponseRestTransfer(Msg kmsg, BaseConnector connector)
    {
        _needWalkToDestRest = false;
        RoleSelf roleSelf = RoleControl.MainRole;
        if (roleSelf == null) return;
        Vector3 curPos = roleSelf.GetPos();
        ConfigMapconfig configMapconfig = SceneControl.CurScene._configMapConfig;
        if (configMapconfig != null)
        {
            List<List<float>> sitList = configMapconfig.SitArea;
            float radius = sitList[0][2];
            float off = UnityEngine.Random.Range(0.0f, radius);
            Vector3 destPos = this.GetRestDest();
            if (this._posList == null)
            {
                this._posList = new List<Vector3>();
            }
            ControlManager.Get<SceneControl>().GetPath(curPos, destPos, this._posList);
            roleSelf.MoveByWayPoints(this._posList, (uint id, MoveResult endType) =>
            {
                if (endType == MoveResult.isArrived)
                {
                    MsgRequestStartRest();
                }
                else
                {
                    Debug.LogError("MoveResult is break");
                }
            } );
            _posList.Clear();
        }
    }

    /// <summary>
    /// Tries a random offset in the range 0 to radius, applied equally to x and z (so the spot lies
    /// along the diagonal). Each unwalkable pick recurses with tryCount + 1. Picks are made at
    /// tryCount 0, 1 and 2; at 3 it gives up and returns the current position. A map without config
    /// also returns the current position.
    /// </summary>
    private Vector3 GetRestDest(int tryCount = 0)
    {
        RoleSelf roleSelf = RoleControl.MainRole;
        Vector3 curPos = roleSelf.GetPos();
        if (tryCount == 3)
        {
            return curPos;
        }
        ConfigMapconfig configMapconfig = SceneControl.CurScene._configMapConfig;
        if (configMapconfig != null)
        {
            List<List<float>> sitList = configMapconfig.SitArea;
            float radius = sitList[0][2];
            float off = UnityEngine.Random.Range(0.0f, radius);
            Vector3 destPos = new Vector3(curPos.x + off, curPos.y, curPos.z + off);
            if (SceneControl.IsWalkable(destPos.x, destPos.z))
            {
                return destPos;
            }
            else
            {
                tryCount++;
                return GetRestDest(tryCount);
            }
        }
        return curPos;
    }



    public void MsgRequestStartRest()
    {
        global::game_common.net_msg.MsgRequestStartRest msg = new global::game_common.net_msg.MsgRequestStartRest();
        NetManager.SendMsg(msg);
    }

    /// <summary>
    /// The stock exp from the server seeds the hourly display until the first drop replaces it.
    /// </summary>
    private void OnMsgResponseStartRest(Msg kmsg, BaseConnector connector)
    {
        global::game_common.net_msg.MsgResponseStartRest info = kmsg as global::game_common.net_msg.MsgResponseStartRest;
        uint stockExp = info.exp;
        _getExpRatioHourStr = _bagModel.ConvertCountToStringDesc(stockExp);
        CacheExpRatioPerHour = stockExp;
        UpdateShowRestGetExpItemFightValueView();
    }

    public void MsgRequestEndRest()
    {
        global::game_common.net_msg.MsgRequestEndRest msg = new global::game_common.net_msg.MsgRequestEndRest();
        NetManager.SendMsg(msg);
    }

    public void MsgRestAnswerQuestion(int questionId, int answerId)
    {
        global::game_common.net_msg.MsgRestAnswerQuestion DATA = new global::game_common.net_msg.MsgRestAnswerQuestion();
        DATA.index_id = questionId;
        DATA.answer_id = answerId;
        NetManager.SendMsg(DATA);
    }
    /// <summary>
    /// 获取双修答题情况
    /// </summary>
    public void MsgRequestRestAnswerInfo()
    {
        global::game_common.net_msg.MsgRequestRestAnswerInfo msg = new global::game_common.net_msg.MsgRequestRestAnswerInfo();
        NetManager.SendMsg(msg);
    }

    /// <summary>
    /// Copies the server's question state into the shared info object, closes the countdown timer
    /// window, and broadcasts the info. Only the AnswerQuestionStep state is taken into
    /// _doubleRestState; other server states leave it unchanged.
    /// </summary>
    private void OnMsgResponseRestAnswerInfo(Msg kmsg, BaseConnector connector)
    {
        global::game_common.net_msg.MsgResponseRestAnswerInfo info = kmsg as global::game_common.net_msg.MsgResponseRestAnswerInfo;
        _curDoubleRestQuestionInfo.state = info.state;
        _curDoubleRestQuestionInfo.curQuestionStartTime = info.start_time;
        _curDoubleRestQuestionInfo.curQuestionIndexId = info.index_id;
        _curDoubleRestQuestionInfo.curQuestionId = info.question_id;
        _curDoubleRestQuestionInfo.curRightNum = info.right_num;
        if (UIManager.Instance.GetWndIntance<WndPuzzleTimer>().IsVisible)
        {
            UIManager.Instance.HideWnd<WndPuzzleTimer>();
        }
        if (info.state == (int)DoubleRestState.AnswerQuestionStep)
        {
            _doubleRestState = DoubleRestState.AnswerQuestionStep;
        }
        EventManager.Send(EventEnum.OnDoubleRestQustionInfo, _curDoubleRestQuestionInfo);
    }

    /// <summary>
    /// Ends the question round. The partner's name is the last team member whose id is not the main
    /// role's. The right-answer count is shown multiplied by 10, so 3 becomes 30.
    /// </summary>
    private void OnMsgNoticeRestAnswerResultFinial(Msg kmsg, BaseConnector connector)
    {
        global::game_common.net_msg.MsgNoticeRestAnswerResultFinial info = kmsg as global::game_common.net_msg.MsgNoticeRestAnswerResultFinial;
        int minNum = info.right_num;
        string otherPlayerName = "";
        List<global::game_common.net_msg.TeamPlayer> memberInfos = _teamModel.selfTeamPlayerList;
        for (int i = 0; i < memberInfos.Count; i++)
        {
            uint targetId = memberInfos[i].playerid;
            if (targetId != RoleControl.MainRole._id)
            {
                otherPlayerName = memberInfos[i].name;
            }
        }
        _doubleRestState = DoubleRestState.FinishAnswerQuestionStep;
        if (UIManager.Instance.GetWndIntance<WndDoubleRestAnswer>().IsVisible)
        {
            UIManager.Instance.HideWnd<WndDoubleRestAnswer>();
        }

        UIManager.Instance.ShowWnd<WndNotEnoughCommonConfirm>().SetInfo(LanguageManager.GetWord(1000042), 
        LanguageManager.GetWord(500004, otherPlayerName, minNum*10), LanguageManager.GetWord(1000041), ()=>{
        
        },false);
    }

    private void OnMsgNoticeFirstRestAnswerResult(Msg kmsg, BaseConnector connector)
    {
        global::game_common.net_msg.MsgNoticeFirstRestAnswerResult info = kmsg as global::game_common.net_msg.MsgNoticeFirstRestAnswerResult;
        int questionId = info.index_id;
        EventManager.Send(EventEnum.OnFirstRestAnswerResult, null);
    }
    private void OnMsgNoticeRestAnswerResult(Msg kmsg, BaseConnector connector)
    {
        global::game_common.net_msg.MsgNoticeRestAnswerResult info = kmsg as global::game_common.net_msg.MsgNoticeRestAnswerResult;
        int questionId = info.index_id;
        int isRight = info.is_right;
        EventManager.Send(EventEnum.OnAnswerResult, info);
    }
    /// <summary>
    /// 请求双修
    /// </summary>
    public void MsgAskStartDoubleResult()
    {
        global::game_common.net_msg.MsgAskStartDoubleResult msg = new global::game_common.net_msg.MsgAskStartDoubleResult();
        NetManager.SendMsg(msg);
    }
    /// <summary>
    /// 请求结束双修
    /// </summary>
    public void MsgEndDoubleRest()
    {
        global::game_common.net_msg.MsgEndDoubleRest msg = new global::game_common.net_msg.MsgEndDoubleRest();
        NetManager.SendMsg(msg);
    }
    /// <summary>
    /// Asks the player to accept the partner's double-rest request. Confirming sends 1 and
    /// declining sends 0.
    /// </summary>
    private void OnMsgNoticeAskStartDoubleResult(Msg kmsg, BaseConnector connector)
    {
        UIManager.Instance.ShowWnd<WndCommonConfirm>().SetInfo(LanguageManager.GetWord(1000042), LanguageManager.GetWord(500002), () =>
        {
            MsgAgreeStartDoubleRest(1);
        }, () =>
        {
            MsgAgreeStartDoubleRest(0);
        }, 10, 0, ConfirmTickType.Sure);
    }
    /// <summary>
    /// 是否同意双修
    /// </summary>
    /// <param name="isAgree"></param>
    public void MsgAgreeStartDoubleRest(int isAgree)
    {
        global::game_common.net_msg.MsgAgreeStartDoubleRest msg = new global::game_common.net_msg.MsgAgreeStartDoubleRest();
        msg.is_agree = isAgree;
        NetManager.SendMsg(msg);
    }

    private void OnMsgNoticeNotAgreeStartDoubleRest(Msg kmsg, BaseConnector connector)
    {
        UIManager.Instance.ShowWnd<WndNotEnoughCommonConfirm>().SetInfo(LanguageManager.GetWord(1000042), LanguageManager.GetWord(500005), LanguageManager.GetWord(1000041), () =>
        {

        }, false);
    }

    /// <summary>
    /// The server has started a double rest. Its start time is written into the local sync data and
    /// the question info. Any solo rest is ended first, because StopRest returns early only after
    /// IsDoubleResting is set, which StartDoubleRest does next. The state becomes ReadyStep and the
    /// progress bar runs for the full duration.
    /// </summary>
    private void OnMsgNoticeStartDoubleResult(Msg kmsg, BaseConnector connector)
    {
        global::game_common.net_msg.MsgNoticeStartDoubleResult info = kmsg as global::game_common.net_msg.MsgNoticeStartDoubleResult;
        int startDoubleRestTime = info.start_time;
        RoleControl.MainRole.RoleBaseData.SyncData.double_rest_start_time = startDoubleRestTime;
        StopRest();
        _doubleRestState = DoubleRestState.ReadyStep;
        _curDoubleRestQuestionInfo.startDoubleRestTime = startDoubleRestTime;
        UIManager.Instance.GetWndIntance<WndTaskTeam>().HideTaskAndTeamPanel(false);
        if (!UIManager.Instance.GetWndIntance<WndPuzzleTimer>().IsVisible)
        {
            UIManager.Instance.ShowWnd<WndPuzzleTimer>();
        }
        StartDoubleRest(_doubleRestTotalTime);
    }

    /// <summary>
    /// A start time above 0 means a double rest is running. OnDoubleRestStateChange treats 0 as
    /// ended.
    /// </summary>
    public bool IsInDoubleResting()
    {
        int doubleRestStartTime = RoleControl.MainRole.RoleBaseData.SyncData.double_rest_start_time;
        return doubleRestStartTime > 0;
    }

    /// <summary>
    /// Restores a running double rest from the synced start time, with leftTime = total − (now −
    /// start). For example, with a total of 900, start at 1000 and now at 1100, leftTime is 800.
    /// The gap of 100 is below the 180 ready time, so the state is ReadyStep, the timer window
    /// opens, and the team panel is collapsed 2 s later. A gap of 300 gives AnswerQuestionStep.
    /// </summary>
    private void SetDoubleRestLoadingProgreddView(bool needShowReadyStepCountTimeWnd = false)
    {
        bool started = false;
        int restStartTime = RoleControl.MainRole.RoleBaseData.SyncData.double_rest_start_time;
        int nowTime = Util.GetServerTime();
        int totalTime = this._doubleRestTotalTime;
        int leftTime = totalTime - (Util.GetServerTime() - restStartTime);
        if (restStartTime > 0 && leftTime > 0)
        {
            started = StartDoubleRest(leftTime);
        }
        if (started)
        {
            if (needShowReadyStepCountTimeWnd)
            {
                _curDoubleRestQuestionInfo.startDoubleRestTime = restStartTime;
                int gapTime = nowTime - restStartTime;
                if (gapTime < _readyStepTime)
                {
                    _doubleRestState = DoubleRestState.ReadyStep;
                    UIManager.Instance.ShowWnd<WndPuzzleTimer>();
                    TimerManager.Regist(2f, (id) =>
                    {
                        TimerManager.UnRegist(id);
                        UIManager.Instance.GetWndIntance<WndTaskTeam>().HideTaskAndTeamPanel(false);
                    }, 1);
                }
                else
                {
                    if (gapTime < _doubleRestTotalTime)
                    {
                        _doubleRestState = DoubleRestState.AnswerQuestionStep;
                    }
                    else
                    {
                        _doubleRestState = DoubleRestState.FinishAnswerQuestionStep;
                    }
                }
            }
        }   
    }

    /// <summary>
    /// Puts both roles into the double-rest pose. It needs exactly two team members and the
    /// partner's role loaded in the scene; otherwise it logs an error and returns false. Both roles
    /// stop, face each other and play "chuangong", and a progress bar runs for leftTime seconds.
    /// When the bar ends, the callback clears the flags and animations on both roles.
    /// </summary>
    private bool StartDoubleRest(int leftTime)
    {
        bool result = false;
        int leftTimeTemp = leftTime;
        WndPrograss wnd = ViewManager.Get<WndPrograss>();
        uint playerId = 0;
        List<global::game_common.net_msg.TeamPlayer> memberInfos = _teamModel.selfTeamPlayerList;
        if (memberInfos == null || memberInfos.Count != 2)
        {
            Debug.LogError(LanguageManager.GetWord(1001866));
            return result;
        }
        else
        {
            for (int i = 0; i < memberInfos.Count; i++)
            {
                uint targetId = memberInfos[i].playerid;
                if (targetId != RoleControl.MainRole._id)
                {
                    playerId = memberInfos[i].playerid;
                }
            }
        }
        RoleControl roleControl = ControlManager.Get<RoleControl>();
        RolePlayerBase otherPlayer = roleControl.GetRole<RolePlayerBase>(playerId);

        if (otherPlayer == null)
        {
            Debug.LogError(LanguageManager.GetWord(1001867));
            return result;
        }
        else
        {
            otherPlayer.IsDoubleResting = true;
        }
        RoleControl.MainRole.IsDoubleResting = true;
        otherPlayer.StopMove();
        RoleControl.MainRole.StopMove();
        if (RoleControl.MainRole.transform != null)
        {
            RoleControl.MainRole.transform.LookAt(otherPlayer.GetPos());
        }
        if (otherPlayer.transform != null)
        {
            otherPlayer.transform.LookAt(RoleControl.MainRole.GetPos());
        }
        string otherAnim = "Base Layer.chuangong";
        List<int> selfActionIds = new List<int>() { 100029 };
        List<int> otherActionIds = new List<int>() { 100029, 100030 };
        // The two-id action list goes to the main role and the one-id list to the partner.
        RoleControl.MainRole.PlayTeacherAnim(otherAnim, otherActionIds);
        otherPlayer.PlayTeacherAnim(otherAnim, selfActionIds);
        wnd.ShowAt(LanguageManager.GetWord(1001868), delegate
        {
            if (otherPlayer != null)
            {
                otherPlayer.ExitTeacherAnim();
                otherPlayer.IsDoubleResting = false;
            }
            if (RoleControl.MainRole != null)
            {
                RoleControl.MainRole.ExitTeacherAnim();
                RoleControl.MainRole.IsDoubleResting = false;
            }
            if (wnd != null)
            {
                wnd.IsVisible = false;
            }
        }, leftTimeTemp, -14, -175);
        result = true;
        return result;
    }

    /// <summary>
    /// Field callback for double_rest_start_time. When it drops to 0 during an active phase, it
    /// releases the partner and the main role from the pose and hides the progress bar. Any drop to
    /// 0 marks the state End and closes the timer and answer windows. Non-zero values are ignored
    /// here.
    /// </summary>
    private void OnDoubleRestStateChange()
    {
        int doubleRestStartTime = RoleControl.MainRole.RoleBaseData.SyncData.double_rest_start_time;
        if (doubleRestStartTime == 0)
        {
            if (_doubleRestState != DoubleRestState.NotBegin && _doubleRestState != DoubleRestState.End)
            {
                WndPrograss wnd = ViewManager.Get<WndPrograss>();
                uint playerId = 0;
                List<global::game_common.net_msg.TeamPlayer> memberInfos = _teamModel.selfTeamPlayerList;
                for (int i = 0; i < memberInfos.Count; i++)
                {
                    uint targetId = memberInfos[i].playerid;
                    if (targetId != RoleControl.MainRole._id)
                    {
                        playerId = memberInfos[i].playerid;
                    }
                }
                RoleControl roleControl = ControlManager.Get<RoleControl>();
                RolePlayerBase otherPlayer = roleControl.GetRole<RolePlayerBase>(playerId);
                if (otherPlayer != null)
                {
                    otherPlayer.IsChuangong = false;
                    otherPlayer.ExitTeacherAnim();
                }
                RoleControl.MainRole.IsDoubleResting = false;
                RoleControl.MainRole.ExitTeacherAnim();
                wnd.IsVisible = false;
            }
            _doubleRestState = DoubleRestState.End;
            if (UIManager.Instance.GetWndIntance<WndPuzzleTimer>().IsVisible)
            {
                UIManager.Instance.HideWnd<WndPuzzleTimer>();
            }
            if (UIManager.Instance.GetWndIntance<WndDoubleRestAnswer>().IsVisible)
            {
                UIManager.Instance.HideWnd<WndDoubleRestAnswer>();
            }
        }
    }


    #endregion
    /// <summary>
    /// Cancels every pending split exp tip, then empties the list so the ids are not cancelled
    /// twice.
    /// </summary>
    private void ClearExpTipsTimerId()
    {
        for (int i = 0; i < _expTipsTimerIdList.Count; i++)
        {
            int id = _expTipsTimerIdList[i];
            TimerManager.UnRegist(id);
        }
        _expTipsTimerIdList.Clear();
    }

    /// <summary>
    /// Resets everything bound to the old role: timers, effects, rest, session counters and the
    /// popup. It also removes the field callback and the add-item listener that OnSelfPlayerCreated
    /// added, so the next role's creation registers them exactly once.
    /// </summary>
    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
        ClearEffect();
        ClearTimerId();
        StopRestImmediate();
        _initTeamModel = false;
        _needWalkToDestRest = false;
        _restGetExp = 0;
        _restGetFightValue = 0;
        _restGetItemCount = 0;
        _restStartTime = 0;
        _lastRestGetExp = 0;
        _getExpRatioHourStr = "0";
        ClearExpTipsTimerId();
        if (RoleControl.MainRole != null)
        {
            RoleControl.MainRole.RoleBaseData.SyncData.RemoveFieldUpdateCallBack("double_rest_start_time", OnDoubleRestStateChange);
        }

        EventManager.UnRegist(EventEnum.OnAddItemToDisplaySystem, OnAddItem);
        CacheExpRatioPerHour = 0;
        UIManager.Instance.HideWnd<WndPopNotice>();
    }
}
