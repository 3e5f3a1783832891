/*
 * Main guild window: five toggle buttons switch between four content views and a welfare view that
 * also serves the activity type, while red dots on three buttons follow model events. Toggle index
 * i maps to GuildViewType value i + 1, and the type value indexes _viewList, so the order in which
 * InitView builds views and toggles must stay aligned with the enum. On opening it shows the join
 * list when the model reports no guild, otherwise the toggle remembered by Show. The self-guild
 * data event switches to the list or the first tab when membership and the current view disagree,
 * and OnHide resets the window to the info tab.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;

using game_common.net_msg;
using game_common;

public class WndGuild : WndBase
{
    private GuildListView _guildListView;
    private GuildInfoView _guildInfoView;
    private GuildMemberView _guildMemberView;
    private GuildStorageView _guildStorageView;
    private GuildWelfareView _guildWelfareView;

    private GameObject _toggleParent;
    private Image _titleImg;
    private List<string> _titleUrlList;

    private Button _closeBtn;
    private GuildModel _model;
    private List<NormalToggleView> _toggleList = new List<NormalToggleView>();
    private List<BaseGuildView> _viewList = new List<BaseGuildView>();
    private GuildViewType _type = GuildViewType.GuildInfo;
    private int _currentIndex;
    private Image _infoRedPoint;
    private Image _welfareRedPoint;
    private Image _activityRedPoint;

    /// <summary>
    /// The setter runs ShowViewByType even for an unchanged type, so reassigning the type refreshes
    /// the current view.
    /// </summary>
    public GuildViewType type
    {
        set
        {
            if (_type == value)
            {
                ShowViewByType();
            }
            else
            {
                _type = value;
                ShowViewByType();
            }
        }
    }

    private void SetCurrentToggle(bool value)
    {
        // None and GuildList have no toggle; any other value N maps to toggle N - 1.
        if (_type != GuildViewType.None &&
            _type != GuildViewType.GuildList)
        {
            _toggleList[(int) _type - 1].IsOn = value;
        }
    }

    public override void Init()
    {
        base.Init();
        _disposeOnSceneDispose = true;
        wndType = WndType.NeedBg;
        _model = ModelManager.Get<GuildModel>();
        // The arttitle bundle supplies the title sprites loaded in OnValueChange.
        DependentList.Add("ui/guideii");
        DependentList.Add("ui/arttitle");
    }

    protected override void InitUI()
    {
        base.InitUI();
        InitView();
    }

    private void InitView()
    {
        _guildListView = new GuildListView();
        _guildListView.gameObject = GetGameObject("guildJoinView");

        _guildInfoView = new GuildInfoView();
        _guildInfoView.gameObject = GetGameObject("guildInfoView");
        _guildMemberView = new GuildMemberView();
        _guildMemberView.gameObject = GetGameObject("guildMemberView");
        _guildStorageView = new GuildStorageView();
        _guildStorageView.gameObject = GetGameObject("guildStorageView");

        _guildWelfareView = new GuildWelfareView();
        _guildWelfareView.gameObject = GetGameObject("guildWarefareView");

        // This insertion order is the index used by ShowViewByType. Slot 4 is cast to
        // GuildWelfareView, and the other slots are matched to the integer type value.
        _viewList.Add(_guildListView);
        _viewList.Add(_guildInfoView);
        _viewList.Add(_guildMemberView);
        _viewList.Add(_guildStorageView);
        _viewList.Add(_guildWelfareView);

        _toggleParent = GetGameObject("buttons");
        _closeBtn = GetComponent<Button>("CommonCloseBtn");
        _closeBtn.RaycastEnabled();
        _closeBtn.onClick.AddListener(OnCloseBtnClickHandler);
        UIButton.Get(_closeBtn.gameObject);
        _infoRedPoint = GetComponent<Image>("buttons/btn1/redPoint");
        _welfareRedPoint = GetComponent<Image>("buttons/btn4/redPoint");
        _activityRedPoint = GetComponent<Image>("buttons/btn3/redPoint");

        _titleImg = GetComponent<Image>("CommonWnd/TitleImg");
        // One title sprite name per toggle, indexed like _toggleList.
        _titleUrlList = new List<string>() {
                "bangpai",
                "bangpai",
                "cangku",
                "huodong",
                "bangpai"
            };

        // The second button's red dot is hidden once here and is not updated by any handler in
        // this class.
        GetGameObject("buttons/btn2/redPoint").SetActive(false);

        InitToggles();
        RegiestEvent();
    }

    private void InitToggles()
    {
        // Five toggles, btn0 to btn4, are added to the tab group in order.
        for (int i = 0; i < 5; i++)
        {
            GameObject go = GetGameObject("buttons/btn" + i);
            go.RaycastEnabled("bg");
            NormalToggleView nt = new NormalToggleView(OnValueChange, go);
            nt.isActive = true;
            nt.SetColor(GlobalDefine.Normal_Color, GlobalDefine.Selected_Color, GlobalDefine.Normal_Border_Color, GlobalDefine.Selected_Border_Color);
            nt.IsOn = false;
            _toggleList.Add(nt);
            _uiTab.AddTab(nt);
        }
    }

    private void RegiestEvent()
    {
        EventManager.Regist(EventEnum.OnSelfGuildDataUpdate, OnSelfGuildDataChange);
        EventManager.Regist(EventEnum.OnGuildApplyListUpdate, OnNewApplyUpdate);
        EventManager.Regist(EventEnum.OnGuildBonusUpdate, OnGuildBonusUpdate);
        EventManager.Regist(EventEnum.OnGuildActivityRedPointChange, OnActivityChange);
        EventManager.Regist(EventEnum.OnGuildWelfareRedpoint, ListenGuildWelfareRedpoint);
    }

    protected override void OnShow()
    {
        base.OnShow();

        ReqBeforeOpenView();
        UpdateShowViewByGuildId();
        // Calling the handlers with null refreshes the three red dots from the current model state
        // without waiting for events.
        OnNewApplyUpdate(null);
        OnGuildBonusUpdate(null);
        OnActivityChange(null);
    }

    private void OnActivityChange(object obj)
    {
        _activityRedPoint.gameObject.SetActive(_model.HasActivityAlreadyStarted(GuildActivityType.Default));
    }

    protected override void OnHide()
    {
        base.OnHide();
        // The type value indexes the view list, and the range check skips values outside it.
        int index = (int) _type;
        if (index >= 0 && index < _viewList.Count)
        {
            _viewList[index].OnHide();
        }
        _currentIndex = 0;
        SetCurrentToggle(false);
        // Reset so the next opening defaults to the info tab unless Show sets another type.
        _type = GuildViewType.GuildInfo;
    }

    public void Show(int type)
    {
        // Show(3) stores type 3 and _currentIndex 2; when in a guild, UpdateShowViewByGuildId
        // later selects toggle 2, which sets the type back to 3. Values below 1 fall back to the
        // first toggle.
        _type = (GuildViewType) type;
        _currentIndex = type - 1;
        if (_currentIndex < 0)
        {
            _currentIndex = 0;
        }
        IsVisible = true;
    }

    public override void Dispose()
    {
        // These must mirror RegiestEvent one for one, or handlers stay registered after disposal.
        EventManager.UnRegist(EventEnum.OnSelfGuildDataUpdate, OnSelfGuildDataChange);
        EventManager.UnRegist(EventEnum.OnGuildApplyListUpdate, OnNewApplyUpdate);
        EventManager.UnRegist(EventEnum.OnGuildBonusUpdate, OnGuildBonusUpdate);
        EventManager.UnRegist(EventEnum.OnGuildActivityRedPointChange, OnActivityChange);
        EventManager.UnRegist(EventEnum.OnGuildWelfareRedpoint, ListenGuildWelfareRedpoint);
        foreach (var item in _viewList)
        {
            if (item != null)
            {
                item.OnDispose();
            }
        }
        _type = GuildViewType.GuildInfo;
        _viewList.Clear();
        _toggleList.Clear();
        base.Dispose();
    }

    private void OnNewApplyUpdate(object obj)
    {
        if (_infoRedPoint)
        {
            // The dot shows only for guild managers with at least one pending application.
            _infoRedPoint.gameObject.SetActive(_model.IsGuildManager && _model.guildApplyDataList != null && _model.guildApplyDataList.Count > 0);
        }
    }

    private void OnGuildBonusUpdate(object obj)
    {
        ListenGuildWelfareRedpoint(null);
    }

    private void ListenGuildWelfareRedpoint(object obj)
    {
        if (_welfareRedPoint)
        {
            // Shown when the player has guild data and the salary helper reports a task that can
            // be claimed.
            _welfareRedPoint.SetActive(_model.selfGuildData != null && _model.SalaryHelper.HasGettableTask());
        }
    }

    private void ReqBeforeOpenView()
    {
        if (_model.IsInGuildByGuildId())
        {
            _model.ReqGetGuildData();
        }
    }

    private void OnSelfGuildDataChange(object obj)
    {
        // Losing membership switches to the join list. While in a guild with no tab or the list
        // showing, the first toggle is selected.
        if (!_model.IsInGuildByData())
        {
            type = GuildViewType.GuildList;
        }
        else
        {
            if (_type == GuildViewType.GuildList || _type == GuildViewType.None)
            {
                if (_toggleList.Count > 0)
                {
                    OnValueChange(_toggleList[0]);
                }
            }

            // Only members send these follow-up requests for salary tasks, manor sign-up, elite
            // team leaders and boss state.
            _model.ReqGuildSalaryTask();
            ModelManager.Get<GuildManorMsg>().ReqIsSignGuildManor();
            ModelManager.Get<GuildEliteBattleModel>().RequestEliteTeamLeaderList(0);
            ModelManager.Get<GuildBossModel>().RequestBossState();
        }
    }


    private void OnCloseBtnClickHandler()
    {
        // On the join list while already in a guild, close returns to the member tab instead of
        // hiding the window.
        if (_model.IsInGuildByData() && _type == GuildViewType.GuildList)
        {
            type = GuildViewType.GuildMember;
            // The type was just set, so (int)_type - 1 is the member toggle.
            _toggleList[(int) _type - 1].IsOn = true;
        }
        else
        {
            UIManager.Instance.HideWnd<WndGuild>();
        }
    }
    private void UpdateShowViewByGuildId()
    {
        if (!_model.IsInGuildByGuildId())
        {
            type = GuildViewType.GuildList;
        }
        else
        {
            OnValueChange(_toggleList[_currentIndex]);
        }
    }

    private void OnValueChange(NormalToggleView toggle)
    {
        // The old toggle is cleared before the type changes and the new one is checked after,
        // because SetCurrentToggle reads _type.
        SetCurrentToggle(false);
        int index = _toggleList.IndexOf(toggle);
        // Toggle index 0 gives type 1, and index 4 gives type 5.
        type = (GuildViewType) (index + 1);
        SetCurrentToggle(true);
        //设置titleImg
        Sprite sprite = ResourceManager.GetAsset("ui/arttitle", _titleUrlList[index]) as Sprite;
        _titleImg.sprite = sprite;
    }

    private void ShowViewByType()
    {

        if (_toggleParent == null)
        {
            return;
        }
        // The Lua hook decides the path. A result of 1 skips all view switching here, 2 runs it
        // and then calls ShowViewByType_1, and any other value runs it alone.
        int success = _uiTab.CheckLuaFunc("ShowViewByType_0", _type.ToString());
        if (success == 1)
        {
            return;
        }
        if (_type == GuildViewType.GuildList)
        {
            _currentIndex = 0;
            // The join list hides the tab bar and unchecks every toggle.
            for (int i = 0; i < _toggleList.Count; i++)
            {
                _toggleList[i].IsOn = false;
            }
            
        }
        else
        {
            _currentIndex = (int) _type - 1;
        }
        _toggleParent.gameObject.SetActive(_type != GuildViewType.GuildList);
        if (_type == GuildViewType.GuildActivity ||
            _type == GuildViewType.GuildWelfare)
        {
            // Activity and welfare share the view in slot 4, and SetViewType switches it between
            // the two.
            _viewList[4].isActive = true;
            (_viewList[4] as GuildWelfareView).SetViewType(_type);
            _viewList[4].OnShow();
        }
        else
        {
            if (_viewList[4].isActive)
            {
                _viewList[4].isActive = false;
                _viewList[4].OnHide();
            }
        }
        // The loop stops before slot 4, which was handled above. The slot equal to the type value
        // is shown, and shown again if already active; other active slots are hidden.
        for (int i = 0; i < _viewList.Count - 1; i++)
        {
            if (i != (int) _type)
            {
                if (_viewList[i].isActive)
                {
                    _viewList[i].isActive = false;
                    _viewList[i].OnHide();
                }
            }
            else
            {
                _viewList[i].isActive = true;
                _viewList[i].OnShow();
            }
        }
        if (success == 2)
        {
            _uiTab.CheckLuaFunc("ShowViewByType_1");
        }
    }
}
