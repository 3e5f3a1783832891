/*
 * Team window that shows one of two sub-views depending on team membership: _viewList index 0 is
 * the TeamView and index 1 is the NoTeamView. InitUI binds the tab buttons, the target-selection
 * view and both sub-views. OnShow registers team events, picks a sub-view and sends the opening
 * requests; OnHide hides the sub-views, unregisters, and resets the state to None. Assigning
 * curSubViewShowState runs UpdateViewState, which activates the matching sub-view, and event
 * handlers forward model updates to the sub-view that owns them. Show and CaptainShow can set a
 * target and start auto-matching before making the window visible.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 组队界面
/// </summary>
public class WndTeamPanel : WndBase
{
    /// <summary>
    /// 关闭窗口按钮
    /// </summary>
    private Button _closeBtn;
    /// <summary>
    /// 管理子界面
    /// </summary>
    private List<BaseTeamSubView> _viewList = new List<BaseTeamSubView>();

    /// <summary>
    /// 当前界面显示类型
    /// </summary>
    private TeamPanelSubViewState _curSubViewShowState = TeamPanelSubViewState.None;
    /// <summary>
    /// The setter refreshes the sub-views on every assignment, even an unchanged one; writing
    /// _curSubViewShowState directly skips that refresh.
    /// </summary>
    public TeamPanelSubViewState curSubViewShowState
    {
        get
        {
            return _curSubViewShowState;
        }
        set
        {
            _curSubViewShowState = value;
            UpdateViewState();
        }
    }

    /// <summary>
    /// 队伍模块数据
    /// </summary>
    private TeamModel _model;

    /// <summary>
    /// 选择的活动id
    /// </summary>
    private List<int> _selectIds;

    public TeamSelectTargetView teamSelectView;

    private List<GameObject> _tabBtnGoList = new List<GameObject>();
    private List<Toggle> _tabBtnList = new List<Toggle>();
    private List<Text> _tabTexList = new List<Text>();

    public override void Init()
    {
        base.Init();
        // The window is disposed with the scene and shown over a background.
        _disposeOnSceneDispose = true;
        wndType = WndType.NeedBg;
    }

    protected override void InitUI()
    {
        base.InitUI();
        InitView();
        InitEvent();
        InitData();
    }

    /// <summary>
    /// 注册监听事件
    /// </summary>
    private void RegistEvent()
    {
        EventManager.Regist(EventEnum.OnPersonTeamStateChange, UpdatePersonTeamState);//队伍状态更新
        EventManager.Regist(EventEnum.OnSelfTeamInfoUpdate, UpdateTeamInfo);//队伍成员信息更新
        EventManager.Regist(EventEnum.OnApplyListInfoUpdate, UpdateApplyList);//申请列表更新
        EventManager.Regist(EventEnum.OnTeamTargetInfoUpdate, UpdateTargetInfo);//队伍目标信息更新
        EventManager.Regist(EventEnum.OnWaitingTeamInfoUpdate, OnWaitTeamInfoUpdate);//队伍服务器返回等待队伍列表
        EventManager.Regist(EventEnum.OnTeamApplyListAdd, OnTeamApplyListAdd);
    }

    /// <summary>
    /// 取消注册事件
    /// </summary>
    private void UnRegistEvent()
    {
        EventManager.UnRegist(EventEnum.OnPersonTeamStateChange, UpdatePersonTeamState);
        EventManager.UnRegist(EventEnum.OnSelfTeamInfoUpdate, UpdateTeamInfo);
        EventManager.UnRegist(EventEnum.OnApplyListInfoUpdate, UpdateApplyList);
        EventManager.UnRegist(EventEnum.OnTeamTargetInfoUpdate, UpdateTargetInfo);
        EventManager.UnRegist(EventEnum.OnWaitingTeamInfoUpdate, OnWaitTeamInfoUpdate);
        EventManager.UnRegist(EventEnum.OnTeamApplyListAdd, OnTeamApplyListAdd);
    }

    private void InitView()
    {
        string[] tabBtnPathList = new string[]
        {
            "CommonTabBtns/btn1",
            "CommonTabBtns/btn2"
        };
         _tabBtnList.Clear();
        _tabBtnGoList.Clear();
        // Each click handler looks up its index at click time in _tabBtnGoList, so list order
        // fixes the index: btn1 is 0 and btn2 is 1.
        for(int i=0;i<tabBtnPathList.Length;i++)
        {
            Toggle tab = GetComponent<Toggle>(tabBtnPathList[i]);
            GameObject tabBtnGo = tab.gameObject;
            UIUtil.SetClickFunc(tabBtnGo, (go) =>
            {
                int index = _tabBtnGoList.IndexOf(go);
                OnTabBtnClickHandler(index);
            });
            _uiTab.AddTab(tabBtnGo);
            _tabBtnGoList.Add(tabBtnGo);
            _tabBtnList.Add(tab);
            Text txt = GetComponent<Text>(tabBtnPathList[i]+"/Text");
            _tabTexList.Add(txt);
            // Both tab labels start in the selected colours.
            txt.color = GlobalDefine.Selected_Color;
            var outline = txt.GetComponent<Outline>();
            outline.effectColor = GlobalDefine.Selected_Border_Color;
        }
      
        // The scroll child becomes gameObject and selectActivityView becomes realObject; the view
        // starts hidden.
        teamSelectView = new TeamSelectTargetView();
        teamSelectView.gameObject = GetGameObject("selectActivityView/scroll");
        teamSelectView.realObject = GetGameObject("selectActivityView");
        teamSelectView.isActive = false;

        _closeBtn = GetComponent<Button>("closeBtn");
        // Order matters, because the handlers cast _viewList[0] to TeamView and _viewList[1] to
        // NoTeamView.
        _viewList.Add(new TeamView(GetGameObject("teamView")));
        _viewList.Add(new NoTeamView(GetGameObject("noTeamView")));

        (_viewList[1] as NoTeamView).parentPanel = this;
        (_viewList[1] as NoTeamView).SetTeamSelectView(teamSelectView);
    }

    private void OnTabBtnClickHandler(int index)
    {
        // Lua hook result 1 cancels the switch. Result 2 switches and then calls the hook again
        // with the same index. Any other value just switches.
        int luaResult = _uiTab.CheckLuaFunc("OnTabBtnClickHandler", index.ToString());
        if (luaResult == 1)
        {
            return;
        }
        SetIndex(index);
        if (luaResult == 2)
        {
            luaResult = _uiTab.CheckLuaFunc("OnTabBtnClickHandler", index.ToString());
        }
    }

    private void SetIndex(int index)
    {
        // Only tab 1 acts: it opens the match lobby and hides this window.
        if(index == 1)
        {
            UIManager.Instance.ShowWnd<WndTeamMatchLobby>();
            UIManager.Instance.HideWnd<WndTeamPanel>();
        }
    }

    /// <summary>
    /// 添加组队活动可按划
    /// </summary>
    /// <param name="targetItem"></param>
    public void AddTargetEffect(BaseTeamTaskItem targetItem)
    {
        // Reuses the item's effect if it exists. Otherwise the effect is loaded under the item's
        // grid path, stored on the item once loaded, and scaled to 0.6 height.
        if (targetItem.effectGo != null)
        {
            targetItem.effectGo.SetActive(true);
        }
        else
        {
            AddEffect("sfx/prefabs/ui_renwuzhuizong", "selectActivityView/scroll/grid/"+ targetItem.Name, Vector2.zero, (go) =>
              {
                  targetItem.effectGo = go;
                  go.GetComponent<RectTransform>().localScale = new Vector3(1, 0.6f, 1);
              });
        }
    }

    /// <summary>
    /// 销毁
    /// </summary>
    public override void Dispose()
    {
        base.Dispose();
        _viewList.Clear();
    }

    /// <summary>
    /// 事件绑定
    /// </summary>
    private void InitEvent()
    {
        _closeBtn.onClick.AddListener(OnClickBtnClick);
    }

    /// <summary>
    /// 初始化数据
    /// </summary>
    private void InitData()
    {
        _model = ModelManager.Get<TeamModel>();
    }

    /// <summary>
    /// 窗口显示
    /// </summary>
    protected override void OnShow()
    {
        base.OnShow();
        // Events are registered only while the window is shown and removed in OnHide, so a hidden
        // window ignores team updates.
        RegistEvent();
        // The sub-view is chosen from the current model state before the opening requests go out.
        UpdatePersonTeamState(null);
        OpenPanelRequset();
    }

    /// <summary>
    /// 窗口隐藏
    /// </summary>
    protected override void OnHide()
    {
        base.OnHide();
        for (int i = 0; i < _viewList.Count; i++)
        {
            _viewList[i].OnHide();
        }
        UnRegistEvent();
        _curSubViewShowState = TeamPanelSubViewState.None;
    }

    /// <summary>
    /// 打开界面时的请求相关协议
    /// </summary>
    private void OpenPanelRequset()
    {
        // A captain in a team fetches the apply list, a player with no team fetches all teams, and
        // every player fetches matching info.
        if(_model.IsInTeam() && _model.IsCaptain)
        {
            _model.ReqApplyList();
        }
        if(_model.IsNotInTeam())
        {
            _model.ReqAllTeamList();
        }
        _model.ReqMatchingInfo();
    }

    /// <summary>
    /// 根据当前界面显示类型确定显示界面
    /// </summary>
    private void UpdateViewState()
    {
        switch (curSubViewShowState)
        {
            case TeamPanelSubViewState.NoTeam://没有队伍
                {
                    ShowHideSubViews(1);
                    break;
                }
            case TeamPanelSubViewState.InTeam://有队伍
                {
                    ShowHideSubViews(0);
                    break;
                }
            case TeamPanelSubViewState.Apply://申请列表
                {
                    // Apply shares the TeamView with InTeam.
                    ShowHideSubViews(0);
                    break;
                }
            default:
                {
                    // None leaves the sub-views as they are.
                    break;
                }
        }
    }

    private void ShowHideSubViews(int index)
    {
        for(int i = 0; i < _viewList.Count; i++)
        {
            if(i == index)
            {
                _viewList[i].isActive = true;
                // Only the chosen view gets OnShow; the others are just deactivated.
                _viewList[i].OnShow();
            }
            else
            {
                _viewList[i].isActive = false;
            }
        }
    }


    /// <summary>
    /// 关闭按钮点击
    /// </summary>
    private void OnClickBtnClick()
    {
        // In Apply state, when in a team or matching, closing switches to NoTeam instead of hiding
        // the window.
        if(_curSubViewShowState == TeamPanelSubViewState.Apply)
        {
            if(_model.IsInTeam() || _model.IsTeamMatching())
            {
                curSubViewShowState = TeamPanelSubViewState.NoTeam;
                return;
            }
        }
        UIManager.Instance.HideWnd<WndTeamPanel>();
    }

    /// <summary>
    /// 个人队伍状态更新
    /// </summary>
    /// <param name="data"></param>
    private void UpdatePersonTeamState(object data)
    {
        if (_model.IsNotInTeam())
        {
            UpdateNoTeamViews();
        }
        else if (_model.IsInTeam())
        {
            UpdateTeamView();
        }
    }

    /// <summary>
    /// 显示组队窗口
    /// </summary>
    /// <param name="activityid">默认组队目标</param>
    public void Show(int activityid = 0)
    {
        // _model is still null if Show runs before InitUI has called InitData.
        if (_model == null)
        {
            _model = ModelManager.Get<TeamModel>();
        }
        //如果当前正在匹配某目标 则取消匹配
        //不添加判断 重进组队目标都会取消匹配
        if (_model.IsTeamMatching())
        {
            // The local matching flag is cleared right after the cancel request, without waiting
            // for a reply.
            _model.ReqCanelTeamMatch();
            _model.teamTargetInfo.isMatching = false;
        }
        //传一个目标 设置目标
        if (activityid > 0)
        {
            // An unknown activity id returns before IsVisible is set, so the window is not shown.
            ConfigActivity activity = ConfigManager.GetConfig<ConfigActivity>(activityid);
            if (activity == null)
            {
                return;
            }
            // The target's minimum level comes from the activity config.
            _model.ReqSetTarget(activityid, activity.MinLevel);
            _model.ReqTeamAutoMatch();
            QuickTips.ShowMsg(LanguageManager.GetWord( 4058));//自动匹配中
        }
        IsVisible = true;
    }

    public void CaptainShow(int activityId = 0)
    {
        if (_model == null)
        {
            _model = ModelManager.Get<TeamModel>();
        }
        if (_model.IsTeamMatching())
        {
            // Already matching this same target: the window is just shown, with no new requests.
            if (_model.teamTargetInfo.targetId == activityId)
            {
                IsVisible = true;
                return;
            }
            _model.ReqCanelTeamMatch();
        }
        // Unlike Show, activityId 0 is also looked up; if no config exists for it, the window is
        // not shown.
        ConfigActivity activity = ConfigManager.GetConfig<ConfigActivity>(activityId);
        if (activity == null)
        {
            return;
        }
        _model.ReqSetTarget(activityId, activity.MinLevel);
        _model.ReqTeamAutoMatch();
        QuickTips.ShowMsg(LanguageManager.GetWord(4058));//自动匹配中
        IsVisible = true;
    }

    /// <summary>
    /// 更新队伍成员信息
    /// </summary>
    private void UpdateTeamInfo(object obj)
    {
        (_viewList[0] as TeamView).UpdateTeamInfo(obj);
        UpdateBtnMenu();
    }

    /// <summary>
    /// 更新队长菜单
    /// </summary>
    private void UpdateBtnMenu()
    {
    }

    /// <summary>
    /// 更新申请列表
    /// </summary>
    private void UpdateApplyList(object obj)
    {
        (_viewList[0] as TeamView).UpdateApplyList();
    }

    private void OnTeamApplyListAdd(object obj)
    {
        (_viewList[0] as TeamView).OnTeamListAdd();
    }

    public void OnWaitTeamInfoUpdate(object obj)
    {
        // Both sub-views receive the waiting-team update, whichever one is active.
        for(int i = 0; i < _viewList.Count; i++)
        {
            _viewList[i].OnWaitingTeamInfoUpdate();
        }
    }

    /// <summary>
    /// 队伍目标信息更新
    /// </summary>
    /// <param name="obj"></param>
    private void UpdateTargetInfo(object obj)
    {
        (_viewList[0] as TeamView).UpdateTargetInfo();
    }

    /// <summary>
    /// 没有队伍
    /// </summary>
    private void UpdateNoTeamViews()
    {
        // Apply and NoTeam are left as they are; any other state switches to NoTeam. In every case
        // the NoTeamView then refreshes its own state.
        if (_curSubViewShowState != TeamPanelSubViewState.NoTeam
            && _curSubViewShowState != TeamPanelSubViewState.Apply)
        {
            curSubViewShowState = TeamPanelSubViewState.NoTeam;
        }
        (_viewList[1] as NoTeamView).UpdateSelfState();
    }

    /// <summary>
    /// 有队伍
    /// </summary>
    private void UpdateTeamView()
    {
        // This always assigns, so every in-team update re-runs UpdateViewState and
        // TeamView.OnShow.
        curSubViewShowState = TeamPanelSubViewState.InTeam;
    }
}
