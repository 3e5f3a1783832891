/*
 * Shows a ranking window for one rank configuration: a scrolling list of entries, a row for the
 * player's own rank and three tab headings. Show stores the configuration and makes the window
 * visible. OnShow then requests the list from RankModel, and the OnRankInfoUpdate event copies the
 * model's list and refreshes the scroller. GridScroller reuses row transforms, each wrapped once
 * in a RankItem stored by transform. Clicking a row broadcasts its index, so every row updates its
 * highlight.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;
using BRIBETEC.UI;

public class WndOpenServicesRank: WndBase
{
    RankModel _rankModel;
    private List<PanelBase> _panelList;
    ConfigCommonrank _config;


    private GridScroller _gridScroller;
    /// <summary>
    /// Maps each reused row transform to its RankItem, so a row's view is built only once.
    /// </summary>
    private Dictionary<Transform, RankItem> _showItemDic;
    private List<RankData> _rankList;
    private RankItem _selfRankItem;




    private Text _txtTitle;
    private List<Text> _txtRankTabList;

    public override void Init()
    {
        base.Init();
        _panelList = new List<PanelBase>();
        _rankModel = ModelManager.Get<RankModel>();
    }

    protected override void InitUI()
    {
        base.InitUI();

        _go.RaycastEnabled("go","mask");

        GameObject closebtn = _go.SearchIncludeChildren("btnClose");
        closebtn.RaycastEnabled();
        closebtn.SetClickFunc(delegate
        {
            IsVisible = false;
        });

        _txtTitle = _go.Search<Text>("title");
        _txtRankTabList = new List<Text>();
        // Exactly three tab labels are looked up. OnShow fills them from the configuration's
        // comma-separated tab text, which must hold at least three entries.
        for (int i = 0; i < 3; i++)
        {
            Text txt = _go.Search<Text>(string.Format("titles/txt{0}", i));
            _txtRankTabList.Add(txt);
        }

        _selfRankItem = new RankItem(_go.Search("selfInfo"));
        _showItemDic = new Dictionary<Transform, RankItem>();
        GameObject parentSrcoll = _go.Search("ScrollView");
        parentSrcoll.RaycastEnabled();

        _gridScroller = parentSrcoll.AddComponent<GridScroller>();
        _gridScroller.MoveType = UIPageViewScrollType.Vertical;
        _gridScroller._itemPrefab = parentSrcoll.SearchIncludeChildren("item");
        _gridScroller._grid = parentSrcoll.Search<RectTransform>("grid");
        _gridScroller.Init(OnScrollChange);
    }

    /// <summary>
    /// The scroller calls this when a row transform is bound to a list index; the index must fall
    /// within the current rank list.
    /// </summary>
    private void OnScrollChange(Transform trans, int index)
    {
        if (!_showItemDic.ContainsKey(trans))
        {
            RankItem itemView = new RankItem(trans.gameObject);
            _showItemDic.Add(trans, itemView);
        }

        RankData vo = _rankList[index];
        RankItem item = _showItemDic[trans];
        item.SetData(vo, index);
    }

    private void UpdateRankList()
    {
        _gridScroller.UpdateItemCount(_rankList.Count,false,false);
        // Configuration 38 skips the own-rank row; every other configuration expects the model to
        // hold a self-rank entry for its ID.
        if (_config.ID != 38) {
            _selfRankItem.SetData(_rankModel.selfRankDic[_config.ID], -1);
        }
    }

    #region EVENT

    void ListenRankInfoUpdate(object obj)
    {
        _rankList = _rankModel.rankDataDic[_config.ID];
        UpdateRankList();
    }

    private void ListenRankClick(object obj)
    {
        int index = (int)obj;
        // Each row compares the clicked index with its own, so only the clicked row shows the
        // highlight.
        _showItemDic.Values.Foreach(v => v.Selected(index));
    }

    
    #endregion

    protected override void RegistEvents()
    {
        RegistEvent(EventEnum.OnRankInfoUpdate, ListenRankInfoUpdate);
        RegistEvent(EventEnum.OnOpenServicesRankClick, ListenRankClick);
    }

    /// <summary>
    /// The configuration must be set before IsVisible, because OnShow reads it.
    /// </summary>
    public void Show(int openServicesRankId)
    {
        _config = ConfigManager.GetConfig<ConfigCommonrank>(openServicesRankId);

        IsVisible = true;
    }

    protected override void OnShow()
    {
        base.OnShow();

        _panelList.Foreach(panel => panel.OnViewShow());
        _rankModel.ReqRankListInfo(RoleControl.SelfPlayerID,_config.ID);

        _txtTitle.text = _config.RankTitle;
        List<string> ranks = StringUtil.FormatStr2List(_config.RankTab,',');
        for (int i = 0; i < _txtRankTabList.Count; i++)
        {
            _txtRankTabList[i].text = ranks[i];
        }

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
        _showItemDic.Values.ForeachDispose();
    }

    class RankItem:
        BaseItemView,
        IDisposable
    {
        private List<GameObject> _bgList;
        private GameObject _imgSelected;
        private IconHelper _imgRank;
        private Text _txtRank;
        private Text _txtName;
        private Text _txtDetail;

        private int _index;
        public RankItem(GameObject go, ScrollRect scrollRect = null) : base(go, scrollRect)
        {
            InitView();
        }

        protected override sealed void InitView()
        {
           
            base.InitView();
            _bgList = new List<GameObject>();
            // Optional alternating backgrounds bg1 and bg2, added only when present.
            for (int i = 0; i < 2; i++)
            {
                GameObject view = bxm.SearchIncludeChildren("bg" + (i + 1));
                if (view)
                {
                    _bgList.Add(view);
                }
            }

            if (_bgList.Count > 0)
            {
                bxm.RaycastEnabled("bg1");
                bxm.RaycastEnabled("bg2");
            }

            _imgSelected = bxm.SearchIncludeChildren("bg3");

            _imgRank = new IconHelper(bxm.Search<Image>("imgRank"),true);
            _txtRank = bxm.Search<Text>("rank");
            _txtName = bxm.Search<Text>("name");
            _txtDetail = bxm.Search<Text>("detail");

            bxm.SetClickFunc(delegate(GameObject o)
            {
                // The own-rank row is bound with index -1, so clicking it sends nothing.
                if (_index >= 0)
                {
                    EventManager.Send(EventEnum.OnOpenServicesRankClick, _index);
                }
            });

        }

        public void SetData(RankData vo,int index)
        {
            _index = index;
            _txtRank.text = vo.position != -1 ? ((vo.data.position + 1).ToString()) :LanguageManager.GetWord(1001653);
            _txtName.text = vo.data.name;
            long value = (long)vo.data.value;
            ConfigCommonrank config = ConfigManager.GetConfig<ConfigCommonrank>(vo.type);
            // For configuration 35 the value is split into thousands and a remainder: 12345 is
            // shown as 12 and 345.
            if (config.ID == 35)
            {
                _txtDetail.text = string.Format(config.RankText, value/1000,value%1000);
            }
            else if (config.ID == 38)
            {
                // Configuration 38 takes the name and the detail from the second and third
                // value-list entries.
                _txtName.text = vo.valueList[1];
                _txtDetail.text = vo.valueList[2];
            }
            else if (config.ID == 51 || config.ID == 52)
            {
                // Configurations 51 and 52 show the formatted value only on the player's own entry
                // and "-" elsewhere.
                _txtName.text = vo.valueList[1];
                _txtDetail.text = vo.playerId == RoleControl.SelfPlayerID? string.Format(config.RankText, value) : "-";
            }
            else
            {
                _txtDetail.text = string.Format(config.RankText, value);
            }

            // Positions 0 to 2 show icons top1 to top3 instead of the rank number.
            bool visible = vo.position >= 0 && vo.position < 3;
            if (visible)
            {
                _imgRank.SetIcon("ui/rank", "top" + (vo.position + 1));
            }
            _imgRank.SetVisible(visible);
            _txtRank.SetActive(!visible);

            for (int i = 0; i < _bgList.Count; i++)
            {
                // Rows alternate backgrounds by index parity: index 3 gives 3 % 2 = 1, so only bg2
                // is active.
                _bgList[i].SetActive(index%2 == i);
            }

            if (_imgSelected)
            {
                // The highlight is cleared on rebinding; a later click event sets it again.
                _imgSelected.SetActive(false);
            }
           
        }

        public void Selected(int index)
        {
            if (_imgSelected)
            {
                _imgSelected.SetActive(_index == index);
            }
        }

        /// <summary>
        /// Only the icon helper holds resources to release.
        /// </summary>
        public override void Dispose()
        {
            _imgRank.Dispose();
        }
    }


}
