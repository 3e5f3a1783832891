/*
 * Shows an activity exchange shop: a vertically scrolling grid of shop entries bought with an
 * activity item, plus a tip giving how many of that item the player owns. SetParam resolves the
 * activity as a CommonActivityCollectVo. OnShow fills the grid from cached data and asks the
 * server for details, and detail or bag events redraw it. The scroller recycles row Transforms;
 * each one gets a single CollectItem, created on first use and rebound to whatever index the row
 * currently shows.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;
using BRIBETEC.Linq;
using BRIBETEC.UI;

public class WndCommonActivityCollect : WndBase
{
    private CommonActivityModel _commonActivityModel;
    private CommonActivityMsg _commonActivityMsg;

    private List<PanelBase> _panelList;

    private Text _txtTip;
    private GridScroller _gridScroller;

    /// <summary>
    /// Keyed by the recycled row Transform so each row object gets exactly one view, which is
    /// disposed in Dispose.
    /// </summary>
    private Dictionary<Transform, CollectItem> _showItemDic;

    private CommonActivityCollectVo _collectVo;
    private bool _isCombineService;
    
    public override void Init()
    {
        base.Init();
        _panelList = new List<PanelBase>();
        _commonActivityModel = ModelManager.Get<CommonActivityModel>();
        _commonActivityMsg = ModelManager.Get<CommonActivityMsg>();
    }

    protected override void InitUI()
    {
        base.InitUI();

        _txtTip = _go.Search<Text>("tip");
        _showItemDic = new Dictionary<Transform, CollectItem>();
        GameObject itemScrollView = _go.Search("ScrollView");
        itemScrollView.RaycastEnabled();
        _gridScroller = itemScrollView.AddComponent<GridScroller>();
        _gridScroller.MoveType = UIPageViewScrollType.Vertical;
        _gridScroller._itemPrefab = itemScrollView.SearchIncludeChildren("item");
        _gridScroller._grid = itemScrollView.Search<RectTransform>("grid");

        // OnScrollChange is the callback the scroller uses to fill a row.
        _gridScroller.Init(OnScrollChange);
    }

    private void OnScrollChange(Transform trans, int index)
    {
        CollectItem item;
        // Created only the first time a Transform appears; later calls reuse it and just rebind
        // its data.
        if (!_showItemDic.ContainsKey(trans))
        {
            item = new CollectItem(trans.gameObject);
            _showItemDic.Add(trans, item);
        }
        // index is a position in CollectList, whose count is given to the scroller in
        // UpdateCollectInfo.
        var config = _collectVo.CollectList[index];
        var itemView = _showItemDic[trans];
        itemView.SetData(config, _collectVo.LingPaiItemId);
    }

    private void UpdateCollectInfo()
    {
        // Tips is a format string whose first placeholder receives the owned count of the activity
        // item.
        _txtTip.text = string.Format(_collectVo.Info.Tips, BagModel.NumOwn(_collectVo.LingPaiItemId));
        // Resets the item count so the rows rebind with the current list, prices and stock.
        _gridScroller.UpdateItemCount(_collectVo.CollectList.Count, false, false);
    }

    private void ListenCommonActivityDetailUpdate(object obj)
    {
        UpdateCollectInfo();
    }

    private void ListenBagUpdate(object obj)
    {
        UpdateCollectInfo();
    }

    protected override void RegistEvents()
    {
        RegistEvent(EventEnum.OnCommonActivityDetailUpdate, ListenCommonActivityDetailUpdate);
        RegistEvent(EventEnum.bagUpdate, ListenBagUpdate);
    }

    protected override void SetParam(params object[] paramlist)
    {
        base.SetParam(paramlist);
        int id = (int)paramlist[0];
        _isCombineService = (bool)paramlist[1];
        // `as` gives null when the found activity is of another type, so the ID must belong to a
        // collect activity.
        _collectVo = _commonActivityModel.ActivityHelper.GetActivityList(_isCombineService ? CommonActivityTypeEnum.CombineActivity : CommonActivityTypeEnum.CommonActivity).First(v => v.Id == id) as CommonActivityCollectVo;
        if (IsVisible)
            OnShow();
        else
            IsVisible = true;
    }

    protected override void OnShow()
    {
        base.OnShow();
        _panelList.Foreach(panel =>
        {
            panel.OnViewShow();
        });
        // Draws from cached data first and then requests details; the detail event redraws the
        // grid when they arrive.
        UpdateCollectInfo();
        _commonActivityMsg.ReqActivityInfo(_collectVo.Id);
    }

    protected override void OnEndShow()
    {
        base.OnEndShow();
        // Copies the container's sorting order so this window draws on the container's layer.
        sortingOrder = ViewManager.Get<WndCommonActivity>().sortingOrder;
    }

    protected override void OnHide()
    {
        base.OnHide();
        _panelList.Foreach(panel =>
        {
            panel.OnViewHide();
        });
    }

    public override void Dispose()
    {
        base.Dispose();
        _panelList.ForeachDispose();
        _panelList.Clear();
        _showItemDic.Values.ForeachDispose();
        _showItemDic.Clear();
    }

    #region CollectItem
    /// <summary>
    /// One shop row: an icon that opens an item tip, the name, the price, a sold-out marker and a
    /// buy button.
    /// </summary>
    class CollectItem : BaseItemView
    {
        private Text _txtName;
        private Text _txtMoney;
        private GameObject _imgEmpty;
        private IconHelper _icon;
        private IconHelper _imgMoney;
        private ButtonHelper _btnBuy;

        /// <summary>
        /// The item paid with, set in each SetData call because rows are reused.
        /// </summary>
        private int _lingPaiItemId;
        private ConfigShopconfig _shopConfig;

        public CollectItem(GameObject go, ScrollRect scrollRect = null)
            : base(go, scrollRect)
        {
            InitView();
        }

        protected sealed override void InitView()
        {
            base.InitView();
            bxm.RaycastEnabled("bg");
            _icon = new IconHelper(bxm.Search("icon"), true);
            _txtName = bxm.Search<Text>("txtName");
            _txtMoney = bxm.SearchIncludeChildren<Text>("txtMoney");
            _txtName.horizontalOverflow = HorizontalWrapMode.Overflow;
            _imgEmpty = bxm.Search("shoukong");
            _btnBuy = new ButtonHelper(bxm.Search("btnBuy"));
            _imgMoney = new IconHelper(bxm.SearchIncludeChildren<Image>("imgMoney"), true);
            _imgMoney.SetVisible(false);

            _icon.SetClickEvent(o =>
                {
                    // The stored config is checked because a click can come before any SetData
                    // call.
                    if (_shopConfig != null)
                        ViewManager.Get<WndTemplateItemTip>().Show(ConfigManager.GetConfig<ConfigItemBase>(_shopConfig.ItemID), ItemMenuType.None, TipCloseOptions.Out);
                });
            _btnBuy.SetClickEvent(() => 
            {
                if (_shopConfig != null)
                {
                    StoreModel storeModel = ModelManager.Get<StoreModel>();
                    // A purchase of one is sent only if the player owns at least the price and the
                    // entry is either unlimited (LimitItemNum 0) or still has stock left. For
                    // example, a price of 50 with 30 owned sends nothing.
                    if(BagModel.NumOwn(_lingPaiItemId) >= _shopConfig.Price)
                        if (ConfigManager.GetConfig<ConfigShopconfig>(_shopConfig.ID).LimitItemNum == 0 || storeModel.GetShopItemTemplateByShopId(_shopConfig.ID).limitNum > 0)
                        {
                            storeModel.ReqShopBuy(_shopConfig.ID, 1);
                        }
                }
            });
        }

        public void SetData(ConfigShopconfig vo, int lingPaiItemId)
        {
            _shopConfig = vo;
            _lingPaiItemId = lingPaiItemId;
            bxm.name = "item_" + vo.ItemID;
            ConfigItemBase configItemBase = ConfigManager.GetConfig<ConfigItemBase>(vo.ItemID);
            _icon.SetIcon(configItemBase.Folder, configItemBase.Icon);
            _icon.SetQuality(configItemBase.Quality);
            // Limited entries show the remaining stock on the icon; for unlimited ones the number
            // is hidden.
            if (ConfigManager.GetConfig<ConfigShopconfig>(_shopConfig.ID).LimitItemNum > 0)
                _icon.SetNum(string.Format("剩:{0}", ModelManager.Get<StoreModel>().GetShopItemTemplateByShopId(_shopConfig.ID).limitNum), 24, "fefefe", "000000", TextAnchor.MiddleRight);
            _icon.SetNumVisible(ConfigManager.GetConfig<ConfigShopconfig>(_shopConfig.ID).LimitItemNum > 0);
            _txtName.text = configItemBase.ItemName;
            _txtMoney.text = vo.Price.ToString();
            // Sold out means the entry is limited and has no stock left.
            bool isEmpty = ConfigManager.GetConfig<ConfigShopconfig>(_shopConfig.ID).LimitItemNum > 0 && ModelManager.Get<StoreModel>().GetShopItemTemplateByShopId(vo.ID).limitNum <= 0;
            _imgEmpty.SetActive(isEmpty);
            // Greyed when the player cannot afford the entry or it is sold out, which mirrors the
            // checks the buy click makes.
            _btnBuy.SetGray(BagModel.NumOwn(_lingPaiItemId) < _shopConfig.Price || isEmpty);
        }

        public override void Dispose()
        {
            // Releases the helpers this row created.
            _icon.Dispose();
            _imgMoney.Dispose();
            _btnBuy.Dispose();
        }
    }
    #endregion
}
