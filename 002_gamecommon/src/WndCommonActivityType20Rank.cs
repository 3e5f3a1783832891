#if HOTFIX_ENABLE
using System.Collections.Generic;
using UnityEngine;
using System;
using BRIBETEC.Linq;
using BRIBETEC;
using BRIBETEC.Base.Utils;
using BRIBETEC.UI;
using UnityEngine.UI;

public class WndCommonActivityType20Rank : WndBase
{
    private CommonActivityType20Vo _vo;

    private GridScroller _gridScroller;
    private Dictionary<Transform, RankItem> _showItemDic;

    #region Panel

    private List<PanelBase> _panelList;

    #endregion

    public override void Init()
    {
        base.Init();

        _panelList = new List<PanelBase>();
    }

    protected override void InitUI()
    {
        base.InitUI();

        var closeBtnGO = _go.SearchIncludeChildren("CommonCloseBtn");
        closeBtnGO.RaycastEnabled();
        UIUtil.SetClickFunc(
               closeBtnGO,
               (go) =>
               {
                   IsVisible = false;
               }
               );

        _showItemDic = new Dictionary<Transform, RankItem>();

        var detailScrollView = _go.Search("ScrollView");

        _gridScroller = detailScrollView.AddComponent<GridScroller>();
        _gridScroller.MoveType = UIPageViewScrollType.Vertical;
        _gridScroller._itemPrefab = detailScrollView.SearchIncludeChildren("item");
        _gridScroller._grid = detailScrollView.Search<RectTransform>("grid");
        _gridScroller.Init(OnScrollChange);
    }

    #region 滚动处理

    /// <summary>
    /// 滚动面板数据修改
    /// </summary>
    /// <param name="trans">子Item对象</param>
    /// <param name="index">子Item对应索引，与数据索引对应</param>
    private void OnScrollChange(Transform trans, int index)
    {
        RankItem rankItem;
        if (!_showItemDic.ContainsKey(trans))
        {
            rankItem = new RankItem(trans.gameObject);
            _showItemDic.Add(trans, rankItem);
        }

        var vo = _vo.ConfigList[index];

        RankItem item = _showItemDic[trans];
        item.SetData(vo);
    }

    #endregion

    private void UpdateList()
    {
        _gridScroller.UpdateItemCount(_vo.ConfigList.Count);
    }

    protected override void RegistEvents()
    {
    }

    public void Show(CommonActivityVo vo)
    {
        _vo = vo as CommonActivityType20Vo;
        IsVisible = true;
    }

    protected override void OnShow()
    {
        base.OnShow();

        _panelList.Foreach(panel => panel.OnViewShow());

        UpdateList();
    }

    protected override void OnHide()
    {
        base.OnHide();

        _panelList.Foreach(panel => panel.OnViewHide());
    }

    public override void Dispose()
    {
        base.Dispose();

        _panelList.ForeachDispose();
        _panelList.Clear();
    }

    private class RankItem : BaseItemView, IDisposable
    {
        /// <summary>
        /// 文本 - 名次
        /// </summary>
        private Text _txtRank;
        /// <summary>
        /// 图片 - 名次
        /// </summary>
        private IconHelper _imgRank;
        /// <summary>
        /// 奖励 - 面板
        /// </summary>
        private GameObject _rewardPanel;
        /// <summary>
        /// 奖励 - 模板
        /// </summary>
        private GameObject _template;
        private List<IconHelper> _rewardList;

        public RankItem(GameObject go, ScrollRect scrollRect = null) : base(go, scrollRect) { InitView(); }

        protected sealed override void InitView()
        {
            _imgRank = new IconHelper(go.Search<Image>("imgRank"), true);
            _txtRank = go.Search<Text>("rank");

            _rewardPanel = go.Search("rewards");
            _template = _rewardPanel.Search("item");
            _rewardList = new List<IconHelper>();
        }

        public void SetData(ConfigCommonactivitybossrank vo)
        {
            _imgRank.SetVisible(false);

            var rank = StringUtil.FormatStr2IntList(vo.rank);
            if (rank[0] != rank[1])
            {
                _txtRank.text = string.Format("{0}~{1}", rank[0], rank[1]);
            }
            else
            {
                _txtRank.text = rank[0].ToString();
            }

            var rewards = StringUtil.FormatStr2Int2D(vo.ItemList);
            var count = _rewardList.Count;
            _rewardList.Foreach(v => v.SetVisible(false));
            rewards.Foreach((info, index) =>
            {
                if (index >= count)
                {
                    GameObject obj = GameObject.Instantiate(_template);
                    _rewardPanel.AddChild(obj);
                    _rewardList.Add(new IconHelper(obj, true));
                }

                ConfigItemBase itemConfig = ConfigManager.GetConfig<ConfigItemBase>(info[0]);
                _rewardList[index].SetVisible(true);
                _rewardList[index].SetIcon(itemConfig.Icon);
                _rewardList[index].SetNum(info[1], 24, "fefefe", "000000");
                _rewardList[index].SetQuality(itemConfig.Quality);
                _rewardList[index].SetFragmentVisible(!string.IsNullOrEmpty(itemConfig.FragmentIcon));

                _rewardList[index].SetClickEvent(go =>
                {
                    ViewManager.Get<WndTemplateItemTip>().Show(itemConfig, ItemMenuType.None, TipCloseOptions.Out);
                });
            });
        }

        public void Dispose()
        {
            _imgRank.Dispose();
            _rewardList.ForeachDispose();
            _rewardList.Clear();
        }
    }
}
#endif
