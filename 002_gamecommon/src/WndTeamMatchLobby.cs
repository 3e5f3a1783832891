/*
 * Runs the team-matching lobby. The left scroller lists the activities from
 * TeamUtil.GetActivityList as targets, and the right scroller lists the teams in the model's
 * _matchList. The create and match buttons choose their action from label text that Update
 * rewrites every frame from the team model's state. After sending their requests, both buttons ask
 * for a fresh team list. List responses arrive in OnMatchListUpdateHandler, which records the
 * target id and resizes both scrollers. While the window is shown, a 30-second timer repeats the
 * list request. The refresh button adds a manual request with a 10-second cooldown.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using game_common.net_msg;
using BRIBETEC.UI;
using BRIBETEC.Base.Utils;

/// <summary>
/// 大厅
/// </summary>
public class WndTeamMatchLobby : WndBase
{

    /// <summary>
    /// Seconds between automatic list requests while the window is shown.
    /// </summary>
    private int _autoRefreshInterval = 30;

    private Button _createTeamBtn;

    private Button _autoMatchBtn;

    private Button _refreshBtn;

    private Text _teamInfoTxt;

    private List<Toggle> _tabBtnList = new List<Toggle>();
    private List<Text> _tabTexList = new List<Text>();

    private GridScroller _targetScroller;
    private GridScroller _teamScroller;

    Dictionary<Transform, TargetItem> _showTargetItems;
    Dictionary<Transform, MatchTeamItem> _showMatchItems;
    TeamModel _model;

    /// <summary>
    /// 当前目标id
    /// 不在匹配中可选目标id
    /// 在匹配中则是匹配的目标id
    /// </summary>
    private int _curTargetId;
    /// <summary>
    /// Holds the target id from before the latest list response. The match button uses it to cancel
    /// a team match still running for that target.
    /// </summary>
    private int _lastTargetId;
    private int _leaderNum;
    private int _memberNum;
    /// <summary>
    /// Whole seconds left on the refresh cooldown. Zero means the refresh button can be used.
    /// </summary>
    private int _clock;
    /// <summary>
    /// The fraction of a second built up toward the next cooldown tick.
    /// </summary>
    private float _accumTime;
    private Text _createTeamTxt;
    private Text _autoMatchTxt;
    private Text _refreshTxt;
    /// <summary>
    /// Stays false until InitUI has found every widget. Update does nothing before then.
    /// </summary>
    bool _isInit;
    /// <summary>
    /// Id of the auto-refresh timer, where 0 means no timer is registered.
    /// </summary>
    int _autoRefreshTimerId;
    /// <summary>
    /// 初始化
    /// </summary>
    public override void Init()
    {
        base.Init();
        wndType = WndType.NeedBg;
        _model = ModelManager.Get<TeamModel>();
        _curTargetId = 0;
        _lastTargetId = 0;
        _leaderNum = 0;
        _memberNum = 0;
        _accumTime = 0;
        _clock = 0;
        _isInit = false;
    }

    /// <summary>
    /// 初始化UI
    /// </summary>
    protected override void InitUI()
    {
        base.InitUI();
        _showTargetItems = new Dictionary<Transform, TargetItem>();
        _showMatchItems = new Dictionary<Transform, MatchTeamItem>();
        string[] arrPath = new string[] { "CommonTabBtns/btn1", "CommonTabBtns/btn2" };
        _tabBtnList.Clear();
        for (int i = 0; i < arrPath.Length; i++)
        {
            Toggle itemTog = GetComponent<Toggle>(arrPath[i]);
            UIEventListener.Get(itemTog.gameObject)._onClick = OnTabBtnClickHandler;
            // The second tab's toggle is disabled, and SetIndex acts only on index 0. The only tab
            // that leads anywhere is therefore the first, which opens the team panel.
            if (i == 1)
            {
                itemTog.enabled = false;
            }
            _tabBtnList.Add(itemTog);
            Text itemText = GetComponent<Text>(arrPath[i] + "/Text");
            _tabTexList.Add(itemText);
            // Both tab labels get the selected colour and outline.
            itemText.color = GlobalDefine.Selected_Color;
            Outline itemOutline = itemText.GetComponent<Outline>();
            itemOutline.effectColor = GlobalDefine.Selected_Border_Color;
        }

        _createTeamBtn = _go.Search<Button>("joinTeamView/createTeamBtn");
        _autoMatchBtn = _go.Search<Button>("joinTeamView/autoMatchBtn");
        _refreshBtn = _go.Search<Button>("joinTeamView/refreshBtn");

        _createTeamTxt = _go.Search<Text>("joinTeamView/createTeamBtn/Text");
        _autoMatchTxt = _go.Search<Text>("joinTeamView/autoMatchBtn/Text");
        _refreshTxt = _go.Search<Text>("joinTeamView/refreshBtn/Text");

        _createTeamBtn.onClick.AddListener(OnCreateButtonClickHandler);
        _autoMatchBtn.onClick.AddListener(OnMatchButtonClickHandler);
        _refreshBtn.onClick.AddListener(OnRefreshButtonClickHandler);

        _teamInfoTxt = _go.Search<Text>("joinTeamView/teamInfoTxt");
        _teamInfoTxt.text = string.Empty;
        //滑动组件
        var targetContainer = _go.Search("joinTeamView/taskView/scrollView");
        // Each list uses a vertical GridScroller built from its child named item and its grid. The
        // scroller calls back with a row Transform and a data index whenever a row must be filled.
        _targetScroller = targetContainer.AddComponent<GridScroller>();
        _targetScroller.MoveType = UIPageViewScrollType.Vertical;
        _targetScroller._itemPrefab = targetContainer.SearchIncludeChildren("item");
        _targetScroller._grid = targetContainer.Search<RectTransform>("grid");
        _targetScroller.Init(OnTargetScrollChanged);

        var teamContainer = _go.Search("joinTeamView/teamListView/scrollView");
        _teamScroller = teamContainer.AddComponent<GridScroller>();
        _teamScroller.MoveType = UIPageViewScrollType.Vertical;
        _teamScroller._itemPrefab = teamContainer.SearchIncludeChildren("item");
        _teamScroller._grid = teamContainer.Search<RectTransform>("grid");
        _teamScroller.Init(OnMatchScrollChanged);

        Button closeBtn = _go.Search<Button>("closeBtn");
        closeBtn.onClick.AddListener(() => { IsVisible = false; });
        _isInit = true;
    }
    protected override void SetParam(params object[] paramlist)
    {
        // Exactly one parameter is accepted, and it must be a boxed int. Any other count leaves
        // the target id as it was.
        if (paramlist.Length != 1)
        {
            return;
        }
        _curTargetId = (int)paramlist[0];
    }


    public override void Update()
    {
        base.Update();
        if (!_isInit)
        {
            return;
        }

        // These labels are rewritten every frame from the model's state. The click handlers below
        // compare against these exact strings to choose their action, so both places must use the
        // same text.
        if (!_model.IsInTeam())
        {
            _createTeamTxt.text = "创建队伍";
        }
        else
        {
            _createTeamTxt.text = "退出队伍";
        }


        if (!_model.IsMatching(_curTargetId))
        {
            _autoMatchTxt.text = "自动匹配";
        }
        else
        {
            _autoMatchTxt.text = "退出匹配";
        }

        if (_clock > 0)
        {
            // Frame time builds up, and the cooldown drops by one each time more than a second has
            // built up; the remainder carries over. For example, starting from _clock at 10, about
            // ten seconds of frames bring it to 0. The button is then ungreyed and the label loses
            // its countdown.
            _accumTime += Time.deltaTime;
            if (_accumTime > 1)
            {
                _clock--;
                _refreshTxt.text = string.Format("刷新({0}s)", _clock);
                _accumTime--;
            }
            else
            {
                _refreshTxt.text = string.Format("刷新({0}s)", _clock);
            }

            if (_clock <= 0)
            {
                _refreshBtn.SetGray(false);
                _refreshTxt.text = string.Format("刷新");
            }
        }
    }

    private void OnCreateButtonClickHandler()
    {

        // When the player is not in a team, a team is created. Once the create request's callback
        // runs, auto-matching starts only if the current target id names a ConfigActivity.
        // Otherwise the label reads leave, and the player leaves the team.
        if (_createTeamTxt.text == "创建队伍")
        {
            _model.ReqCreateTeam(() =>
            {
                ConfigActivity targetCfg = ConfigManager.GetConfig<ConfigActivity>(_curTargetId);
                if (targetCfg == null)
                {
                    return;
                }
                _model.ReqTeamAutoMatch(_curTargetId);
                QuickTips.ShowMsg(LanguageManager.GetWord(4058));
            });
        }
        else
        {
            _model.ReqLeaveTeam();
        }

        // Either way, the team list for the current target is requested and both scrollers are
        // resized from the model's current lists.
        _model.ReqMatchTeamList((uint)_curTargetId);
        Refresh();
    }

    private void OnMatchButtonClickHandler()
    {
        if (_autoMatchTxt.text == "自动匹配")
        {//队伍没有有效目标，不允许
            // A target id of 0 means no target is chosen. Matching is refused and the tip from
            // error code 4074 is shown.
            if (_curTargetId == 0)
            {
                ConfigErrorcode errInfo = ConfigManager.GetConfig<ConfigErrorcode>(4074);
                QuickTips.ShowMsg(errInfo.ErrorStr);
                return;
            }

            // A running match is cancelled first in two cases: the model is matching a different
            // nonzero target, or the team is still matching the previous target.
            if ((_model.IsMatching() && _model.GetCurTargetId() != 0 && _model.GetCurTargetId() != _curTargetId)
                || _model.IsTeamMatching(_lastTargetId))
            {
                _model.ReqCanelTeamMatch();
            }

            int teamId = (int)RoleControl.SelfPlayerData.team_id;
            // A team id of 0 means the player has no team. A team is then created, and
            // auto-matching is sent from the creation callback. A player already in a team sends
            // it at once. Both paths require a ConfigActivity for the target.
            if (teamId == 0)
            {
                _model.ReqCreateTeam(() =>
                {
                    ConfigActivity targetCfg = ConfigManager.GetConfig<ConfigActivity>(_curTargetId);
                    if (targetCfg == null)
                    {
                        return;
                    }
                    _model.ReqTeamAutoMatch(_curTargetId);
                });
            }
            else
            {
                ConfigActivity targetCfg = ConfigManager.GetConfig<ConfigActivity>(_curTargetId);
                if (targetCfg == null)
                {
                    return;
                }
                _model.ReqTeamAutoMatch(_curTargetId);
            }
        }
        else
        {
            _model.ReqCanelTeamMatch();
        }

        _model.ReqMatchTeamList((uint)_curTargetId);
        Refresh();
    }

    private void OnRefreshButtonClickHandler()
    {
        // During the cooldown, a press only shows how many seconds remain.
        if (_clock > 0)
        {
            QuickTips.ShowMsg(string.Format("{0}秒后才能再次刷新", _clock));
            return;
        }
        _model.ReqMatchTeamList((uint)_curTargetId);
        _refreshBtn.SetGray(true);
        // Starts the 10-second cooldown that Update counts down.
        _clock = 10;
    }

    /// <summary>
    /// 目标列表滚动更新 Grid move
    /// </summary>
    /// <param name="trans"></param>
    /// <param name="index"></param>
    private void OnTargetScrollChanged(Transform trans, int index)
    {
        TargetItem tempItem;

        // Item wrappers are created lazily, one per row Transform. They are reused when the
        // scroller hands back the same Transform for another index.
        if (!_showTargetItems.ContainsKey(trans))
        {
            tempItem = new TargetItem(trans.gameObject);
            _showTargetItems.Add(trans, tempItem);
        }

        List<ConfigBase> cfgList = TeamUtil.GetActivityList();
        // Indexes past the end of the list leave the row holding its old data.
        if (index >= cfgList.Count)
        { return; }
        TargetItem item = _showTargetItems[trans];
        item.SetData(_curTargetId, index, cfgList[index]);
    }

    /// <summary>
    /// 队伍列表滚动更新 grid move
    /// </summary>
    /// <param name="trans"></param>
    /// <param name="index"></param>
    private void OnMatchScrollChanged(Transform trans, int index)
    {
        MatchTeamItem tempItem;

        // Uses the same lazy per-Transform wrappers as the target list. Rows beyond _matchList are
        // left unfilled.
        if (!_showMatchItems.ContainsKey(trans))
        {
            tempItem = new MatchTeamItem(trans.gameObject);
            _showMatchItems.Add(trans, tempItem);
        }

        if (index >= _model._matchList.Count)
        { return; }
        MatchTeamItem item = _showMatchItems[trans];
        item.SetData(_model._matchList[index], _curTargetId);
    }


    private void OnTabBtnClickHandler(GameObject go)
    {
        Toggle tog = go.GetComponent<Toggle>();
        int tabIndex = _tabBtnList.IndexOf(tog);

        SetIndex(tabIndex);
    }

    private void SetIndex(int index)
    {
        if (index == 0)
        {
            UIManager.Instance.ShowWnd<WndTeamPanel>();
            UIManager.Instance.HideWnd<WndTeamMatchLobby>();
        }
    }

    protected override void RegistEvents()
    {
        base.RegistEvents();
        EventManager.Regist(EventEnum.OnMatchListUpdate, OnMatchListUpdateHandler);
        // A team-id change reuses the list handler.
        EventManager.Regist(EventEnum.OnRolePlayerTeamIdChanged, OnMatchListUpdateHandler);
        // A map-url message hides the lobby.
        EventManager.Regist(EventEnum.onMsgMapUrl, OnMapUrlHandler);
        EventManager.Regist(EventEnum.OnSelfTeamInfoUpdate, OnSelfTeamUpdateHandler);
    }
    private void OnSelfTeamUpdateHandler(object obj)
    {
        _model.ReqMatchTeamList((uint)_curTargetId);
        Refresh();
    }
    private void OnJoinTeamHandler(object obj)
    {
        ViewManager.Get<WndTeamPanel>().IsVisible = true;
        this.IsVisible = false;
    }

    private void OnMapUrlHandler(object obj)
    {
        this.IsVisible = false;
    }

    /// <summary>
    /// 队伍列表回包处理
    /// </summary>
    /// <param name="obj"></param>
    private void OnMatchListUpdateHandler(object obj)
    {
        MsgResponseMatchTeamList msg = obj as MsgResponseMatchTeamList;
        // When the payload is not a MsgResponseMatchTeamList, only Refresh runs. A list response
        // makes its target id the current target, and the previous target moves to _lastTargetId.
        if (msg != null)
        {
            _lastTargetId = _curTargetId;
            _curTargetId = (int)msg.target_id;
            _leaderNum = (int)msg.leader_num;
            _memberNum = (int)msg.teamate_num;
        }
        Refresh();
    }

    protected override void OnShow()
    {
        base.OnShow();
        // Showing the window requests the list at once and restarts the repeating timer.
        _model.ReqMatchTeamList((uint)_curTargetId);
        this.BeginRefreshTimer();
    }

    private void Refresh()
    {
        _teamScroller.UpdateItemCount(_model._matchList.Count);
        _targetScroller.UpdateItemCount(TeamUtil.GetActivityList().Count);
    }

    public void BeginRefreshTimer()
    {
        // Any earlier timer is ended first, so showing the window again never leaves two timers
        // running.
        EndRefreshTimer();
        // A repeat count of int.MaxValue keeps the request firing every 30 seconds until
        // EndRefreshTimer unregisters it on hide or dispose.
        _autoRefreshTimerId = TimerManager.Regist(_autoRefreshInterval, (i) =>
         {
             _model.ReqMatchTeamList((uint)_curTargetId);
         }, int.MaxValue);
    }

    public void EndRefreshTimer()
    {
        if (_autoRefreshTimerId != 0)
        {
            TimerManager.UnRegist(_autoRefreshTimerId);
            _autoRefreshTimerId = 0;
        }
    }

    protected override void OnHide()
    {
        base.OnHide();
        EndRefreshTimer();
    }

    public override void Dispose()
    {
        base.Dispose();
        EndRefreshTimer();
    }
}

/// <summary>
/// Row view for one activity target. Its checkbox acts like a radio button: the user cannot untick
/// it, and ticking it requests the team list for this row's ID.
/// </summary>
class TargetItem : BaseItemView
{
    public int ID { get; private set; }

    CheckMarkHelper _checker;

    public TargetItem(GameObject go) : base(go)
    {
        InitView();
    }

    protected override void InitView()
    {
        base.InitView();
        _checker = new CheckMarkHelper(gameObject.Search("checker"), OnCheckClickHandler) { IsOn = false };

        // Clicks on a row that is already ticked are ignored. Otherwise the click acts as if the
        // box had been ticked.
        UIUtil.SetClickFunc(gameObject, (o) =>
        {
            if (_checker.IsOn)
            {
                return;
            }
            OnCheckClickHandler(!_checker.IsOn);
        });

    }

    private void OnCheckClickHandler(bool isCheck)
    {
        // An untick is reversed at once, so the box stays ticked.
        if (!isCheck)
        {
            _checker.IsOn = true;
            return;
        }
        TeamModel m = ModelManager.Get<TeamModel>();
        m.ReqMatchTeamList((uint)ID);
    }

    public void SetData(int targetId, int index, ConfigBase cfg)
    {
        if (cfg == null)
        { return; }
        ConfigActivity activityCfg = cfg as ConfigActivity;

        _checker.SetCheckMarkInfo(activityCfg.Name);
        // When no target is chosen (0), the first row is ticked and given ID 0, so choosing it
        // requests the list for target 0. Otherwise a row is ticked only when its config id equals
        // the nonzero target. For example, with target 5, the row whose cfg.ID is 5 is ticked, and
        // every other row takes its own config id as ID.
        if (targetId == 0 && index == 0)
        {
            _checker.IsOn = true;
            ID = 0;
        }
        else
        {
            _checker.IsOn = (targetId == cfg.ID) && targetId != 0;
            ID = cfg.ID;
        }
        Selected(_checker.IsOn);
    }

    public override void Dispose()
    {
        base.Dispose();
        _checker.Dispose();
    }
}
