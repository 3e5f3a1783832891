/*
 * A heads-up ranking panel for the nation war battle scene shows the top scorers and the player's
 * own row. While visible, it asks the server for a fresh score ranking on a repeating timer. The
 * reply arrives as the OnNationWarScoreUpdate event, which triggers UpdateList to redraw from the
 * model's cached list. Separately, the panel slides sideways whenever the task/team panel changes
 * its display state. Entering the battle scene or finishing the show animation hides that
 * task/team panel.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using BRIBETEC.UI;
using BRIBETEC.Base.Utils;

public class WndNationWarBattle : WndBase {
    /// <summary>
    /// A row view reused for both the scrolling list and the pinned self row; it only fills four
    /// text fields.
    /// </summary>
    private class RankItem : BaseItemView, IDisposable {
        private Text _txtRank;
        private Text _txtName;
        private Text _txtServerName;
        private Text _txtPoint;

        public RankItem(GameObject go, ScrollRect scrollRect = null) : base(go, scrollRect) {
            InitView();
        }

        protected override void InitView() {
            base.InitView();
            _txtRank = bxm.Search<Text>("rank");
            _txtName = bxm.Search<Text>("name");
            _txtServerName = bxm.Search<Text>("serverName");
            _txtPoint = bxm.Search<Text>("point");
        }

        public void SetData(NationWarRankVo vo) {
            // Rank -1 marks a player with no position, shown as a fixed label instead of a number.
            _txtRank.text = string.Format("{0}", vo.Rank == -1 ? "榜外" : vo.Rank.ToString());
            _txtName.text = vo.PlayerName;
            _txtServerName.text = vo.ServerName;
            _txtPoint.text = vo.Point;
        }

        public override void Dispose() {

        }
    }

    private NationWarModel _nationWarModel;
    private NationWarMsg _nationWarMsg;

    private ButtonHelper _btnMap;

    private List<NationWarRankVo> _rankList;

    private GridScroller _gridScroller;
    private Dictionary<Transform, RankItem> _showItemDic;
    private RankItem _selfInfoItem;
    private Timer _timer;

    private List<PanelBase> _panelList;

    public override void Init() {
        base.Init();
        _panelList = new List<PanelBase>();
        _nationWarModel = ModelManager.Get<NationWarModel>();
        _nationWarMsg = ModelManager.Get<NationWarMsg>();
        _timer = new Timer();
        // The timer is created with an interval of 3 but only runs between OnShow and OnHide. Each
        // tick requests a new ranking, whose reply refreshes the list through the score update
        // event.
        _timer.Set(3, (i) => { _nationWarMsg.ReqNationWarScoreRank(); }, true);
    }

    private Vector3 _oriShowPos;
    private Vector3 _oriHidePos;

    protected override void InitUI() {
        base.InitUI();
        // Both positions are captured once, so every tween lands on the same two spots even if a
        // previous slide was interrupted. The hidden spot is 600 units to the left of the resting
        // spot.
        _oriShowPos = CachedTramsform.localPosition;
        _oriHidePos = CachedTramsform.localPosition - new Vector3(600, 0);
        _showItemDic = new Dictionary<Transform, RankItem>();
        GameObject scrollView = _go.Search("ScrollView");
        scrollView.RaycastEnabled();
        _gridScroller = scrollView.AddComponent<GridScroller>();
        _gridScroller.MoveType = UIPageViewScrollType.Vertical;
        _gridScroller._itemPrefab = scrollView.SearchIncludeChildren("item");
        _gridScroller._grid = scrollView.Search<RectTransform>("grid");
        _gridScroller.Init(OnScrollChange);

        _selfInfoItem = new RankItem(_go.Search("selfInfo"));
        _btnMap = new ButtonHelper(_go.Search("btnMap"));
        _btnMap.SetClickEvent(() => {
            UIManager.Instance.GetWndIntance<WndInterServiceBoss>().Show(2);
        });
    }

    /// <summary>
    /// GridScroller hands back a pooled row transform plus a data index. Wrappers are cached per
    /// transform, so each pooled row builds its RankItem only once. The index must be inside
    /// _rankList, which the count clamp in UpdateList ensures.
    /// </summary>
    private void OnScrollChange(Transform trans, int index) {
        RankItem item;
        if (!_showItemDic.ContainsKey(trans)) {
            item = new RankItem(trans.gameObject);
            _showItemDic.Add(trans, item);
        }
        RankItem rankItem = _showItemDic[trans];
        rankItem.SetData(_rankList[index]);
    }

    private void UpdateList() {
        // The list is assigned before the item count changes, so any OnScrollChange calls read the
        // new data.
        _rankList = _nationWarModel.RankHelper.ScoreRankList;
        // At most 10 rows are shown: 25 entries give 10 rows, 4 entries give 4.
        _gridScroller.UpdateItemCount(Math.Min(10, _rankList.Count), false);
        _selfInfoItem.SetData(_nationWarModel.RankHelper.GetSelfScoreVo());
    }

    private void UpdateDisplay() {
        SetTweenPosition(ViewManager.Get<WndTaskTeam>().TaskTeamDisplayState);
    }

    private void SetTweenPosition(TaskTeamDisplayState state) {
        // The tween starts from the current position, so a state change in mid-slide continues
        // from where the panel is. BackOut slightly overshoots the target before settling.
        TweenPosition tp = UGUITools.GetTweenPosition(CachedGo, 0.3f);
        tp.method = Tweener.Method.BackOut;
        tp.from = CachedGo.transform.localPosition;
        // Only the Hide state moves the panel to the shifted spot; every other state returns it to
        // the resting spot.
        tp.to = state == TaskTeamDisplayState.Hide ? _oriHidePos : _oriShowPos;
        tp.ResetToBeginning();
        tp.enabled = true;
    }

    private void ListenNationWarScoreUpdate(object obj) {
        UpdateList();
    }

    private void ListenTaskTeamDisplayStateUpdate(object obj) {
        UpdateDisplay();
    }

    protected override void RegistEvents() {
        RegistEvent(EventEnum.OnNationWarScoreUpdate, ListenNationWarScoreUpdate);
        RegistEvent(EventEnum.OnTaskTeamDisplayStateUpdate, ListenTaskTeamDisplayStateUpdate);
        RegistEvent(EventEnum.onSceneLoaded, ListenSceneChanged);
    }

    private void ListenSceneChanged(object obj) {
        if(_nationWarModel.IsInNationWarBattleScene()) {
            ViewManager.Get<WndTaskTeam>().HideTaskAndTeamPanel();
        }
    }

    /// <summary>
    /// Position is aligned first and the list is drawn from cached model data. The timer starts
    /// last, and its ticks then keep the list current.
    /// </summary>
    protected override void OnShow() {
        base.OnShow();
        _panelList.Foreach((panel) => { panel.OnViewShow(); });
        UpdateDisplay();
        UpdateList();
        _timer.Start();
    }

    protected override void OnEndShow() {
        base.OnEndShow();
        ViewManager.Get<WndTaskTeam>().HideTaskAndTeamPanel();
    }

    protected override void OnHide() {
        base.OnHide();
        _panelList.Foreach((panel) => { panel.OnViewHide(); });
        _timer.Stop();
    }

    /// <summary>
    /// Pooled row wrappers, the map button and the timer are released here.
    /// </summary>
    public override void Dispose() {
        base.Dispose();
        _panelList.ForeachDispose();
        _panelList.Clear();
        _showItemDic.Values.ForeachDispose();
        _showItemDic.Clear();
        _btnMap.Dispose();
        _timer.Dispose();
    }
}
