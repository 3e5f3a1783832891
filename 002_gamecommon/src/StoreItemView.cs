/*
 * Shows one store entry: the item cell, name, price with an optional original price and line, a
 * discount badge, the remaining purchase count and a needed marker. SetTemplate stores the
 * ShopItemTemplate and redraws through UpdateView, which also positions the price and recomputes
 * the limit state. UpdateLimitNum grays out and blocks a sold-out entry. A click selects the entry
 * and calls the constructor's callback. Holding the press on an entry that is already selected
 * fires downCallBack repeatedly through two chained timers until release. Clear resets the view,
 * stops those timers and disposes the cell.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class StoreItemView : BaseSubView
{
	private Image _selectImg;

	private GameObject _cellGo;
	private TemplateItemCell _cell;
	private Image _moneyIcon;
	private Image _sellOutImg;
	private Image _needImg;
	private BRIBETEC.UI.IconHelper _moneyIconHelper;

	private Text _nameTxt;
	private Text _moneyTxt;
	private Text _newmoneyTxt;
	private Text _lvTxt;
	private Text _discount;
	private GameObject _discountGo;
	private GameObject _lineGo;

	private GameObject _redMaskGo;

	/// <summary>
	/// Layout constants in UI units that UpdateMoneyPos uses to center the price icon and text.
	/// </summary>
	static float IconWidth = 36f;
	static float NamePosX = 100f;
	static float NameWidth = 200f;

	private Action<StoreItemView> _callback;

	private bool _isSelect;
	public bool isSelect
	{
		get { return _isSelect; }
		set
		{
			if (_isSelect == value)
			{
				return;
			}
			_isSelect = value;
			if (_selectImg) _selectImg.gameObject.SetActive(_isSelect);
		}
	}

	private bool _isNeed;

	public bool isNeed
	{
		get { return _isNeed; }
		set
		{
			if (value == _isNeed)
			{
				return;
			}
			_isNeed = value;
			if (_needImg) _needImg.gameObject.SetActive(_isNeed);
		}
	}

    #region 点击按钮事件
    public ShopItemTemplate shopTemplate;


	public Action<StoreItemView> downCallBack;

	/// <summary>
	/// A timer id is zero when no timer is pending; OnItemUpHandler relies on this to skip
	/// cancelling.
	/// </summary>
	private int timerId;
	private int startTimerId;
	#endregion

	public StoreItemView(Action<StoreItemView> callback, GameObject go = null) : base(go)
	{
		_callback = callback;
		isSelect = false;
	}

	#region 重写父类方法
	protected override void InitView()
	{
		base.InitView();

		_selectImg = GetComponent<Image>("selectImg");
		_selectImg.gameObject.SetActive(false);

		_cellGo = GetGameObject("CommonItemCell");
		_cell = new TemplateItemCell();
		_cell.go = _cellGo;
		_cell.listener._onClick = null;
		// Once the cell has loaded, it is made fully opaque and the remaining-count and sold-out
		// state is applied again.
		_cell.onLoaded = ()=>
        {
			_cell.SetAlpha(1);
		    UpdateLimitNum();
        };

		_sellOutImg = GetComponent<Image>("sta");

		_moneyIcon = GetComponent<Image>("moneyIcon");
		_moneyIconHelper = new BRIBETEC.UI.IconHelper(_moneyIcon, true);

		_needImg = GetComponent<Image>("needed");

		_nameTxt = GetComponent<Text>("name");
		_moneyTxt = GetComponent<Text>("price");
		_newmoneyTxt = GetComponent<Text>("newprice");
		_lvTxt = GetComponent<Text>("lv");
		_discount = GetComponent<Text>("discount");
		_discountGo = GetGameObject("zheBg");
		_lineGo = GetGameObject("line");

		_redMaskGo = GetGameObject("mask");
		Util.SetActiveExt(_redMaskGo, false);
	}

    protected override void InitEvent()
	{
		base.InitEvent();
		UIButton.Get(_gameObject)._onClick = OnItemClickHandler;
		UIButton.Get(_gameObject)._onDown = OnItemDownHandler;
		UIButton.Get(_gameObject)._onUp = OnItemUpHandler;
	}


	#endregion

	#region 设置

	public void SetTemplate(ShopItemTemplate template)
    {
		shopTemplate = template;
		UpdateView();

		if (shopTemplate != null && shopTemplate.itemCfg != null) RefreshNeedState();
	}

	public void RefreshNeedState()
    {
		isNeed = StoreModel.CheckItemIsNeeded(shopTemplate.itemCfg.ID);
    }

	public void UpdateView()
	{
		if (shopTemplate == null || shopTemplate.itemCfg == null)
		{
			Debug.LogError("商店表不存在数据");
			return;
		}


		gameObject.name = string.Format("item_{0}", shopTemplate.itemCfg.ID);
        _nameTxt.text = shopTemplate.itemCfg.ItemName;
        // During an activity discount, the price text shows the config price and newprice shows
        // the template's current Price, with the line object shown. Otherwise only the template
        // Price is shown.
        if (shopTemplate.IsInActivityDiscount)
        {
			_moneyTxt.text = shopTemplate.shopCfg.Price.ToString();
			_newmoneyTxt.gameObject.SetActive(true);
			_lineGo.SetActive(true);
			_newmoneyTxt.text = shopTemplate.Price.ToString();
		}
        else
        {
			_moneyTxt.text = shopTemplate.Price.ToString();
			_newmoneyTxt.gameObject.SetActive(false);
			_lineGo.SetActive(false);
		}

        if (shopTemplate.shopCfg.Discount > 0)
        {
			_discount.gameObject.SetActive(true);
			_discountGo.SetActive(true);
			_discount.text = shopTemplate.shopCfg.Discount.ToString();
		}
        else
        {
			_discount.gameObject.SetActive(false);
			_discountGo.SetActive(false);
		}

		_cell.templateId = shopTemplate.itemCfg.ID;

		// BuyType 1 takes the icon from the money type and BuyType 2 from the cost item's config
		// icon; any other value leaves the previous icon in place.
		if (shopTemplate.shopCfg.BuyType == 1)
		{
			StoreUtil.SetShopMoneyIcon(_moneyIcon, shopTemplate.shopCfg.MoneyType);
		}
        else if (shopTemplate.shopCfg.BuyType == 2)
        {
			var iconCfg = ConfigManager.GetConfig<ConfigItemBase>(shopTemplate.shopCfg.CostItemID);
			_moneyIconHelper.SetIcon(iconCfg.Icon);
		}

		UpdateLimitNum();

		UpdateMoneyPos();
	}

	private void UpdateMoneyPos()
    {
		// The icon, a 6-unit gap and the price text are centered within the name span. For a text
		// 40 wide, the width is 82, the icon sits at (200 - 82) / 2 + 100 = 159, and the text at
		// 159 + 36 + 6 = 201.
		var width = IconWidth + _moneyTxt.preferredWidth + 6;
		var icon_x = (NameWidth - width) / 2 + NamePosX;
		var txt_x = icon_x + IconWidth + 6;
		
		UIUtil.SetX(_moneyIcon.rectTransform, icon_x);
		UIUtil.SetX(_moneyTxt.rectTransform, txt_x);
	}

	public void UpdateLimitNum()
    {
        // An unlimited entry hides the count and stays enabled. A limited one shows the remaining
        // count while it is above zero, and becomes sold out at zero or below.
        if (!shopTemplate.isLimit())
        {
			_lvTxt.gameObject.SetActive(false);
			DisableItem(false);
			return;
		}
        if (shopTemplate.limitNum > 0)
        {
			_lvTxt.gameObject.SetActive(true);
			_lvTxt.text = string.Format("剩余:{0}", shopTemplate.limitNum.ToString());
			DisableItem(false);
		}
		else
		{
			_lvTxt.gameObject.SetActive(false);
			DisableItem(true);
		}
	}

	private void DisableItem(bool value)
    {
		_sellOutImg.gameObject.SetActive(value);
		UGUITools.SetGray(_gameObject, value);
		UIEventListener.Get(_gameObject).enable = !value;
	}

	#endregion



	#region 事件
	private void OnItemClickHandler(GameObject go)
    {
		isSelect = true;
		if (_callback != null) _callback(this);
	}

    private void OnItemDownHandler(GameObject go)
    {
		// A long press is armed only on an entry that is already selected, so the first press on
		// an entry just selects it through the click.
		if (!_isSelect)
        {
			return;
        }
		// After 0.5 s, the one-shot start timer clears its own id and registers a 0.1 s timer that
		// calls downCallBack.
		startTimerId = TimerManager.Regist(0.5f, (id) =>
		{
			timerId = TimerManager.Regist(0.1f, OnTimerCallback, true, 1000);
			startTimerId = 0;
		}, 1);
	}

	private void OnTimerCallback(int id)
    {
        if (downCallBack != null)
        {
			downCallBack(this);
        }
    }

	private void OnItemUpHandler(GameObject go)
    {
		if (startTimerId != 0)
		{
			TimerManager.UnRegist(startTimerId);
		}


		if (timerId != 0)
        {
			TimerManager.UnRegist(timerId);
        }
		startTimerId = 0;
		timerId = 0;
	}

	#endregion

	public void Clear()
	{
		shopTemplate = null;
		_callback = null;
		isSelect = false;
		_nameTxt.text = "";
		isNeed = false;
		_lvTxt.text = "";

		DisableItem(false);
		// Passing null works because the handler ignores its argument; the call stops any pending
		// long-press timers.
		OnItemUpHandler(null);
		_cell.Dispose();
	}
}
