/*
 * Assembles the market screen from child views. A type-button list, an item list and a bag view
 * are built over named child objects and kept in _viewList, and OnShow, OnHide and OnDispose
 * forward to them in insertion order. The item list and bag view hold references to each other, so
 * a selection in one clears the other's highlight. OnShow pushes the stored type and subtype pair
 * into the type list and refreshes the owned-gold text, which every MoneyUpdate event also
 * refreshes.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class MarkView : BaseMarketView
{
    private GameObject _buyBtn;
    private Text _ownMoneyTxt;
    private Image _priceIcon;
    private Image _ownIcon;
    /// <summary>
    /// Built and hidden here but never added to _viewList, so it gets none of the forwarded show,
    /// hide or dispose calls.
    /// </summary>
    private MarketBatchBuyView _batchBuyView;
    private MarketListView _itemListView;
    private MarketTypeBtnListView _typeListView;
    private MarketbagView _bagView;

    private const int DEFAULT_SUB_TYPE = 103;
    private const int DEFAULT_TYPE = 1;

    /// <summary>
    /// OnShow casts element 0 to MarketTypeBtnListView, so the type list must stay the first entry
    /// added.
    /// </summary>
    private List<BaseMarketView> _viewList = new List<BaseMarketView>();

    /// <summary>
    /// Selection applied on each OnShow: SetSubType overwrites these, otherwise the default
    /// constants are used.
    /// </summary>
    int subType = DEFAULT_SUB_TYPE;
    int type = DEFAULT_TYPE;

    protected override void InitView()
    {
        base.InitView();
        _buyBtn = GetGameObject("buyBtn");
        _ownMoneyTxt = GetComponent<Text>("txts/ownMoney");
        _priceIcon = GetComponent<Image>("money0");
        MoneyUtil.GetMoneyIconSprite(_priceIcon, 2, false);
        _ownIcon = GetComponent<Image>("money1");
        MoneyUtil.GetMoneyIconSprite(_ownIcon, 2, false);


        _batchBuyView = new MarketBatchBuyView();
        _batchBuyView.gameObject = GetGameObject("BatchBuy");
        _batchBuyView.isActive = false;

        _typeListView = new MarketTypeBtnListView();
        _typeListView.gameObject = GetGameObject("typeScroll");
        _typeListView.isActive = true;
        _viewList.Add(_typeListView);

        _itemListView = new MarketListView();
        _itemListView.gameObject = GetGameObject("marketItemListView");
        _itemListView.isActive = true;
        _viewList.Add(_itemListView);

        _typeListView.parentView = this;

        _bagView = new MarketbagView();
        _bagView.gameObject = GetGameObject("marketBagView");
        _viewList.Add(_bagView);

        // Cross-links let an item-list click hide the bag's selection border and a bag click clear
        // the item list's selected item.
        _itemListView._bagView = _bagView;
        _bagView._marketListView = _itemListView;


        var guildToMoneyButton = UIButton.Get(GetGameObject("_btnGold"));
        guildToMoneyButton._onClick = (g) => { BuyUtil.GuildToGetCoin(2, false); };
    }

    public void SetType(int subType, int type)
    {
        _itemListView.SetType(subType, type);
        // Records the choice in the first cached open-view entry of WndTransaction: type into
        // param1, subtype into param2.
        WndTransaction.OpenViewCacheDic[0].param1 = type;
        WndTransaction.OpenViewCacheDic[0].param2 = subType;
    }

    protected override void InitEvent()
    {
        base.InitEvent();
        EventManager.Regist(EventEnum.MoneyUpdate, UpdateSelfMoney);
    }

    public override void OnShow()
    {
        base.OnShow();
        _viewList.ForEach((item) => { item.OnShow(); });

        UpdateSelfMoney(null);
        (_viewList[0] as MarketTypeBtnListView).SetType(subType, type);
    }

    public override void OnHide()
    {
        base.OnHide();
        _viewList.ForEach((item) => { item.OnHide(); });
    }

    /// <summary>
    /// The index argument is dropped; the base always receives 0.
    /// </summary>
    public override void SetSubType(int subtype, int type = 1, int index = 0)
    {
        base.SetSubType(subtype, type, 0);
        this.subType = subtype;
        this.type = type;
    }

    public override void OnDispose()
    {
        base.OnDispose();
        // Removes the handler registered in InitEvent before the children are disposed.
        EventManager.UnRegist(EventEnum.MoneyUpdate, UpdateSelfMoney);
        _viewList.ForEach((item) => { item.OnDispose(); });
    }

    void UpdateSelfMoney(object obj)
    {
        _ownMoneyTxt.text = BagModel.NumOwn(MoneyType.GOLD).ToString();
    }
}
