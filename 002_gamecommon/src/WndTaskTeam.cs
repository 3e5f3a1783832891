/*
 * Drives the main-screen side panel that switches between task tracking, team members, a world
 * boss panel and a cross-server boss panel, and slides in or out of view. Two separate states
 * steer it. _curTaskTeamState picks which content is active: the scene decides between task and
 * the boss panels, and the tabs or team matching select team. _curTaskTeamDisplayState records
 * whether the panel is slid in, and SetTweenPosition moves the panel, moves the arrow button and
 * broadcasts the new state. Control listeners are added once in InitUI, while EventManager
 * handlers are registered in OnShow and removed in OnHide, so team and scene updates reach the
 * panel only while it is shown.
 */
using UnityEngine;
using BRIBETEC.UI;
using BRIBETEC.Base.Utils;
using DG.Tweening;
using UnityEngine.UI;
using BRIBETEC;

/// <summary>
/// 主界面 - 任务队伍界面
/// </summary>
public class WndTaskTeam : WndBase
{
    /// <summary>
    /// CustomGraphicRaycaster added to the root; with ignoreReversedGraphics off, graphics facing
    /// away still receive clicks.
    /// </summary>
    private GraphicRaycaster _graphicRaycaster;

    /// <summary>
    /// Whether the panel is slid in (Display) or out (Hide).
    /// </summary>
    private TaskTeamDisplayState _curTaskTeamDisplayState;
    /// <summary>
    /// Which content is active: Task, Team, WorldBoss or InterServiceBoss.
    /// </summary>
    private TaskTeamState _curTaskTeamState;
    /// <summary> 箭头按钮 </summary>
    private Button _controlBtn;
    private Image _ctrBtnIcon;
    private RectTransform _controlBtnRT;
    /// <summary> 任务开关 </summary>
    private Toggle _taskToggle;
    /// <summary> 队伍开关 </summary>
    private Toggle _teamToggle;
    /// <summary> 背景,当在队伍界面的时候使用 </summary>
    private Image _background;

    /// <summary>
    /// Wraps _taskIcon so the task tab icon can be swapped between the task and boss sprites;
    /// disposed in Dispose.
    /// </summary>
    private IconHelper _imgTask;

    private Image _taskIcon;
    private Image _teamIcon;
    private Text _taskText;
    private Text _teamText;

    /// <summary> 主界面---箭头按钮上的红点 </summary>
    private Image _redPointInBtn;
    /// <summary> 队伍开关上的红点 </summary>
    private Image _redPointInTeam;

    private Image _formationImg;

    private TeamModel _teamModel;
    /// <summary> 跟随任务显示面板 </summary>
    private FollowTaskPanel _followTaskPanel;
    /// <summary> 团队跟随显示面板 </summary>
    private TeamMainUIMembersView _teamMainUiMembersView;
    /// <summary>世界boss主界面面板</summary>
    private WorldBossMainUIPanel _worldBossPanel;
    private InterServiceBossMainUIPanel _interServiceBossPanel;

    /// <summary>
    /// Slid-in and slid-out positions, both captured in InitView.
    /// </summary>
    private Vector3 _oriShowPos;
    private Vector3 _oriHidePos;


    /// <summary>
    /// Previous value of the "not in a team, or in a matching team" check; starting true means the
    /// team tab is not forced on by the first call.
    /// </summary>
    private bool _lastState = true;

    /// <summary>
    /// The arrow button's anchored positions; hiding moves it 50 units right, from x 137 to 187,
    /// with y unchanged.
    /// </summary>
    private Vector2 _controlBtnShowPos = new Vector2(137f, 155f);
    private Vector2 _controlBtnHidePos = new Vector2(187f, 155f);
    private WorldBossModel _worldBossModel;
    private InterServiceBossModel _interServiceBossModel;
    #region override method

    public TaskTeamDisplayState TaskTeamDisplayState
        {
        get { return _curTaskTeamDisplayState; }
    }

    /// <summary>
    /// Defaults to Display, so the panel starts slid in.
    /// </summary>
    public override void Init()
    {
        _uiLayerConfig = UIConfig.UILayer.mainui;
        _curTaskTeamDisplayState = TaskTeamDisplayState.Display;

        wndType = WndType.NoBg;
        DependentList.Add("ui/task");
        _worldBossModel = ModelManager.Get<WorldBossModel>();
        _interServiceBossModel = ModelManager.Get<InterServiceBossModel>();
    }

    /// <summary>
    /// The content state comes from the scene first: world boss, then cross-server boss, otherwise
    /// task. InitView has to run before InitEvent and UpdateTeamTaskState, because both use the
    /// controls and panels it creates.
    /// </summary>
    protected override void InitUI()
    {
        base.InitUI();

        if (_worldBossModel.IsInWorldBossBattleScene())
        {
            _curTaskTeamState = TaskTeamState.WorldBoss;
        }
        else if (_interServiceBossModel.IsInInterServiceBossBattleScene())
        {
            _curTaskTeamState = TaskTeamState.InterServiceBoss;
        }
        else
        {
            _curTaskTeamState = TaskTeamState.Task;
        }
        
        _teamModel = ModelManager.Get<TeamModel>();
        InitView();
        InitEvent();

        UpdateTeamTaskState();
        UpdatePersonTeamState(null);
        UpdateTeamInfo(null);

        EventManager.Send(EventEnum.OnSetTeamFormationRedPointState);
    }

    #endregion

    #region define logic method

    private void InitView()
    {
        _graphicRaycaster = UGUITools.AddMissingComponent<CustomGraphicRaycaster>(CachedGo);
        _graphicRaycaster.ignoreReversedGraphics = false;
        _controlBtn = GetComponent<Button>("controlBtn");
        _controlBtnRT = GetGameObject("controlBtn").GetComponent<RectTransform>();
        _ctrBtnIcon = GetComponent<Image>("controlBtn/icon");
        _taskToggle = GetComponent<Toggle>("toggleGroup/task");
        _teamToggle = GetComponent<Toggle>("toggleGroup/team");
        _background = GetComponent<Image>("taskMainBg");
        _taskIcon = GetComponent<Image>("toggleGroup/task/tubiao");
        _teamIcon = GetComponent<Image>("toggleGroup/team/tubiao");
        _imgTask = new IconHelper(_taskIcon);
        _redPointInBtn = GetComponent<Image>("controlBtn/redPoint");
        _redPointInTeam = GetComponent<Image>("toggleGroup/team/redPoint");
        _formationImg = GetComponent<Image>("toggleGroup/team/formationImg");
        _formationImg.transform.gameObject.SetActive(false);
        _teamMainUiMembersView = new TeamMainUIMembersView(_background, GetGameObject("TeamMainUIMembersView"));
        _followTaskPanel = new FollowTaskPanel(GetGameObject("TaskPanel"));
        _worldBossPanel = new WorldBossMainUIPanel(GetGameObject("WorldBossPanel"));
        _interServiceBossPanel = new InterServiceBossMainUIPanel(GetGameObject("InterServiceBossPanel"));
        _taskText = GetComponent<Text>("taskText");
        _teamText = GetComponent<Text>("teamText");

        // 下面将这两个字体颜色写死,原本考虑从美术字体上加载,但工作量大
        _taskText.color = new Color32(0x91, 0x4d, 0x46, 0xff);
        _teamText.color = new Color32(0xef, 0xe0, 0xcd, 0xff);

        // The slid-out position is the prefab position moved 320 units left; a show x of 0 gives a
        // hide x of -320.
        _oriShowPos = CachedTramsform.localPosition;
        _oriHidePos = CachedTramsform.localPosition - new Vector3(320, 0, 0);
    }

    /// <summary>
    /// These listeners stay for the window's life, unlike the EventManager handlers that are
    /// re-registered on every show.
    /// </summary>
    private void InitEvent()
    {
        _controlBtn.onClick.AddListener(ControlBtnClickHandler);
        _taskToggle.onValueChanged.AddListener(TaskToggleClickHandler);
        _teamToggle.onValueChanged.AddListener(TeamToggleClickHandler);
    }

    /// <summary>
    /// Called from OnShow and paired with UnRegistEvent in OnHide.
    /// </summary>
    private void RegistEvent()
    {
        EventManager.Regist(EventEnum.OnPersonTeamStateChange, UpdatePersonTeamState);
        EventManager.Regist(EventEnum.OnSelfTeamInfoUpdate, UpdateTeamInfo);
        EventManager.Regist(EventEnum.OnTeamApplyListAdd, UpdateTeamRedPoint);
        EventManager.Regist(EventEnum.OnTaskModelInited, InitTaskFollowPanel);
        EventManager.Regist(EventEnum.onSceneLoaded, ListenSceneChange);
        EventManager.Regist(EventEnum.OnTeamTargetInfoUpdate, UpdateMatchState);
    }

    private void UnRegistEvent()
    {
        EventManager.UnRegist(EventEnum.OnPersonTeamStateChange, UpdatePersonTeamState);
        EventManager.UnRegist(EventEnum.OnSelfTeamInfoUpdate, UpdateTeamInfo);
        EventManager.UnRegist(EventEnum.OnTeamApplyListAdd, UpdateTeamRedPoint);
        EventManager.UnRegist(EventEnum.OnTaskModelInited, InitTaskFollowPanel);
        EventManager.UnRegist(EventEnum.onSceneLoaded, ListenSceneChange);
        EventManager.UnRegist(EventEnum.OnTeamTargetInfoUpdate, UpdateMatchState);
    }

    /// <summary>
    /// state is true when the player has no team, or has one that is matching. The team tab is
    /// forced on only when state turns from false to true while team content isn't already active.
    /// That fires TeamToggleClickHandler, which switches the content to the team view. Separately,
    /// matching while the panel is slid out slides it back in and switches any task or boss content
    /// to team.
    /// </summary>
    private void UpdatePersonTeamState(object obj)
    {
        if (_teamModel != null)
        {
            bool state = _teamModel.IsNotInTeam() || (_teamModel.IsInTeam() && _teamModel.IsTeamMatching());
            if (state && state != _lastState && _curTaskTeamState != TaskTeamState.Team)
            {
                _teamToggle.isOn = true;
            }
            _lastState = state;
        }
        if (_teamMainUiMembersView != null)
            _teamMainUiMembersView.UpdatePersonTeamState();



        // 当队伍执行匹配时,队伍界面会显示出来.同时,如果该队伍为队长队伍,左侧默认会显示成队长队伍界面
        if (_teamModel != null && _teamModel.IsTeamMatching() && _curTaskTeamDisplayState == TaskTeamDisplayState.Hide)
        {
            SetTweenPosition(TaskTeamDisplayState.Display);

            if (_curTaskTeamState == TaskTeamState.Task || _curTaskTeamState == TaskTeamState.WorldBoss || _curTaskTeamState == TaskTeamState.InterServiceBoss)
            {
                _curTaskTeamState = TaskTeamState.Team;
                UpdateTeamTaskState();
            }
        }
    }

    private void UpdateMatchState(object obj)
    {
        if (_teamMainUiMembersView != null)
            _teamMainUiMembersView.UpdatePersonTeamState();
    }

    /// <summary>
    /// Passes the event payload straight to the members view.
    /// </summary>
    private void UpdateTeamInfo(object obj)
    {
        if (_teamMainUiMembersView != null)
            _teamMainUiMembersView.UpdateTeamMembersInfo(obj);
    }



    /// <summary>
    /// 对界面此模块进行异步加载,由于玩家与NPC仅通过Task.accept消息可得到该数据,考虑到游戏加载是否会过慢,
    /// 目前暂定TaskModel数据加载完毕后,通知该界面进行更新.
    /// </summary>
    private void InitTaskFollowPanel(object data)
    {
        // Does nothing until the window is loaded. It builds the task panel if it is missing,
        // otherwise it refreshes the existing one.
        if (CachedGo != null)
        {
            if (_followTaskPanel == null)
            {
                _followTaskPanel = new FollowTaskPanel(GetGameObject("TaskPanel"));
            }
            else
            {
                _followTaskPanel.ReLoginUpdateView();
            }
        }
    }

    /// <summary>
    /// While the panel is slid in, the content is re-derived from the new scene, unless it is team
    /// content, which survives scene changes. A marriage scene slides the panel out. A normal scene
    /// only sets the flag to Display without moving the panel; OnShow applies it later.
    /// </summary>
    private void ListenSceneChange(object obj)
    {
        if (_curTaskTeamDisplayState == TaskTeamDisplayState.Display)
        {
            if (_curTaskTeamState != TaskTeamState.Team)
            {
                if (_worldBossModel.IsInWorldBossBattleScene())
                {
                    _curTaskTeamState = TaskTeamState.WorldBoss;
                }
                else if (_interServiceBossModel.IsInInterServiceBossBattleScene())
                {
                    _curTaskTeamState = TaskTeamState.InterServiceBoss;
                }
                else
                {
                    _curTaskTeamState = TaskTeamState.Task;
                }
            }
            UpdateTeamTaskState();
            UpdateIconDisplay();
        }


        if (SceneControl.IsInMarryScene)
        {
            HideTaskAndTeamPanel();
        }

        if (SceneControl.IsInNormalScene)
        {
            _curTaskTeamDisplayState = TaskTeamDisplayState.Display;
        }
    }

    /// <summary>
    /// Order matters: a normal scene first forces Display, then master budo and marriage scenes
    /// hide the panel anyway. Only master budo also hides the arrow button. Otherwise the stored
    /// display state is applied.
    /// </summary>
    void CheckTaskAndTeamPanelShouldShow()
    {
        if (SceneControl.IsInNormalScene)
        {
            _curTaskTeamDisplayState = TaskTeamDisplayState.Display;
        }

        if (SceneControl.IsInMasterBudoMatchScene || SceneControl.IsInMarryScene)
        {
            HideTaskAndTeamPanel(SceneControl.IsInMasterBudoMatchScene);
            return;
        }
        if (_curTaskTeamDisplayState == TaskTeamDisplayState.Hide)
        {
            HideTaskAndTeamPanel();
            return;
        }
        if (_curTaskTeamDisplayState == TaskTeamDisplayState.Display)
        {
            OpenTaskAndTeamPanel();
            return;
        }
    }

    /// <summary>
    /// Handlers are registered before the layout is applied, so scene and team events after this
    /// point are caught.
    /// </summary>
    protected override void OnShow()
    {
        base.OnShow();
        RegistEvent();

        CheckTaskAndTeamPanelShouldShow();
        SetToggle();
    }

    /// <summary>
    /// The state is set before the CachedGo check, so a request made before loading still takes
    /// effect when OnShow runs CheckTaskAndTeamPanelShouldShow.
    /// </summary>
    public void OpenTaskAndTeamPanel()
    {
        _curTaskTeamDisplayState = TaskTeamDisplayState.Display;
        if (CachedGo == null)
            return;
        if (_controlBtn)
            _controlBtn.SetActive(true);
        SetTweenPosition(TaskTeamDisplayState.Display);
        UpdateControlBtnRedPoint();

        SetToggle();
    }

    /// <summary>
    /// Like OpenTaskAndTeamPanel, it records Hide even if the window isn't loaded yet.
    /// </summary>
    public void HideTaskAndTeamPanel(bool shouldHideControlButton = false)
        {
        _curTaskTeamDisplayState = TaskTeamDisplayState.Hide;
        if (CachedGo == null)
        {
            return;
        }
        if (_controlBtn)
            _controlBtn.SetActive(!shouldHideControlButton);//隐藏箭头
        SetTweenPosition(TaskTeamDisplayState.Hide);
        UpdateControlBtnRedPoint();
    }

    /// <summary>
    /// Unity's Toggle raises onValueChanged only when the value actually changes, so reapplying the
    /// current selection here does not reopen WndTask or WndTeamPanel.
    /// </summary>
    private void SetToggle()
    {
        if (_teamToggle == null || _taskToggle == null)
        {
            return;
        }

        if (_curTaskTeamState == TaskTeamState.Team)
        {
            _teamToggle.isOn = true;
            _taskToggle.isOn = false;
        }
        else
        {
            _teamToggle.isOn = false;
            _taskToggle.isOn = true;
        }
    }

    #endregion

    #region button event

    /// <summary>
    /// Flips between slid in and slid out. SetTweenPosition updates the state before the red point
    /// is recalculated.
    /// </summary>
    private void ControlBtnClickHandler()
    {
        TaskTeamDisplayState displayState = (_curTaskTeamDisplayState == TaskTeamDisplayState.Hide ? TaskTeamDisplayState.Display : TaskTeamDisplayState.Hide);
        SetTweenPosition(displayState);
        UpdateControlBtnRedPoint();

        SetToggle();
    }

    /// <summary>
    /// Clicking the task tab while task content is active opens the full WndTask window. Coming
    /// from the team view, it picks task or boss content from the scene. The selected tab's label
    /// takes the first color and the other tab's label the second, the same pair InitView uses.
    /// </summary>
    private void TaskToggleClickHandler(bool isSelf)
    {
        if (!isSelf) return;

        if (_curTaskTeamState == TaskTeamState.Task)
        {
            UIManager.Instance.ShowWnd<WndTask>();
        }
        else
        {
            if (_worldBossModel.IsInWorldBossBattleScene())
            {
                _curTaskTeamState = TaskTeamState.WorldBoss;
            }
            else if (_interServiceBossModel.IsInInterServiceBossBattleScene())
            {
                _curTaskTeamState = TaskTeamState.InterServiceBoss;
            }
            else
            {
                _curTaskTeamState = TaskTeamState.Task;
            }
            UpdateTeamTaskState();
            UpdateIconDisplay();
        }
        _taskText.color = new Color32(0x91, 0x4d, 0x46, 0xff);
        _teamText.color = new Color32(0xef, 0xe0, 0xcd, 0xff);
    }

    /// <summary>
    /// Clicking the team tab while team content is active opens WndTeamPanel, unless the main role
    /// is busy or the scene is a WhoIsKing scene; each case shows its own tip instead. Coming from
    /// other content, it just switches to the team view.
    /// </summary>
    private void TeamToggleClickHandler(bool isSelf)
    {
        if (!isSelf) return;

        if (_curTaskTeamState == TaskTeamState.Team)
        {
            if (RoleControl.MainRole.IsChuangong)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1001404));
            }
            else if (RoleControl.MainRole.IsDoubleResting)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1001406));
            }
            else if (RoleControl.MainRole.IsCollecting)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1001405));
            }
            else if (SceneControl.IsInWhoIsKingBattleScene || SceneControl.IsInWhoIsKingMatchScene)
            {
                QuickTips.ShowMsg(ConfigManager.GetConfig<ConfigErrorcode>(680001).ErrorStr);
            }
            else
            {
                UIManager.Instance.ShowWnd<WndTeamPanel>();
            }
        }
        else
        {
            _curTaskTeamState = TaskTeamState.Team;
            UpdateTeamTaskState();
            UpdateIconDisplay();
        }
        _teamText.color = new Color32(0x91, 0x4d, 0x46, 0xff);
        _taskText.color = new Color32(0xef, 0xe0, 0xcd, 0xff);
    }

    #endregion

    #region helper method

    /// <summary>
    /// Each of the four content states activates its own panel and turns the other three off; the
    /// background is shown only for team content.
    /// </summary>
    private void UpdateTeamTaskState()
    {
        _teamMainUiMembersView.isActive = (_curTaskTeamState == TaskTeamState.Team);
        _background.gameObject.SetActive(_curTaskTeamState == TaskTeamState.Team);

        _followTaskPanel.Active = (_curTaskTeamState == TaskTeamState.Task);

        _worldBossPanel.IsVisible = _curTaskTeamState == TaskTeamState.WorldBoss;
        _interServiceBossPanel.IsVisible = _curTaskTeamState == TaskTeamState.InterServiceBoss;
    }

    /// <summary> 队伍提示申请红点 </summary>
    private void UpdateTeamRedPoint(object obj)
    {
        // The tab's red point follows hasNewApplyMember, and the arrow's red point is recalculated
        // with it.
        if (_redPointInTeam != null)
        {
            ModelManager.Get<FormationModel>();
            _redPointInTeam.gameObject.SetActive(_teamModel.hasNewApplyMember);
            UpdateControlBtnRedPoint();
        }
    }

    private void UpateTeamFormationImg(object obj = null)
    {
        if (_formationImg == null) return;

        int formationId;
        // The formation comes from the team while in one, otherwise from the player's own selected
        // formation. An id with no config hides the image.
        if (_teamModel.IsInTeam())
        {
            formationId = _teamModel.formationId;
        }
        else
        {
            formationId = RoleControl.SelfData.SyncData.player.formation_data.using_formation_id;
        }

        ConfigFormationconfig config = ConfigManager.GetConfig<ConfigFormationconfig>(formationId);
        if (config != null)
        {
            _formationImg.transform.gameObject.SetActive(true);
            UGUITools.SetImageSprite(_formationImg, "ui/skillicon", config.IconInTeam);
        }
        else
        {
            _formationImg.transform.gameObject.SetActive(false);
        }
    }

    private void UpdateIconDisplay()
    {
        // Sibling order moves the task icon to the front for task and boss content and to the back
        // for team content.
        if (_curTaskTeamState == TaskTeamState.Task || _curTaskTeamState == TaskTeamState.WorldBoss
            || _curTaskTeamState == TaskTeamState.InterServiceBoss)
        {
            _taskIcon.rectTransform.SetAsLastSibling();
        }
        else
        {
            _taskIcon.rectTransform.SetAsFirstSibling();
        }

        // In either boss scene the task tab shows a boss label and a monster head scaled to 0.9;
        // elsewhere it shows the task label and icon at full scale.
        bool isInWorldBossScene = _worldBossModel.IsInWorldBossBattleScene()
            || _interServiceBossModel.IsInInterServiceBossBattleScene();
        _taskText.text = isInWorldBossScene ? LanguageManager.GetWord(1001407) : LanguageManager.GetWord(1001408);

        if (isInWorldBossScene)
        {
            _imgTask.SetIcon("ui/bossicon", "common_monster_head");
        }
        else
        {
            _imgTask.SetIcon("ui/mainui", "renwu");
        }
        float scale = isInWorldBossScene ? 0.9f : 1f;
        _imgTask.GetIconImage().transform.localScale = new Vector3(scale, scale, scale);
    }

    private void UpdateControlBtnRedPoint()
    {
        // The arrow's red point shows only when there is a new applicant and the panel is slid
        // out; while the panel is slid in it stays off.
        if (!_teamModel.hasNewApplyMember)
        {
            _redPointInBtn.gameObject.SetActive(false);
            return;
        }

        switch (_curTaskTeamDisplayState)
        {
            case TaskTeamDisplayState.Display:
                _redPointInBtn.gameObject.SetActive(false);
                break;
            case TaskTeamDisplayState.Hide:
                _redPointInBtn.gameObject.SetActive(true);
                break;
        }
    }

    private void SetTweenPosition(TaskTeamDisplayState toState)
    {
        // Tweens over 0.3 seconds with BackOut easing from wherever the panel is now, so a slide
        // that is still running reverses smoothly.
        TweenPosition tweenPosition = UGUITools.GetTweenPosition(CachedGo, 0.3f, TweenPositionFinished);
        tweenPosition.method = Tweener.Method.BackOut;
        tweenPosition.from = CachedGo.transform.localPosition;

        WndChessGameMathIng wndChessGameMathIng = UIManager.Instance.
            GetWndIntance<WndChessGameMathIng>();

        // The state is set before branching, so the event sent at the end carries the new state.
        _curTaskTeamDisplayState = toState;
        if (toState == TaskTeamDisplayState.Hide)
        {
            tweenPosition.to = _oriHidePos;
            _controlBtnRT.anchoredPosition = _controlBtnHidePos;
            // While the panel is slid out, WndChessGameMathIng is shown if its activity is open;
            // sliding the panel in hides that window.
            if (wndChessGameMathIng.IsVisible == false && wndChessGameMathIng.IsActivityOpen == true)
                wndChessGameMathIng.IsVisible = true;
        }
        else
        {
            tweenPosition.to = _oriShowPos;
            _controlBtnRT.anchoredPosition = _controlBtnShowPos;
            if (wndChessGameMathIng.IsVisible == true)
                wndChessGameMathIng.IsVisible = false;
        }
        tweenPosition.ResetToBeginning();
        tweenPosition.enabled = true;
        EventManager.Send(EventEnum.OnTaskTeamDisplayStateUpdate, _curTaskTeamDisplayState);
    }

    private void TweenPositionFinished() { }

    #endregion

    /// <summary>
    /// Stops team and scene updates while the window is hidden.
    /// </summary>
    protected override void OnHide()
    {
        base.OnHide();
        UnRegistEvent();
    }

    public override void Dispose()
    {
        base.Dispose();
        // The icon helper is disposed after the base window.
        _imgTask.Dispose();
    }

}
