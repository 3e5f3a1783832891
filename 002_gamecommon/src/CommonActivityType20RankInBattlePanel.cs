/*
 * Shows the in-battle score ranking of the type 20 activity in a vertical scrolling grid. On show,
 * the panel binds to the rank list cached in `Type20Helper` and asks the server for fresh data.
 * The rank-update event rebinds and resizes the grid. Row views are cached per grid transform and
 * rebound as rows scroll. A row's rank is its list position plus one, so the order of `RankList`
 * sets the displayed ranks.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;
using BRIBETEC.Linq;
using BRIBETEC.UI;

public class CommonActivityType20RankInBattlePanel : PanelBase
{
    private CommonActivityModel _commonActivityModel;
    private CommonActivityMsg _commonActivityMsg;

    /// <summary>
    /// Set by `UpdateList`; `OnScrollChange` indexes it, so rows can only be bound after the first
    /// update.
    /// </summary>
    private List<game_common.net_msg.ActivityBossScoreRankData> _dataList;
    private GridScroller _gridScroller;
    /// <summary>
    /// Row views keyed by row transform, built once and reused; disposed in `OnDispose`.
    /// </summary>
    private Dictionary<Transform, RankItem> _showItemDic;

    /// <summary>
    /// Row view with three text fields: rank, name and score.
    /// </summary>
    private class RankItem : BaseItemView, IDisposable
    {
        private Text _txtRank;
        private Text _txtName;
        private Text _txtPoint;

        public RankItem(GameObject go, UnityEngine.UI.ScrollRect scrollRect = null) : base(go, scrollRect)
        {
            InitView();
        }

        protected override void InitView()
        {
            _txtRank = bxm.Search<Text>("rank");
            _txtName = bxm.Search<Text>("name");
            _txtPoint = bxm.Search<Text>("point");
        }

        public void SetData(game_common.net_msg.ActivityBossScoreRankData vo, int rank)
        {
            // The rank is supplied by the caller, not read from the record.
            _txtRank.text = rank.ToString();
            _txtName.text = vo.name;
            _txtPoint.text = vo.score.ToString();
        }
    }

    public CommonActivityType20RankInBattlePanel(GameObject basePanel) : base(basePanel)
    {
    }

    protected override void Init()
    {
        base.Init();
        _commonActivityModel = ModelManager.Get<CommonActivityModel>();
        _commonActivityMsg = ModelManager.Get<CommonActivityMsg>();
        _showItemDic = new Dictionary<Transform, RankItem>();
        GameObject itemScroller = _basePanel.Search("ScrollView");
        _gridScroller = itemScroller.AddComponent<GridScroller>();
        _gridScroller.MoveType = UIPageViewScrollType.Vertical;
        _gridScroller._itemPrefab = itemScroller.SearchIncludeChildren("item");
        _gridScroller._grid = itemScroller.Search<RectTransform>("grid");
        _gridScroller.Init(OnScrollChange);
    }

    private void OnScrollChange(Transform trans, int index)
    {
        if (!_showItemDic.ContainsKey(trans))
        {
            // A transform seen for the first time gets a new row view.
            RankItem item = new RankItem(trans.gameObject);
            _showItemDic.Add(trans, item);
        }
        game_common.net_msg.ActivityBossScoreRankData vo = _dataList[index];
        RankItem rankItem = _showItemDic[trans];
        // The rank is the index plus one: index 0 shows "1", index 9 shows "10".
        rankItem.SetData(vo, index + 1);
    }

    private void UpdateList()
    {
        _dataList = _commonActivityModel.Type20Helper.RankList;
        // The grid count follows the list count, which keeps the indexes given to `OnScrollChange`
        // within `_dataList`.
        _gridScroller.UpdateItemCount(_dataList.Count);
    }

    private void ListenRankListUpdate(System.Object obj)
    {
        UpdateList();
    }

    protected override void RegistEvents()
    {
        RegistEvent(EventEnum.OnCommonActivityType20RankInfoUpdate, ListenRankListUpdate);
    }

    protected override void OnShow()
    {
        base.OnShow();
        // Cached ranks are shown first; the request's reply arrives through the update event and
        // refreshes the list.
        UpdateList();
        _commonActivityMsg.ReqActivityType20RankInfo();
    }

    protected override void OnHide()
    {
        base.OnHide();
    }

    public override void OnViewShow()
    {
        base.OnViewShow();
    }

    public override void OnViewHide()
    {
        base.OnViewHide();
    }

    protected override void OnDispose()
    {
        base.OnDispose();
        // Each cached row is disposed before the cache is emptied.
        _showItemDic.Values.ForeachDispose();
        _showItemDic.Clear();
    }
}
