/*
 * Runs a pre-sale stall panel that pairs a left-hand list of market type buttons, built from the
 * stall model's marketTypeMap, with a right-hand item-type view. It also caches two currency icon
 * and text pairs. InitView creates the child views and sets the default selection, which OnVisible
 * and SetType then use. Showing and hiding the panel register and remove the MoneyUpdate handler
 * and the two top-up button handlers as matching pairs, so they are live only while the panel is
 * visible. SetType records the selected main type and sub-type and refreshes the item-type view
 * for that sub-type.
 */
using UnityEngine;
using UnityEngine.UI;

public class StallNewPreSale : BaseStallNewView
{
    private int _selectType;
    private int _selectSubType;
    private StallNewTypeBtnListView _typeListView;
    private StallNewItemTypeView _itemTypeView;
    private Image _ownMoneyIcon;
    private Text _ownMoneyTxt;
    private Image _ownMoney2Icon;
    private Text _ownMoney2Txt;

    public StallNewPreSale() : base(null)
    {
    }

    public override void OnDispose()
    {
        // Child views are disposed before the base class tears down this view.
        _typeListView.OnDispose();
        _itemTypeView.OnDispose();
        base.OnDispose();
    }

    protected override void InitView()
    {
        base.InitView();
        _typeListView = new StallNewTypeBtnListView((int) EventEnum.BtnTypeViewOnClicked,
            ModelManager.Get<StallNewModel>().marketTypeMap);
        _typeListView.gameObject = GetGameObject("leftPanel/typeScroll");
        _typeListView.isActive = true;
        _typeListView.parentView = this;
        _itemTypeView = new StallNewItemTypeView(GetGameObject("rightPanel/itemType"), true);
        _itemTypeView.isActive = false;

        _ownMoneyIcon = GetComponent<Image>("money/moneyIcon");
        MoneyUtil.GetMoneyIconSprite(_ownMoneyIcon, 1);
        _ownMoneyTxt = GetComponent<Text>("money/txt/money");

        _ownMoney2Icon = GetComponent<Image>("money2/moneyIcon");
        MoneyUtil.GetMoneyIconSprite(_ownMoney2Icon, 1);
        _ownMoney2Txt = GetComponent<Text>("money2/txt/money");
        
        // This default of 1/101 matches the selection that OnVisible passes to the type list.
        _selectType = 1;
        _selectSubType = 101;
    }

    public override void SetType(int subType, object obj)
    {
        base.SetType(subType, obj);
        // obj must be a boxed int, because unboxing any other type throws InvalidCastException.
        int selectType = (int) obj;
        _selectType = selectType;
        _selectSubType = subType;
        _itemTypeView.isActive = true;
        _itemTypeView.UpdateView(subType);
    }

    protected override void OnVisible()
    {
        base.OnVisible();
        OnMoneyUpdate();
        _typeListView.SetType(1, 101);
        _itemTypeView.isActive = true;
        // The optional parameter of OnMoneyUpdate lets it act as this event handler and also be
        // called directly above.
        EventManager.Regist(EventEnum.MoneyUpdate, OnMoneyUpdate);
        
        UIButton.Get(GetGameObject("money/btnGold"))._onClick = OpenAddGoldMoneyView;
        UIButton.Get(GetGameObject("money2/btnGold"))._onClick = OpenAddYuanBaoView;
    }

    protected override void OnInvisible()
    {
        base.OnInvisible();
        _itemTypeView.isActive = false;
        EventManager.UnRegist(EventEnum.MoneyUpdate, OnMoneyUpdate);
        
        // Clearing the handlers stops the top-up buttons from acting while the panel is hidden.
        UIButton.Get(GetGameObject("money/btnGold"))._onClick = null;
        UIButton.Get(GetGameObject("money2/btnGold"))._onClick = null;
    }
    
    private void OnMoneyUpdate(object obj = null)
    {
        _ownMoneyTxt.text =(BagModel.NumOwn(1)).ToString();
        _ownMoney2Txt.text =(BagModel.NumOwn(1)).ToString();
    }

    private void OpenAddGoldMoneyView(GameObject go)
    {
        BuyUtil.GuildToGetCoin(1);
    }
    
    private void OpenAddYuanBaoView(GameObject go)
    {
        BuyUtil.GuildToGetCoin(1);
    }
}
