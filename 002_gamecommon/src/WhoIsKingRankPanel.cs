/*
 * Shows the king-battle ranking in a recycling vertical scroll list plus a fixed row for the local
 * player, both drawn by the nested row view. On show it draws whatever the model already holds,
 * then asks the server for a fresh list. The reply raises the rank update event, which resets the
 * list count and redraws the self row. The scroller calls OnScrollChange for each visible row with
 * a pooled transform and a list index. Row views are cached per transform, so each pooled object
 * is wrapped only once.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;
using BRIBETEC.UI;

public class WhoIsKingRankPanel : PanelBase
{
    /// <summary>
    /// Binds one row's widgets to a WhoIsKingRankVo; the self variant has no alternating
    /// backgrounds.
    /// </summary>
    private class WhoIsKingRankItem : BaseItemView, System.IDisposable
    {
        private readonly bool _isSelfItem;
        private List<IconHelper> _bgList;
        private IconHelper _imgRank;
        private IconHelper _imgReward;
        private Text _txtRank;
        private Text _txtName;
        private Text _txtCareer;
        private Text _txtPoint;
        private WhoIsKingRankVo _vo;

        public WhoIsKingRankItem(GameObject go, bool isSelf = false, ScrollRect scrollRect = null) : base(go, scrollRect)
        {
            _isSelfItem = isSelf;
            InitView();
        }

        protected sealed override void InitView()
        {
            if (!_isSelfItem)
            {
                // Only list rows get the two backgrounds bg1 and bg2.
                _bgList = new List<IconHelper>(2);
                for (var i = 0; i < 2; i++)
                    _bgList.Add(new IconHelper(UnityUtils.Search<Image>(this.bxm, "bg" + (i + 1)), true));
            }
            _imgRank = new IconHelper(UnityUtils.Search<Image>(this.bxm, "imgRank"), true);
            _imgReward = new IconHelper(UnityUtils.Search(this.bxm, "reward"), true);
            _txtRank = UnityUtils.Search<Text>(this.bxm, "rank");
            _txtName = UnityUtils.Search<Text>(this.bxm, "name");
            _txtCareer = UnityUtils.Search<Text>(this.bxm, "guild");
            _txtPoint = UnityUtils.Search<Text>(this.bxm, "point");
            // Shows the tip for the reward of whichever vo was last passed to SetData.
            _imgReward.SetClickEvent(go =>
            {
                ViewManager.Get<WndTemplateItemTip>().Show(_vo.Reward, ItemMenuType.None, TipCloseOptions.Out);
            });
        }

        public void SetData(WhoIsKingRankVo vo)
        {
            _vo = vo;
            // Rank % 2 alternates between neighbouring rows: rank 3 gives 1 and rank 4 gives 0.
            // Self data skips this because the self row has no background list.
            if (!vo.IsSelf)
                _bgList.Visibled(vo.Rank % 2);
            _txtName.text = vo.Name;
            _txtCareer.text = vo.Career;
            _txtPoint.text = vo.Point.ToString();
            // Ranks 1 to 3 use the top1 to top3 images and hide the number text, while any other
            // rank shows text.
            var isShowRankImg = vo.Rank > 0 && vo.Rank <= 3;
            // 显示排名
            if (isShowRankImg)
                _imgRank.SetIcon("ui/rank", "top" + vo.Rank);
            _imgRank.SetVisible(isShowRankImg);
            // Rank 0 shows a language word instead of a number.
            _txtRank.text = vo.Rank == 0 ? LanguageManager.GetWord(1001653) : vo.Rank.ToString();
            _txtRank.SetActive(!isShowRankImg);
            // 显示奖励
            var isShowReward = !string.IsNullOrEmpty(vo.RewardIcon);
            // The reward icon is hidden when the vo has no icon path, and quality is set only when
            // it is shown.
            _imgReward.SetVisible(isShowReward);
            if (isShowReward)
            {
                _imgReward.SetIcon(vo.RewardIcon, "");
                _imgReward.SetQuality(vo.Reward.Quality);
            }
        }

        public void Dispose()
        {
            // This list is null for the self row, which never builds backgrounds.
            if (_bgList != null)
            {
                _bgList.ForeachDispose();
                _bgList.Clear();
            }
            _imgRank.Dispose();
            _imgReward.Dispose();
        }
    }

    private WhoIsKingModel _whoIskingModel;
    private WhoIsKingMsg _whoIsKingMsg;
    private GridScroller _gridScroller;
    private Dictionary<Transform, WhoIsKingRankItem> _showItemDic;
    private WhoIsKingRankItem _selfInfoItem;

    public WhoIsKingRankPanel(GameObject basePanel) : base(basePanel) { }

    protected override void Init()
    {
        base.Init();
        _whoIskingModel = ModelManager.Get<WhoIsKingModel>();
        _whoIsKingMsg = ModelManager.Get<WhoIsKingMsg>();
        var textRefreshTip = UnityUtils.Search<Text>(_basePanel, "refreshTip");
        // The refresh hint is filled once here with a configured value.
        textRefreshTip.text = string.Format(LanguageManager.GetWord(1002293), (int)ConfigManager.GetConfig<ConfigConstconfig>(170018).ConstValue);
        _selfInfoItem = new WhoIsKingRankItem(UnityUtils.Search(_basePanel, "selfInfo"), true);
        _showItemDic = new Dictionary<Transform, WhoIsKingRankItem>();
        var go = UnityUtils.Search(_basePanel, "ScrollView");
        _gridScroller = go.AddComponent<GridScroller>();
        _gridScroller.MoveType = UIPageViewScrollType.Vertical;
        // The grid's item template is found under the scroll view and handed to the scroller.
        _gridScroller._itemPrefab = UnityUtils.SearchIncludeChildren(go, "item");
        _gridScroller._grid = UnityUtils.Search<RectTransform>(go, "grid");
        this._gridScroller.Init(OnScrollChange);
    }

    private void OnScrollChange(Transform trans, int index)
    {
        // Transforms are reused as the list scrolls, so a view is created only the first time a
        // transform is seen. After that, the view is rebound with the data at the new index.
        if (!_showItemDic.ContainsKey(trans))
        {
            var item = new WhoIsKingRankItem(trans.gameObject);
            _showItemDic.Add(trans, item);
        }
        var vo = _whoIskingModel.RankHelper.RankList[index];
        var tempitem = _showItemDic[trans];
        tempitem.SetData(vo);
    }

    private void UpdateRankInfo()
    {
        // Gives the scroller the new row count, which drives OnScrollChange for the visible rows.
        // The self row is refreshed separately.
        _gridScroller.UpdateItemCount(_whoIskingModel.RankHelper.RankList.Count, false);
        _selfInfoItem.SetData(_whoIskingModel.RankHelper.SelfRankVo);
    }

    private void ListenWhoIsKingRankUpdate(object obj)
    {
        UpdateRankInfo();
    }

    protected override void RegistEvents()
    {
        base.RegistEvent(EventEnum.OnWhoIsKingRankInfoUpdate, ListenWhoIsKingRankUpdate);
    }

    protected override void OnShow()
    {
        base.OnShow();
        // Draws cached data at once so the panel is not empty while the rank request is in flight.
        UpdateRankInfo();
        _whoIsKingMsg.ReqKingBattleRank();
    }

    protected override void OnHide()
    {
        base.OnHide();
    }

    protected override void OnDispose()
    {
        base.OnDispose();
        // Disposes every cached row view, then the self row.
        _showItemDic.Values.ForeachDispose();
        _showItemDic.Clear();
        _selfInfoItem.Dispose();
    }
}
