/*
 * Shows the market's buy page: a first-level category list on the left, an item-type panel on the
 * right, and two money displays with top-up buttons. InitView builds the child views and sets the
 * default categories 1 and 101. OnVisible passes those categories to the type list. SetType
 * overwrites them and refreshes the item-type panel. Event and button hookups made in OnVisible
 * are undone in OnInvisible.
 */
using game_common.net_msg;
using UnityEngine;
using UnityEngine.UI;

public class StallNewBuyView : BaseStallNewView
{
    private GameObject _buyBtn;

    private GameObject _gridGo;
    private GameObject _itemGo;

    private Text _ownMoneyTxt;
    private Image _ownMoneyIcon;

    private Text _ownMoney2Txt;
    private Image _ownMoney2Icon;

    private StallNewTypeBtnListView _typeListView;
    private StallNewItemTypeView _itemTypeView;

    public StallNewBuyView() : base(null)
    {
    }

    public override void OnDispose()
    {
        _typeListView.OnDispose();
        _itemTypeView.OnDispose();
    }

    /// <summary>
    /// obj must be a boxed int, because the cast fails on anything else. It is stored as
    /// _showSubType, and subType is stored as _showSubType1. The item-type view gets the preset
    /// indices before its tabs are reset and it is refreshed with subType.
    /// </summary>
    public override void SetType(int subType, object obj)
    {
        base.SetType(subType, obj);
        int type = (int)obj;
        _showSubType = type;
        _showSubType1 = subType;
        _itemTypeView.SetPreShowInfo(_showIndex, _showSubIndex, _showSubType, _showSubType1, _showSubType2);
        SetTabInfoToDefault();
        _itemTypeView.isActive = true;
        _itemTypeView.UpdateView(subType);
    }

    protected override void InitView()
    {
        base.InitView();
        _buyBtn = GetGameObject("buyBtn");
        _gridGo = GetGameObject("leftPanel/typeScroll/grid");
        _itemGo = GetGameObject("leftPanel/typeScroll/grid/typeItem");
        _itemGo.SetActive(false);

        //加载一级导航
        _typeListView = new StallNewTypeBtnListView(1011, ModelManager.Get<StallNewModel>().marketTypeMap);
        // The list is given an existing scene object and this view as its parent, rather than
        // building its own.
        _typeListView.gameObject = GetGameObject("leftPanel/typeScroll");
        _typeListView.isActive = true;
        _typeListView.parentView = this;

        _itemTypeView = new StallNewItemTypeView(GetGameObject("rightPanel/itemType"),false);
        // The item-type panel stays inactive until OnVisible or SetType turns it on.
        _itemTypeView.isActive = false;

        _ownMoneyIcon = this.GetComponent<Image>("money/moneyIcon");
        MoneyUtil.GetMoneyIconSprite(_ownMoneyIcon, 1, false);
        _ownMoneyTxt = this.GetComponent<Text>("money/txt/money");

        _ownMoney2Icon = this.GetComponent<Image>("money2/moneyIcon");
        MoneyUtil.GetMoneyIconSprite(_ownMoney2Icon, 1, false);
        _ownMoney2Txt = this.GetComponent<Text>("money2/txt/money");

        // These defaults are what OnVisible hands to the type list until SetType replaces them.
        _showSubType = 1;
        _showSubType1 = 101;
        OnMoneyUpdate();
    }

    protected override void OnVisible()
    {
        base.OnVisible();
        OnMoneyUpdate();
        _typeListView.SetType(_showSubType, _showSubType1);
        _itemTypeView.isActive = true;
        // The money texts follow MoneyUpdate only while the page is visible; OnInvisible removes
        // this registration.
        EventManager.Regist(EventEnum.MoneyUpdate, OnMoneyUpdate);
        UIButton.Get(GetGameObject("money/btnGold"))._onClick = OpenAddGoldMoneyView;
        UIButton.Get(GetGameObject("money2/btnGold"))._onClick = OpenAddYuanBaoView;
    }

    protected override void OnInvisible()
    {
        _itemTypeView.isActive = false;
        EventManager.UnRegist(EventEnum.MoneyUpdate, OnMoneyUpdate);
        UIButton.Get(GetGameObject("money/btnGold"))._onClick = null;
        UIButton.Get(GetGameObject("money2/btnGold"))._onClick = null;
        // The base hide runs last, after this view's own handlers are cleared.
        base.OnInvisible();
    }

    private void OnMoneyUpdate(object obj = null)
    {
        _ownMoneyTxt.text = BagModel.NumOwn(1, true, 0).ToString();
        _ownMoney2Txt.text = BagModel.NumOwn(1, true, 0).ToString();
    }

    private void OpenAddGoldMoneyView(GameObject go)
    {
        BuyUtil.GuildToGetCoin(1, false);
    }

    private void OpenAddYuanBaoView(GameObject go)
    {
        BuyUtil.GuildToGetCoin(1, false);
    }
}
