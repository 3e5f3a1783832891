/*
 * A ranking window with two tabs: tab 0 shows the current score ranking and tab 1 the season
 * ranking. Selecting a tab sends that tab's server request and immediately draws whatever the
 * model already holds. The matching update event redraws again when the reply comes, and events
 * for the other tab are ignored. Rows are pooled through GridScroller and capped at 100, with the
 * player's own entry pinned in a separate row.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using BRIBETEC.UI;
using BRIBETEC.Base.Utils;

public class WndNationWarRank : WndBase {
    /// <summary>
    /// A row view with alternating backgrounds, a rank badge and up to five reward icons.
    /// </summary>
    private class RankItem : BaseItemView, IDisposable {
        private List<GameObject> _bgList;
        private IconHelper _imgRank;
        private Text _txtRank;
        private Text _txtServerName;
        private Text _txtPlayerName;
        private Text _txtPoint;
        private List<IconHelper> _imgRewardList;
        public RankItem(GameObject go, ScrollRect scrollRect = null) : base(go, scrollRect) {
            InitView();
        }

        protected override void InitView() {
            base.InitView();
            _bgList = new List<GameObject>(2);
            // Backgrounds bg1 and bg2 end up at indices 0 and 1.
            for (int i = 0; i < 2; i++) {
                _bgList.Add(bxm.Search("bg" + (i + 1)));
            }
            _imgRank = new IconHelper(bxm.Search<Image>("imgRank"));
            _txtRank = bxm.Search<Text>("rank");
            _txtServerName = bxm.Search<Text>("serverName");
            _txtPlayerName = bxm.Search<Text>("name");
            _txtPoint = bxm.Search<Text>("point");

            _imgRewardList = new List<IconHelper>(5);
            for (int i = 0; i < 5; i++) {
                _imgRewardList.Add(new IconHelper(bxm.Search("rewards/item" + i)));
            }
        }

        public void SetData(NationWarRankVo vo, bool isSelfVo = false) {
            // The self row always shows bg2. Other rows pick by rank parity: rank 3 gives 3 % 2 =
            // 1, so bg2; rank 4 gives bg1. Rank -1 gives -1 in C#, which matches neither index, so
            // both backgrounds are hidden.
            _bgList.Foreach((v, index) => { 
                if (isSelfVo) {
                    v.SetActive(index == 1);
                }else {
                    v.SetActive(vo.Rank % 2 == index);
                }
            });
            // Ranks 1 to 3 get their own badge sprite (paiming1 to paiming3). Any other rank,
            // including 0 and -1, uses paiming4.
            bool showStar = vo.Rank > 0 && vo.Rank <= 3;
            _imgRank.SetIcon("ui/interguildmanor", "paiming" + (showStar ? vo.Rank : 4));
            // Rank -1 shows a fixed label; every other rank is formatted around its number.
            _txtRank.text = vo.Rank == -1 ? "未参加" : string.Format("第{0}名", vo.Rank);
            _txtServerName.text = vo.ServerName;
            _txtPlayerName.text = vo.PlayerName;
            _txtPoint.text = vo.Point;


            // Each reward entry is a pair: [0] is the item config id and [1] is the count. With 3
            // rewards, slots 0 to 2 are filled and slots 3 and 4 are hidden; entries past the
            // fifth are not shown.
            var rewardList = vo.Reward;
            _imgRewardList.Foreach((v, index) => {
                v.SetVisible(index < rewardList.Count);
                if (index < rewardList.Count) {
                    ConfigItemBase itemConfig = ConfigManager.GetConfig<ConfigItemBase>(rewardList[index][0]);
                    v.SetIcon(itemConfig.Folder, itemConfig.Icon);
                    v.SetQuality(itemConfig.Quality);
                    v.SetNum(Util.ConvertCountToStringDesc(rewardList[index][1]), 24, "fefefe", "000000", TextAnchor.MiddleRight);
                    // The count label appears only for counts above 1.
                    v.SetNumVisible(rewardList[index][1] > 1);
                    v.SetFragmentVisible(!string.IsNullOrEmpty(itemConfig.FragmentIcon));
                    v.SetScale(0.9f);
                    // itemConfig is declared inside the per-slot lambda, so each click handler
                    // opens the tip for its own item.
                    v.SetClickEvent((go) => {
                        ViewManager.Get<WndTemplateItemTip>().Show(itemConfig, ItemMenuType.None, TipCloseOptions.Out);
                    });
                }
            });
        }

        public override void Dispose() {
            _imgRank.Dispose();
            _imgRewardList.ForeachDispose();
            _imgRewardList.Clear();
        }
    }

    private SeasonRankModel _seasonRankModel;
    private NationWarModel _nationWarModel;
    private NationWarMsg _nationWarMsg;

    private Text _txtTip;

    private List<ButtonHelper> _btnTabList;
    private ButtonHelper _btnHelp;


    private List<NationWarRankVo> _rankList;

    private GridScroller _gridScroller;
    private Dictionary<Transform, RankItem> _showItemDic;
    private RankItem _selfRankItem;

    private List<PanelBase> _panelList;

    /// <summary>
    /// -1 means no tab is selected, so the first HandleTabClick always gets past the same-tab
    /// guard.
    /// </summary>
    private int _curTab = -1;

    public override void Init() {
        base.Init();
        _panelList = new List<PanelBase>();
        _seasonRankModel = ModelManager.Get<SeasonRankModel>();
        _nationWarModel = ModelManager.Get<NationWarModel>();
        _nationWarMsg = ModelManager.Get<NationWarMsg>();
    }

    protected override void InitUI() {
        base.InitUI();

        _go.RaycastEnabled("bg/mask");
        GameObject go = _go.SearchIncludeChildren("CommonCloseBtn");
        go.RaycastEnabled();
        UIUtil.SetClickFunc(go, (go2) => { IsVisible = false; });
        _txtTip = _go.Search<Text>("tip");
        _btnTabList = new List<ButtonHelper>(2);
        for (int i = 0; i < 2; i++) {
            // The loop variable is copied so each button's closure keeps its own tab index rather
            // than the final loop value.
            int index = i;
            ButtonHelper btn = new ButtonHelper(_go.Search("btn" + (i + 1)));
            _btnTabList.Add(btn);
            btn.SetClickEvent(() => {
                HandleTabClick(index);
            });
        }

        _showItemDic = new Dictionary<Transform, RankItem>();
        GameObject scrollView = _go.Search("ScrollView");
        scrollView.RaycastEnabled();
        _gridScroller = scrollView.AddComponent<GridScroller>();
        _gridScroller.MoveType = UIPageViewScrollType.Vertical;
        _gridScroller._itemPrefab = scrollView.SearchIncludeChildren("item");
        _gridScroller._grid = scrollView.Search<RectTransform>("grid");
        _gridScroller.Init(OnScrollChange);

        _selfRankItem = new RankItem(_go.Search("selfInfo"));
    }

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
        _txtTip.text = LanguageManager.GetWord(_curTab == 0 ? 790103 : 790104);
        _rankList = _curTab == 0 ? _nationWarModel.RankHelper.ScoreRankShowList : _nationWarModel.RankHelper.SeasonRankList;
        // At most 100 rows are shown.
        _gridScroller.UpdateItemCount(Math.Min(_rankList.Count, 100), false);
        // The pinned row follows the active tab and is drawn with the self flag, which fixes its
        // background.
        NationWarRankVo rankVo = _curTab == 0 ? _nationWarModel.RankHelper.GetSelfScoreVo() : _nationWarModel.RankHelper.GetSelfSeasonRankVo();
        _selfRankItem.SetData(rankVo, true);
    }

    private void HandleTabClick(int tab) {
        // Clicking the tab that is already active does nothing, so it sends no repeated server
        // request.
        if (_curTab == tab) {
            return;
        }
        _curTab = tab;
        _btnTabList.Selected(tab);
        if (_curTab == 0) {
            _nationWarMsg.ReqNationWarScoreRank();
        }else if(_curTab == 1) {
            _seasonRankModel.OnMsgGetSeasonRankList(70);
        }
        // Draws at once from cached data; the reply event triggers a second redraw.
        UpdateList();
    }

    /// <summary>
    /// Season updates redraw only while tab 1 is active, so a late reply cannot replace the score
    /// list.
    /// </summary>
    private void ListenSeasonRankListUpdate(object obj) {
        if(_curTab == 1) {
            UpdateList();
        }
    }

    private void ListenNationWarScoreUpdate(object obj) {
        if(_curTab == 0) {
            UpdateList();
        }
    }

    protected override void RegistEvents() {
        RegistEvent(EventEnum.OnNationWarScoreUpdate, ListenNationWarScoreUpdate);
        RegistEvent(EventEnum.SeasonRankListUpdate, ListenSeasonRankListUpdate);
    }

    protected override void OnShow() {
        base.OnShow();
        _panelList.Foreach((panel) => { panel.OnViewShow(); });
        // Each opening starts on the score tab and requests fresh data.
        HandleTabClick(0);
    }

    protected override void OnHide() {
        base.OnHide();
        _panelList.Foreach((panel) => { panel.OnViewHide(); });
        // Resetting to -1 lets the HandleTabClick(0) on the next show pass the guard, even if tab
        // 0 was the last one selected.
        _curTab = -1;
    }

    public override void Dispose() {
        base.Dispose();
        _panelList.ForeachDispose();
        _panelList.Clear();
    }
}
