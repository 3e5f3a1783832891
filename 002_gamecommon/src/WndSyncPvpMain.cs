/*
 * Drives the team screen for synchronized PvP: up to five teammate models in fixed slots, a
 * ready/cancel button, and ticking matchmaking texts. The team state lives in SyncPvpModel. The
 * window reacts to four of its events: a show request, match-state changes, team-list changes and
 * the total-match count. The hang points, models, invite buttons and name labels share one slot
 * index, so a teamer's index selects all four at once. Timers are tracked by id so they can be
 * unregistered, and hiding the window requests leaving the team unless a cancel was recorded or
 * the team is entering the map.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;
using System.Linq;

public class WndSyncPvpMain : WndBase
{
    private SyncPvpModel _model;

    private List<UIColoringModel> modelList = new List<UIColoringModel>();
    private List<GameObject> modelHangupPoints = new List<GameObject>();
    private List<Button> inviteBtnList = new List<Button>();
    private List<Text> nameList = new List<Text>();

    private SyncPvpInviteView inviteView;

    private GameObject content;
    private Button btn;
    private Button btn_invite;
    private Text txt_btn;
    private GameObject tips;
    private Text txt_tips;
    private Text txt_count;
    private Text txt_total;

    private WndCommonConfirm _wndCommonConfirm;
    private WndAlertActivity _wndAlertActivity;

    /// <summary>
    /// Id of the animated-dots timer from SetMatchTips; 0 means none has been registered.
    /// </summary>
    private int tipsTimerId = 0;
    private int tipsCount = 0;
    /// <summary>
    /// Set by ShowView from the event payload; OnShow refreshes models, button state and totals
    /// only when it is 0.
    /// </summary>
    private int type = 0;

    /// <summary>
    /// Seconds shown while the team waits in Ready; clearTipsTimer resets it to 0.
    /// </summary>
    private int waitTimeCount = 0;
    private int waitTimerId = 0;

    /// <summary>
    /// Countdown shown after a match is found; clearTipsTimer sets it to 5 before each countdown
    /// starts.
    /// </summary>
    private int timeCount = 0;
    private int timerId = 0;

    public override void Init()
    {
        base.Init();
        wndType = WndType.NoBg;
        _wndCommonConfirm = ViewManager.Get<WndCommonConfirm>();
        _wndAlertActivity = ViewManager.Get<WndAlertActivity>();
        // InitData must run before RegistEvent because every handler reads _model as soon as an
        // event fires.
        InitData();
        RegistEvent();
    }

    protected override void InitUI()
    {
        base.InitUI();

        modelHangupPoints.Add(UGUITools.Find(CachedGo, "Content/Team_1"));
        modelHangupPoints.Add(UGUITools.Find(CachedGo, "Content/Team_2"));
        modelHangupPoints.Add(UGUITools.Find(CachedGo, "Content/Team_3"));
        modelHangupPoints.Add(UGUITools.Find(CachedGo, "Content/Team_4"));
        modelHangupPoints.Add(UGUITools.Find(CachedGo, "Content/Team_5"));

        inviteBtnList.Add(GetComponent<Button>("Content/Invite_1"));
        inviteBtnList.Add(GetComponent<Button>("Content/Invite_2"));
        inviteBtnList.Add(GetComponent<Button>("Content/Invite_3"));
        inviteBtnList.Add(GetComponent<Button>("Content/Invite_4"));
        inviteBtnList.Add(GetComponent<Button>("Content/Invite_5"));

        nameList.Add(GetComponent<Text>("Content/Name_1"));
        nameList.Add(GetComponent<Text>("Content/Name_2"));
        nameList.Add(GetComponent<Text>("Content/Name_3"));
        nameList.Add(GetComponent<Text>("Content/Name_4"));
        nameList.Add(GetComponent<Text>("Content/Name_5"));
        // Labels start blank; CreateOneModel fills a name only for an occupied slot.
        for (int i = 0, count = nameList.Count; i < count; i++)
        {
            nameList[i].text = "";
        }

        inviteView = new SyncPvpInviteView(UGUITools.Find(CachedGo, "InviteSubView"));

        btn = GetComponent<Button>("Content/Button/Btn");
        UGUITools.AddMissingComponent<UIButton>(btn.gameObject);
        btn_invite = GetComponent<Button>("Content/Button/Btn_Invite");
        UGUITools.AddMissingComponent<UIButton>(btn_invite.gameObject);
        txt_btn = GetComponent<Text>("Content/Button/Btn/Text");

        txt_tips = GetComponent<Text>("Content/Tips/Text");
        txt_total = GetComponent<Text>("Content/Tips/TotalNum");
        content = GetGameObject("Content");
        tips = GetGameObject("Content/Tips");
        txt_count = GetComponent<Text>("Content/Count");

        //模型创建
        for (int i = 0; i < 5; i++)
        {
            // One model per hang point, indexed 0 to 4 to match the invite buttons and name
            // labels.
            UIColoringModel model = new UIColoringModel(modelHangupPoints[i]);
            modelList.Add(model);
        }

        // Listeners are attached once, after every button is looked up; UpdateView later replaces
        // only btn's listener.
        InitCompListener();
    }

    protected override void OnShow()
    {
        base.OnShow();
        // Suppresses the common confirm and activity alert windows while this screen is up; OnHide
        // re-enables them.
        _wndCommonConfirm.SetCanShow(false);
        _wndAlertActivity.SetCanShow(false);
        inviteView.isActive = false;
        // Reset on each showing, so a cancel flag from an earlier showing cannot suppress the
        // leave-team request in OnHide.
        _model.hasCancel = false;
        SetMatchTips(true);
        UIManager.Instance.HideWnd<WndChat>();
        // With type 0, every slot is rebuilt from the full player list and the match state and
        // totals are reapplied. UpdateModel drops team events while the window is hidden.
        if (type == 0)
        {
            UpdateModel(new object[] { SyncPvpModel.PlayerListOperateType.All, _model.playerDic2List });
            UpdateView(null);
            UpdateTotalMatchNum(null);
        }
    }

    protected override void OnHide()
    {
        base.OnHide();
        _wndCommonConfirm.SetCanShow(true);
        _wndAlertActivity.SetCanShow(true);
        // Disposes every slot model so no teammate models stay loaded while hidden.
        ClearAllModel();
        SetMatchTips(false);

        // Closing counts as leaving the team, except after a recorded cancel or while entering the
        // battle map, which is the state in which UpdateView hides this window.
        if (!_model.hasCancel && _model.pvpTeamState != SyncPvpModel.PVPTeamState.EnterMap)
        {
            _model.MsgRequestPVPLeaveTeam();
        }
    }

    private void SetMatchTips(bool start)
    {
        if (start)
        {
            tipsCount = 0;
            string[] dotArr = new string[] { "·", "··", "···" };
            Action<int> func = (int id) =>
            {
                // tipsCount % 3 cycles the suffix: ticks 0, 1, 2 and 3 show one, two, three, then
                // one dot again.
                txt_tips.text = LanguageManager.GetWord(1002079) + dotArr[tipsCount % 3];
                tipsCount++;
            };
            tipsTimerId = TimerManager.Regist(1f, func, int.MaxValue);
        }
        else
        {
            if (tipsTimerId != 0)
                TimerManager.UnRegist(tipsTimerId);
        }
    }

    private void InitData()
    {
        _model = ModelManager.Get<SyncPvpModel>();
    }

    private void RegistEvent()
    {
        EventManager.Regist(EventEnum.OnShowPvpMainView, ShowView);
        EventManager.Regist(EventEnum.OnUpdatePvpMatchState, UpdateView);
        EventManager.Regist(EventEnum.OnUpdatePvpTeamInfo, UpdateModel);
        EventManager.Regist(EventEnum.OnPVPTotalMatchNumUpdate, UpdateTotalMatchNum);
    }

    private void UnRegistEvent()
    {
        EventManager.UnRegist(EventEnum.OnShowPvpMainView, ShowView);
        EventManager.UnRegist(EventEnum.OnUpdatePvpMatchState, UpdateView);
        EventManager.UnRegist(EventEnum.OnUpdatePvpTeamInfo, UpdateModel);
        EventManager.UnRegist(EventEnum.OnPVPTotalMatchNumUpdate, UpdateTotalMatchNum);
    }

    /// <summary>
    /// Handler for OnShowPvpMainView; the payload must be a boxed int. It is stored before showing
    /// so OnShow can read it.
    /// </summary>
    private void ShowView(object obj)
    {
        type = (int)obj;
        UIManager.Instance.ShowWnd<WndSyncPvpMain>();
    }

    private void SetView(bool isVisible)
    {
        if (content.activeSelf != isVisible)
            content.SetActive(isVisible);
    }

    private void InitCompListener()
    {
        for (int i = 0, count = inviteBtnList.Count; i < count; i++)
        {
            // Every invite button toggles the same invite subview; which slot was clicked does not
            // matter.
            inviteBtnList[i].onClick.AddListener(OpenInviteView);
        }
        btn_invite.onClick.AddListener(ClickInvite);
        btn.onClick.AddListener(ClickReady);
        UGUITools.AddMissingComponent<UIButton>(GetComponent<Button>("Btn_Close").gameObject);
        UGUITools.AddMissingComponent<UIButton>(GetComponent<Button>("Btn_Chat").gameObject);
        GetComponent<Button>("Btn_Close").onClick.AddListener(ClickClose);
        GetComponent<Button>("Btn_Chat").onClick.AddListener(ClickChat);
    }

    /// <summary>
    /// Maps the team state onto the button, tips panel and countdown. In Wait, Ready and
    /// MatchFinish, a hidden or unbuilt window is first shown through ShowView(0). OnShow then
    /// calls this method again with the window visible, so the UI is updated on that second pass.
    /// </summary>
    private void UpdateView(object obj)
    {
        switch (_model.pvpTeamState)
        {
            default:
                break;
            case SyncPvpModel.PVPTeamState.Wait:
                if (!IsVisible || CachedGo == null)
                {
                    ShowView(0);
                    return;
                }
                tips.SetActive(false);
                clearTipsTimer();
                txt_btn.text = LanguageManager.GetWord(1002080);
                txt_count.gameObject.SetActive(false);
                // Only the leader may press the button; for others it is disabled, greyed and
                // stripped of listeners.
                if (_model.isTeamLeader)
                {
                    btn.enabled = true;
                    UGUITools.SetGray(btn.gameObject, false);
                    // Removing before adding keeps exactly one handler, since this branch runs on
                    // every Wait update.
                    btn.onClick.RemoveAllListeners();
                    btn.onClick.AddListener(ClickReady);
                }
                else
                {
                    btn.enabled = false;
                    UGUITools.SetGray(btn.gameObject, true);
                    btn.onClick.RemoveAllListeners();
                }
                break;
            case SyncPvpModel.PVPTeamState.Ready:
                if (!IsVisible || CachedGo == null)
                {
                    ShowView(0);
                    return;
                }
                tips.SetActive(true);
                txt_btn.text = LanguageManager.GetWord(1002081);
                txt_count.gameObject.SetActive(true);
                // Starts the elapsed-wait clock from zero; clearTipsTimer inside it first stops
                // any earlier clock.
                UpdateTipsWaitTime();
                if (_model.isTeamLeader)
                {
                    btn.enabled = true;
                    UGUITools.SetGray(btn.gameObject, false);
                    btn.onClick.RemoveAllListeners();
                    // In Ready the same button becomes the leader's cancel control.
                    btn.onClick.AddListener(ClickCancel);
                }
                else
                {
                    btn.enabled = false;
                    UGUITools.SetGray(btn.gameObject, true);
                    btn.onClick.RemoveAllListeners();
                }
                break;
            case SyncPvpModel.PVPTeamState.MatchFinish:
                if (!IsVisible || CachedGo == null)
                {
                    ShowView(0);
                    return;
                }
                tips.SetActive(false);
                txt_btn.text = LanguageManager.GetWord(1002081);
                btn.enabled = false;
                UGUITools.SetGray(btn.gameObject, true);
                btn.onClick.RemoveAllListeners();
                txt_count.gameObject.SetActive(true);
                // The countdown replaces the wait clock, and the button stays disabled for
                // everyone.
                UpdateTipsFiveSec();
                break;
            case SyncPvpModel.PVPTeamState.EnterMap:
                //匹配成功此处不更新或隐藏界面
                UIManager.Instance.HideWnd<WndSyncPvpMain>();
                tips.SetActive(false);
                txt_count.gameObject.SetActive(false);
                clearTipsTimer();
                break;
    }
    }

    private void UpdateTipsWaitTime()
    {
        clearTipsTimer();
        Action<int> func = (int id) =>
        {
            // waitTimeCount is 0 after clearTipsTimer, so the first tick shows the prefix with
            // zero minutes and seconds, and each later tick adds one second.
            txt_count.text = LanguageManager.GetWord(1002082) + Util.FormatTime(waitTimeCount, TimeFormatType.Min_Sec, "{0}:{1}");
            waitTimeCount++;
        };
        waitTimerId = TimerManager.Regist(1f, func, Int32.MaxValue);
    }

    private void UpdateTipsFiveSec()
    {
        clearTipsTimer();
        Action<int> func = (int id) =>
        {
            // timeCount starts at 5 (set by clearTipsTimer) and is also the repeat argument, so
            // the text counts down 5..., 4..., 3..., 2..., 1...
            txt_count.text = LanguageManager.GetWord(1002083) + timeCount + "...";
            timeCount--;
        };
        timerId = TimerManager.Regist(1f, func, timeCount);
    }

    /// <summary>
    /// Stops the wait clock and the countdown and restores their starting values of 0 elapsed and 5
    /// remaining, so either can restart. The animated-dots timer is left running.
    /// </summary>
    private void clearTipsTimer()
    {
        if (waitTimerId != 0)
        {
            TimerManager.UnRegist(waitTimerId);
            waitTimerId = 0;
        }
        if (timerId != 0)
        {
            TimerManager.UnRegist(timerId);
            timerId = 0;
        }
        txt_count.text = "";
        waitTimeCount = 0;
        timeCount = 5;
    }

    private void OpenInviteView()
    {
        // Only the leader may invite, and not while the team is Ready; each refusal shows a
        // configured tip instead.
        if (!_model.isTeamLeader)
        {
            string tips = ConfigManager.GetConfig<ConfigLanguage>(14071).Descript;
            QuickTips.ShowMsg(tips);
            return;
        }

        if (_model.pvpTeamState == SyncPvpModel.PVPTeamState.Ready)
        {
            string tips = ConfigManager.GetConfig<ConfigLanguage>(14074).Descript;
            QuickTips.ShowMsg(tips);
            return;
        }
        // Toggling lets the same slot button both open and close the subview.
        inviteView.isActive = !inviteView.isActive;
    }

    private void ClickInvite()
    {
        //向服务器请求发布招募队员
        _model.MsgRequestPVPPublish();
    }

    private void ClickReady()
    {
        //向服务器请求开始比赛
        _model.MsgRequestPVPReady();
    }

    private void ClickClose()
    {
        //向服务器请求离开队伍
        _model.MsgRequestPVPLeaveTeam();
    }

    private void ClickChat()
    {
        ViewManager.Get<WndChat>().IsVisible = !ViewManager.Get<WndChat>().IsVisible;
    }

    private void ClickCancel()
    {
        if (!_model.isTeamLeader)
        {
            string tips = ConfigManager.GetConfig<ConfigLanguage>(14076).Descript;
            QuickTips.ShowMsg(tips);
            return;
        }
        _model.MsgRequestPVPCancelReady();
    }

    private void ClearAllModel()
    {
        // All three lists are walked using modelList.Count, because InitUI builds them with
        // matching lengths.
        for (int i = 0, count = modelList.Count; i < count; i++)
        {
            modelList[i].Dispose();
            inviteBtnList[i].gameObject.SetActive(true);
            nameList[i].text = "";
        }
    }

    /// <summary>
    /// Frees only the slots named by each entry's index and shows their invite buttons again;
    /// indices are expected to be 0 to 4.
    /// </summary>
    private void ClearModel(List<PvPTeamerData> list)
    {
        for (int i = 0, count = list.Count; i < count; i++)
        {
            modelList[list[i].index].Dispose();
            inviteBtnList[list[i].index].gameObject.SetActive(true);
            nameList[list[i].index].text = "";
        }
    }

    private void CreateOneModel(PvPTeamerData data)
    {
        // A bad index is logged and skipped, so one malformed entry does not stop CreateAllModel
        // from building the rest.
        if (data.index < 0 || data.index >= modelList.Count)
        {
            Log.LogError(string.Format("PvPTeamerData数据有误(数组越界)：data.index = {0}", data.index));
            return;
        }
        int modelID = data.modelid;
        UIColoringModel model = modelList[data.index];
        // The slot's existing model is disposed first, so an Update for an occupied slot replaces
        // the model instead of stacking a second one.
        model.Dispose();

        ConfigCareerconfig careerConfigEntry = ConfigManager.GetConfig<ConfigCareerconfig>(modelID);
        int modelIdInCareer = careerConfigEntry.ModelId;

        PlayerFashionData modelData = PlayerFashionData.GetPlayerFashionDateInstance(data);
        model.ShowCompleteBody(modelData, 640, 480, new Vector3(0, -50, 0),
            true,
            1f,
            true, 180);

        inviteBtnList[data.index].gameObject.SetActive(false);
        nameList[data.index].text = data.name;
    }

    private void CreateAllModel(List<PvPTeamerData> playerList)
    {
        for (int i = 0, count = playerList.Count; i < count; i++)
        {
            CreateOneModel(playerList[i]);
        }
    }

    /// <summary>
    /// Payload is object[] { PlayerListOperateType, List&lt;PvPTeamerData&gt; }. All rebuilds every
    /// slot, Add and Update rebuild only the listed slots, and Del empties the listed slots.
    /// </summary>
    private void UpdateModel(object obj)
    {
        if (!IsVisible || CachedGo == null)
            return;
        var objs = (object[])obj;
        if (objs.Length < 2)
            return;
        SyncPvpModel.PlayerListOperateType type = (SyncPvpModel.PlayerListOperateType)objs[0];
        List<PvPTeamerData> playerList = (List<PvPTeamerData>)objs[1];

        switch (type)
        {
            default:
                break;
            case SyncPvpModel.PlayerListOperateType.All:
                ClearAllModel();
                CreateAllModel(playerList);
                break;
            case SyncPvpModel.PlayerListOperateType.Add:
            case SyncPvpModel.PlayerListOperateType.Update:
                CreateAllModel(playerList);
                break;
            case SyncPvpModel.PlayerListOperateType.Del:
                ClearModel(playerList);
                break;
        }
    }

    private void UpdateTotalMatchNum(object obj)
    {
        if (CachedGo == null)
            return;
        ConfigLanguage configLanguage = ConfigManager.GetConfig<ConfigLanguage>(14064);
        // totalMatch fills the {0} placeholder of the configured text.
        txt_total.text = string.Format(configLanguage.Descript, _model.totalMatch);
    }

    public override void Dispose()
    {
        // Unregistering stops model events from reaching this window after disposal.
        inviteView.OnDispose();
        modelHangupPoints.Clear();
        UnRegistEvent();
    }

    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
        // Only while visible, the model's confirm-cancel response handler is called directly with
        // null arguments on a role change.
        if (IsVisible)
            ModelManager.Get<SyncPvpModel>().MsgResponsePVPConfirmCancel(null, null);
    }
}
