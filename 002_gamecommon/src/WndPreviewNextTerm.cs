/*
 * Previews the limit-shop goods of a later term of a limited-time-offer activity. SetParam takes a
 * List<int> of [term, activity id] plus a combine flag, finds the offer activity, and shows or
 * reshows the window. OnShow asks the server for that term's shop list, and the OnGetLimitShopList
 * event sets the row count from ShopItemDict for the term. Each pooled cell Transform is wrapped
 * once in a NextTermShopItem, which fills the icon, name, price and discount from config and opens
 * an item tip when its icon is clicked.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;
using BRIBETEC.Linq;
using BRIBETEC.UI;

public class WndPreviewNextTerm : WndBase
{
    /// <summary>
    /// One shop row; its data comes from the limit-shop config entry named by the server record,
    /// then from the shop config and the item config that entry points to.
    /// </summary>
    class NextTermShopItem : BaseItemView
    {
        private Text _txtName;
        private Text _txtMoney;
        private GameObject _imgEmpty;
        private IconHelper _icon;
        private IconHelper _imgMoney;
        private ButtonHelper _btnBuy;
        private Text _txtLeft;
        private Text _txtDiscount;
        private ConfigShopconfig _shopConfig;
        private game_common.net_msg.ActivityLimitShopData _vo;
        private int _activityId;

        public NextTermShopItem(GameObject go, ScrollRect scrollRect = null) : base(go, scrollRect)
        {
            InitView();
        }

        protected sealed override void InitView()
        {
            base.InitView();
            _go.RaycastEnabled("bg");
            _icon = new IconHelper(_go.Search("icon"));
            _txtName = _go.Search<Text>("txtName");
            _txtMoney = _go.SearchIncludeChildren<Text>("txtMoney");
            _txtName.horizontalOverflow = HorizontalWrapMode.Wrap;
            _imgEmpty = _go.Search("shoukong");
            _imgMoney = new IconHelper(_go.SearchIncludeChildren<Image>("imgMoney"));
            _txtDiscount = _go.Search<Text>("discount/txt");
            // The tip uses the shop config from the last SetData call that found its config;
            // before that, the click does nothing.
            _icon.SetClickEvent(o =>
            {
                if (_shopConfig != null)
                {
                    ViewManager.Get<WndTemplateItemTip>().Show(ConfigManager.GetConfig<ConfigItemBase>(_shopConfig.ItemID), ItemMenuType.None, TipCloseOptions.Out);
                }
            });
        }

        public void SetData(game_common.net_msg.ActivityLimitShopData vo, int index)
        {
            _vo = vo;
            ConfigCommonactivitylimitshop config = ConfigManager.GetConfig<ConfigCommonactivitylimitshop>((int)vo.limitshop_id);
           
            // With no limit-shop config the method returns early, and the cell keeps whatever it
            // showed before.
            if (config == null)
            {
                return;
            }
            _shopConfig = ConfigManager.GetConfig<ConfigShopconfig>(config.Shopid);
            _go.name = "item_" + _shopConfig.ItemID;

            ConfigItemBase itemConfig = ConfigManager.GetConfig<ConfigItemBase>(_shopConfig.ItemID);
            _icon.SetIcon(itemConfig.Folder, itemConfig.Icon, false);
            _icon.SetQuality(itemConfig.Quality);
            _txtName.text = itemConfig.ItemName;
            _txtMoney.text = _shopConfig.Price.ToString();
            _txtDiscount.text = _shopConfig.Discount.ToString();
        }

        public override void Dispose()
        {
            _icon.Dispose();
            _imgMoney.Dispose();
            if (_btnBuy != null)
            {
                _btnBuy.Dispose();
            }
        }
    }

    private GridScroller _gridScroller;
    private Dictionary<Transform, NextTermShopItem> _showItemDic;
    private int _nextTerm;
    private int _activityId;
    private CommonActivityLimitedTimeOfferVo _offerVo;

    private CommonActivityModel _commonActivityModel;
    private CommonActivityMsg _commonActivityMsg;

    private bool _isCombineService;
    
    protected override void InitUI()
    {
        base.InitUI();
        InitView();
    }

    private void InitView()
    {
        _go.RaycastEnabled("CommonWnd", "mask");
        GameObject closeBtn = _go.SearchIncludeChildren<Transform>("CommonCloseBtn").gameObject;
        closeBtn.RaycastEnabled();
        // The close button only hides the window.
        UIUtil.SetClickFunc(closeBtn, delegate { IsVisible = false; });

        _showItemDic = new Dictionary<Transform, NextTermShopItem>();

        GameObject scrollView = _go.Search("ScrollView");
        scrollView.RaycastEnabled();
        _gridScroller = scrollView.AddComponent<GridScroller>();
        _gridScroller.MoveType = UIPageViewScrollType.Vertical;
        _gridScroller._itemPrefab = scrollView.SearchIncludeChildren("item");
        _gridScroller._grid = scrollView.Search<RectTransform>("grid");
        // Starts with no rows; UpdateShopList sets the count once data arrives.
        _gridScroller.Init(OnScrollChange, 0);
    }

    protected override void SetParam(params object[] paramlist)
    {
        base.SetParam(paramlist);
        // The models are fetched here rather than in Init, so SetParam must run before OnShow,
        // which uses _commonActivityMsg.
        _commonActivityModel = ModelManager.Get<CommonActivityModel>();
        _commonActivityMsg = ModelManager.Get<CommonActivityMsg>();
        
        // paramlist[0] must be a List<int> with at least two entries, [0] the term and [1] the
        // activity id; paramlist[1] is the combine flag.
        List<int> offer = paramlist[0] as List<int>;
        _isCombineService = (bool)paramlist[1];
        _nextTerm = offer[0];
        _activityId = offer[1];
        // First throws when no activity in the chosen list has this id; the as cast gives null for
        // another kind of activity.
        _offerVo = (_commonActivityModel.ActivityHelper.GetActivityList(_isCombineService ? CommonActivityTypeEnum.CombineActivity : CommonActivityTypeEnum.CommonActivity).First(v => v.Id == _activityId)) as CommonActivityLimitedTimeOfferVo;
        
        // If the window is already visible, OnShow reruns to request the new term's list;
        // otherwise setting IsVisible opens the window.
        if (IsVisible)
        {
            OnShow();
        }
        else
        {
            IsVisible = true;
        }
    }

    void OnScrollChange(Transform trans, int index)
    {
        if (!_showItemDic.ContainsKey(trans))
        {
            var item = new NextTermShopItem(trans.gameObject);
            _showItemDic.Add(trans, item);
        }
        // A term with no entry in ShopItemDict leaves the cell unbound.
        if (_offerVo.ShopItemDict.ContainsKey(_nextTerm))
        {
            List<game_common.net_msg.ActivityLimitShopData> itemList = _offerVo.ShopItemDict[_nextTerm];
            // Guards against an index past the end, for example when the term's list has shrunk
            // since the count was set.
            if (index >= itemList.Count)
            {
                return;
            }
            var shopListVo = itemList[index];
            NextTermShopItem item = _showItemDic[trans];
            item.SetData(shopListVo, index);
        }
    }

    private void UpdateShopList()
    {
        // Only a term with a non-null list changes the count; otherwise the previous count stays.
        if (_offerVo.ShopItemDict.ContainsKey(_nextTerm))
        {
            var list = _offerVo.ShopItemDict[_nextTerm];
            if (list != null)
            {
                _gridScroller.UpdateItemCount(list.Count, false, false);
            }
        }
    }

    private void OnGetLimitShopListHandler(object obj)
    {
        UpdateShopList();
    }

    protected override void RegistEvents()
    {
        base.RegistEvents();
        RegistEvent(EventEnum.OnGetLimitShopList, OnGetLimitShopListHandler);
    }

    protected override void OnShow()
    {
        base.OnShow();
        // Rows appear once OnGetLimitShopList fires and UpdateShopList sets the count.
        _commonActivityMsg.RequestActivityLimitShopInfo(_offerVo.Id, _nextTerm);
    }

    protected override void OnHide()
    {
        base.OnHide();
    }

    public override void Dispose()
    {
        base.Dispose();
    }
}
