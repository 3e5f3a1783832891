/*
 * Shows the details of one selected shop item, lets the player pick a quantity and starts the
 * purchase. SetInfo is the entry point: it stores the template and pushes its tab, buy type, money
 * type and cost item through property setters that refresh the icons. It then either rebuilds the
 * description and counters or resets the panel when the template is null. Every change to the
 * quantity passes through the buyNum setter, so the plus and minus buttons, the hold-to-repeat
 * timers and the numeric keyboard share one clamping and cost path. Buying checks level,
 * prerequisite tasks, the purchase limit and ability state, saves the request in StoreModel, then
 * either sends it or opens an exchange window; a later exchange-success event resumes the saved
 * purchase.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using UnityEngine;
using UnityEngine.UI;

using BRIBETEC.Base.Utils;
using BRIBETEC.UI;


public class StoreItemInfoView : BaseSubView {
	private Button _buyBtn;
	private Button _rechargeBtn;
	private Button _addBtn;

	private Button _infoBtn;

	private UIButton _btnDescChivalrous;
	private GameObject _minusBtn;
	private GameObject _plusBtn;

	private GameObject _noSelectImagView;
	private Text _noSelectText;

	private GameObject _yuanBaoAddPanel;   //使用元宝的时候 添加元宝按钮
	private Button _addExBtn;

	private Text _ownExText;
	private IconHelper _totalIcon;
	private IconHelper _ownIcon;
	private Text _numTxt;
	private Text _costTxt;
	private Text _ownTxt;
	private Text _desTxt;

	private Text _itemNameText;

	/// <summary>
	/// Scrolling is switched on only when the description is taller than DefaultScrollHeight (see
	/// UpdateDesTxt) and is off otherwise.
	/// </summary>
	private ScrollRect _scroll;

	//默认的详情ScrollView高度
	private float DefaultScrollHeight = 175f;

	private GameObject _detailGo;

	private ShopItemTemplate _shopTemplate;

	private ShopItemTemplate shopTemplate {
		get { return _shopTemplate; }
		set { _shopTemplate = value; }
	}
	private GameObject _numBtnsGo;
	private Text _limitText;
	/// <summary>
	/// Written only through the buyNum setter, so it always holds a value already clamped by
	/// CheckBtyNum: 0 to 99 with no template, 1 to 99 with one.
	/// </summary>
	private int _buyNum;
	private BagModel _bagModel;

	// 当前货币类型、当前所属商店，用来记录购买时用什么方式购买的
	private int _moneyType;
	/// <summary>
	/// SetInfo assigns this field directly rather than through storeTab, so UpdateAddBtnState does
	/// not run there; UpdateView sets the add button itself instead.
	/// </summary>
	private int _storeTab;
	private int _buyType;
	private int _costItemId;

	/// <summary>
	/// UpdateNoSelectTxt, UpdateView and ResetView read this template's shopCfg directly, even when
	/// no item is selected, so it has to be assigned before SetInfo is called.
	/// </summary>
	private ShopItemTemplate _defaultItemTemplate;

	/// <summary>
	/// The early return means the add button and the ingot panel are refreshed only when the tab
	/// actually changes.
	/// </summary>
	public int storeTab {
		get { return _storeTab; }
		set {
			if (_storeTab == value)
				return;
			_storeTab = value;
			UpdateAddBtnState();
		}
	}

	public ShopItemTemplate defaultItemTemplate {
		get { return _defaultItemTemplate; }
		set { _defaultItemTemplate = value; }
	}

	/// <summary>
	/// Every assignment refreshes the icons through UpdateMoneyIcon, which also hides the recharge
	/// button and refreshes the owned and cost text.
	/// </summary>
	public int moneyType {
		get { return _moneyType; }
		set { _moneyType = value; UpdateMoneyIcon(); }
	}

	/// <summary>
	/// UpdateMoneyIcon and UpdateCostItemIcon branch on _buyType, so this must be set before
	/// moneyType and costItemId, as SetInfo does.
	/// </summary>
	public int buyType {
		get { return _buyType; }
		set {
			if (_buyType == value)
				return;
			_buyType = value;
		}
	}

	public int costItemId {
		get { return _costItemId; }
		set { _costItemId = value; UpdateCostItemIcon(); }
	}

	/// <summary>
	/// Clamp, display, then recompute the cost. Example: with limitNum 5 and Price 20, assigning 7
	/// stores 5, shows "5" and sets the cost text to 100.
	/// </summary>
	public int buyNum {
		get { return _buyNum; }
		set {
			_buyNum = CheckBtyNum(value);
			if (_numTxt)
				_numTxt.text = _buyNum.ToString();
			UpdateCostTxt();
		}
	}

	/// <summary>
	/// 检查购买数量，并返回合法的数
	/// </summary>
	/// <param name="num"></param>
	/// <returns></returns>
	private int CheckBtyNum(int num) {
		// With no template, zero is allowed so ResetView can show an empty quantity; with a
		// template, the minimum is 1.
		if (shopTemplate == null) {
			num = num < 0 ? 0 : num;
		} else {
			num = num < 1 ? 1 : num;

			int limitNum = shopTemplate.limitNum;
			if (limitNum > 0 && num > limitNum) {
				num = limitNum;

				// Calling the plus-button release handler cancels the hold-to-repeat timers. A
				// held plus button therefore stops at the limit instead of showing the tip again
				// on every tick.
				OnPlusBtnUpClickHandler(null);
				QuickTips.ShowMsg(LanguageManager.GetWord(1002060)); //已达限购数量，无法继续购买
			}
		}

		// The cap of 99 is applied after the limit check, so with limitNum 150 the result still
		// never exceeds 99.
		if (num > 99) num = 99;
		return num;
	}

	/// <summary>
	/// Holds the digits typed on the numeric keyboard as one number; it is reset when the keyboard
	/// opens and when reset is pressed.
	/// </summary>
	private int clickNum = 0;

	/// <summary>
	/// 根据限购来计算最大购买数量, 用特许证、声望购买时
	/// </summary>
	private int maxCanBuyNum_limit() {
		// For items without a limit the result stays 1. Example for a limited item: owning 250
		// with Price 100 gives 2, then it is capped at limitNum. Owning less than the price gives
		// 0, which the buyNum setter raises to 1.
		int maxNum = 1;

		if (shopTemplate.isLimit()) {
			//根据拥有的特许证限制
			int own = BagModel.NumOwn(shopTemplate.shopCfg.MoneyType);
			int count = own / shopTemplate.Price;
			maxNum = count;

			if (maxNum > shopTemplate.limitNum)
				maxNum = shopTemplate.limitNum;
		}

		return maxNum;
	}

	public StoreItemInfoView(GameObject go = null)
		: base(go) {
	}

	/// <summary>
	/// Children are looked up by path under this view's root, so these paths have to match the
	/// object hierarchy.
	/// </summary>
	protected override void InitView() {
		base.InitView();

		_bagModel = ModelManager.Get<BagModel>();

		_buyBtn = GetComponent<Button>("buyBtn");
		_rechargeBtn = GetComponent<Button>(("rechargeBtn"));
		_addBtn = GetComponent<Button>("addBtn");
		_btnDescChivalrous = GetGameObject("btnDescChivalrous").AddMissingComponent<UIButton>();
		_btnDescChivalrous.gameObject.SetActive(false);
		_minusBtn = GetGameObject("numBtns/minusBtn");
		_plusBtn = GetGameObject("numBtns/plusBtn");
		var totalIconImage = GetComponent<Image>("totalIcon");
		_totalIcon = new IconHelper(totalIconImage);

		var ownIconImage = GetComponent<Image>("ownIcon");
		_ownIcon = new IconHelper(ownIconImage);

		_ownTxt = GetComponent<Text>("txts/ownTxt");

		_numTxt = GetComponent<Text>("numBtns/numTxt");
		// Makes the number text clickable; the click opens the numeric keyboard through
		// OnNumTxtClick.
		_numTxt.raycastTarget = true;

		_costTxt = GetComponent<Text>("txts/costTxt");

		_noSelectImagView = GetGameObject("noSelectView");
		_noSelectText = GetComponent<Text>("noSelectView/selectText");

		_detailGo = GetGameObject("detail");
		_desTxt = GetComponent<Text>("detail/scroll/des");
		_itemNameText = GetComponent<Text>("detail/itemName");

		_limitText = GetComponent<Text>("txts/limitText");

		_scroll = GetComponent<ScrollRect>("detail/scroll");
		// The scroll stays disabled until UpdateDesTxt finds the text too tall.
		_scroll.enabled = false;

		_numBtnsGo = GetGameObject("numBtns");

		_yuanBaoAddPanel = GetGameObject("yuanBaoAddPanel");
		_addExBtn = GetComponent<Button>("yuanBaoAddPanel/addBtnEx");
		_ownExText = GetComponent<Text>("yuanBaoAddPanel/ownNum");

		UIEventListener.Get(this._numTxt.gameObject)._onClick = OnNumTxtClick;

		// The recharge button is greyed out in a cross server, and OnRechargeBtnClickHandler
		// refuses there as well.
		_rechargeBtn.gameObject.SetGray(RoleControl.SelfData.isInCrossServer);

		_totalIcon.SetClickEvent(OnMoneyIconClick);
		_ownIcon.SetClickEvent(OnMoneyIconClick);
		_infoBtn = this.GetComponent<Button>("infoBtn");
		_infoBtn.onClick.AddListener(delegate() {
			ViewManager.Get<WndTip>().ShowNormal(LanguageManager.GetWord(280005), 360f, TextAnchor.MiddleLeft);
		});
	}

	/// <summary>
	/// Opens an item tip only when the money type id resolves to an item config that is not a money
	/// config; plain currencies show nothing.
	/// </summary>
	private void OnMoneyIconClick(GameObject go) {
		ConfigItemBase item = ConfigManager.GetConfig<ConfigItemBase>(_moneyType);
		if (item == null || item is ConfigItemmoney) {
			return;
		}
		ViewManager.Get<WndTemplateItemTip>().Show(item, ItemMenuType.None, TipCloseOptions.Out);
	}

	protected override void InitEvent() {
		base.InitEvent();

		_buyBtn.onClick.AddListener(OnBuyBtnClickHandler);

		UIButton.Get(this._buyBtn.gameObject);

		_rechargeBtn.onClick.AddListener(OnRechargeBtnClickHandler);
		UIButton.Get(this._rechargeBtn.gameObject);

		this._addBtn.onClick.AddListener(OnAddBtnClickHandler);
		UIButton.Get(this._addBtn.gameObject);

        this._addExBtn.onClick.AddListener(OnAddBtnExClickHandler);
        UIButton.Get(this._addExBtn.gameObject);

        _btnDescChivalrous._onClick = OnOpenChivalrousDescHander;
		// Click subtracts one, press starts the delayed repeat timer, and release cancels it; the
		// plus button below is wired the same way.
		UIButton.Get(_minusBtn)._onClick = OnMinusBtnClickHandler;
		UIButton.Get(_minusBtn)._onDown = OnMinusBtnDownClickHandler;
		UIButton.Get(_minusBtn)._onUp = OnMinusBtnUpClickHandler;

		UIButton.Get(_plusBtn)._onClick = OnPlusBtnClickHandler;
		UIButton.Get(_plusBtn)._onDown = OnPlusBtnDownClickHandler;
		UIButton.Get(_plusBtn)._onUp = OnPlusBtnUpClickHandler;

		// Bag and money changes both refresh the owned and cost text, and a successful exchange
		// resumes a pending purchase. OnDispose removes all three registrations.
		EventManager.Regist(EventEnum.bagUpdate, UpdateOwnTxt);
		EventManager.Regist(EventEnum.MoneyUpdate, UpdateOwnTxt);
		EventManager.Regist(EventEnum.OnExchangeMoneySuccess, OnExchangeMoneySuccess);
	}

	/// <summary>
	/// 设置商品详细信息
	/// </summary>
	/// <param name="template"></param>
	public void SetInfo(ShopItemTemplate template) {
		shopTemplate = template;
		if (shopTemplate == null) {
			ResetView();
		} else {
			// The tab is set before UpdateView reads it. buyType is set before moneyType and
			// costItemId because their icon refreshes depend on it.
			_storeTab = shopTemplate.shopCfg.TabIndex;
			this.buyType = shopTemplate.shopCfg.BuyType;
			this.moneyType = shopTemplate.shopCfg.MoneyType;
			this.costItemId = shopTemplate.shopCfg.CostItemID;
			UpdateView();
		}

		// Runs in both branches so the counters follow the new money type, or the cleared state.
		UpdateOwnTxt(null);
		_noSelectImagView.gameObject.SetActive(null == shopTemplate);
		UpdateNoSelectTxt();

		// When StoreModel reports the item as needed, its needed count replaces the default
		// quantity chosen by UpdateView; it is still clamped by CheckBtyNum.
		if (template != null) {
			if (StoreModel.CheckItemIsNeeded(template.itemCfg.ID)) {
				NeedItemInfo need = StoreModel.GetNeedItemInfo(template.itemCfg.ID);
				this.buyNum = need.needNum;
			}
		}
	}

	/// <summary>
	/// Maps 1 to 7 to localized day names; any other value falls back to the same text as 1.
	/// </summary>
	private string GetDay(int day) {
		switch (day) {
			case 1:
				return LanguageManager.GetWord(1001708);
			case 2:
				return LanguageManager.GetWord(1001709);
			case 3:
				return LanguageManager.GetWord(1001710);
			case 4:
				return LanguageManager.GetWord(1001711);
			case 5:
				return LanguageManager.GetWord(1002061);
			case 6:
				return LanguageManager.GetWord(1002062);
			case 7:
				return LanguageManager.GetWord(1002063);
			default:
				return LanguageManager.GetWord(1001708);
		}
	}

	/// <summary>
	/// 更新没有选择物品详细信息栏的开启时间提示
	/// </summary>
	private void UpdateNoSelectTxt() {
		// Uses the default template's refresh config. RefreshType 2 shows the weekday and hour, 1
		// shows only the hour, and a missing config or any other type shows the generic text.
		ShopItemTemplate defaultTemplate = defaultItemTemplate;
		var shopRefreshData = ConfigManager.GetConfig<ConfigShoprefreshconfig>(defaultTemplate.shopCfg.RefreshID);
		if (shopRefreshData == null) {
			_noSelectText.text = LanguageManager.GetWord(1002064);
			return;
		}

		switch (shopRefreshData.RefreshType) {
			case 2:
				_noSelectText.text = LanguageManager.GetWord(15001, GetDay(shopRefreshData.WeekDay), shopRefreshData.RefreshHour);
				break;
			case 1:
				_noSelectText.text = LanguageManager.GetWord(15002, shopRefreshData.RefreshHour);
				break;
			default:
				_noSelectText.text = LanguageManager.GetWord(1002064);
				break;
		}
	}

	public void UpdateLimitBuyNum() {
		if (shopTemplate == null) {
			return;
		}
		if (shopTemplate.isLimit()) {
			this.buyNum = maxCanBuyNum_limit();
		}
	}

	private void UpdateView() {
		// Limited items start at the most the player can afford within the limit; all others start
		// at 1.
		this.buyNum = shopTemplate.isLimit() ? maxCanBuyNum_limit() : 1;
		UpdateOwnTxt(null);
		UpdateDesTxt();

		// These conditions match the branches of OnOpenChivalrousDescHander, so the button is
		// shown only when a click has something to display.
		bool isShowBtn = 8 == moneyType || 6 == moneyType || 17 == moneyType || IsMoneyTypeItem();
		_btnDescChivalrous.gameObject.SetActive(isShowBtn);
		// The quantity buttons are hidden for money type 17.
		_numBtnsGo.SetActive(!(17 == moneyType));

		Util.SetActiveExt(_infoBtn.gameObject, _storeTab == 2 && defaultItemTemplate.shopCfg.SubTabIndex == 1206);
		// && binds tighter than ||, so the button shows on tab 1 for any sub tab, or on tab 3 when
		// the sub tab is not 1305.
		this._addBtn.gameObject.SetActive(_storeTab == 3 && defaultItemTemplate.shopCfg.SubTabIndex != 1305 || _storeTab == 1);
	}

	/// <summary>
	/// Returns true when the money type id resolves to an item config that is not a money config,
	/// meaning the price is paid in an ordinary item.
	/// </summary>
	private bool IsMoneyTypeItem() {
		ConfigItemBase item = ConfigManager.GetConfig<ConfigItemBase>(_moneyType);
		if (item == null || item is ConfigItemmoney) {
			return false;
		}
		return true;
	}

	private void UpdateDesTxt() {
		Util.SetActiveExt(this._detailGo, true);
		string title = string.Format("<color=#{0}>{1}</color>", Quality.GetQualityColorStr(shopTemplate.itemCfg.Quality), shopTemplate.itemCfg.ItemName);
		_itemNameText.text = title;
		StringBuilder desStr = new StringBuilder();
		desStr.Append(LanguageManager.GetWord(1000262) + shopTemplate.itemCfg.TypeName);
		desStr.Append("\n");

		int selfLevel = RoleControl.SelfData._level;
		// Below UseLevel a different localized prefix is used, and a closing </color> tag is added
		// after the level.
		if (selfLevel >= shopTemplate.itemCfg.UseLevel) {
			desStr.Append(LanguageManager.GetWord(1000284) + shopTemplate.itemCfg.UseLevel);
		} else {
			desStr.Append(LanguageManager.GetWord(1002065) + shopTemplate.itemCfg.UseLevel + "</color>");
		}
		desStr.Append('\n');

		// Each BaseAttr entry is read as [attribute id, raw value]. Entries whose id has no
		// attribute definition are skipped and produce no text.
		if (shopTemplate.itemCfg is ConfigItemequip) {
			desStr.Append(LanguageManager.GetWord(1002066));
			desStr.Append("<color=#" + ColorUtil.ToHex(ColorUtil.Colors[1]).ToString("x") + ">");
			List<List<int>> baseAttr = (shopTemplate.itemCfg as ConfigItemequip).BaseAttr;
			for (int i = 0; i < baseAttr.Count; i++) {
				ConfigAttributedefinenew cad = ConfigManager.GetConfig<ConfigAttributedefinenew>(baseAttr[i][0]);
				string attrName = "";
				string attrValue = "";
				if (cad != null) {
					attrName = AttriUtil.GetAttriNameById(baseAttr[i][0]);
					attrValue = AttriUtil.GetAttriValue(baseAttr[i][0], baseAttr[i][1]);
					desStr.Append(attrName);
					desStr.Append(" +");
					desStr.Append(attrValue);
					desStr.Append(" ");
				}
			}
			desStr.Append("</color>\n");
		}

		// ExpiryDate is read as minutes: under 60 it shows minutes, under 1440 whole hours,
		// otherwise whole days. Example: 150 gives 2 hours and 3000 gives 2 days, because of
		// integer division.
		if (!string.IsNullOrEmpty(shopTemplate.itemCfg.ExpiryDate) && shopTemplate.itemCfg.ExpiryDate != "0") {
			int minute = StringUtil.Str2Int(shopTemplate.itemCfg.ExpiryDate);
			if (minute > 0) {
				string txt = "";
				if (minute < 60) {
					txt = String.Format(LanguageManager.GetWord(1001168), minute);
				} else if (minute < 1440) {
					txt = string.Format(LanguageManager.GetWord(1002067), minute / 60);
				} else {
					txt = string.Format(LanguageManager.GetWord(1002068), minute / 1440);
				}
				desStr.Append(String.Format(LanguageManager.GetWord(1000594), txt));
			}
		}


		desStr.Append("\n");
		desStr.Append(shopTemplate.itemCfg.Descript);
		_desTxt.text = desStr.ToString();

		// The text rect is sized to its content. In the tall branch the Y expression reduces to
		// DefaultScrollHeight / 2; for example, a height of 275 gives -50 + 137.5 = 87.5, the same
		// value the short branch sets.
		_desTxt.rectTransform.SetHeight(_desTxt.preferredHeight);
		if (_desTxt.preferredHeight > DefaultScrollHeight) {
			_scroll.enabled = true;
			_desTxt.rectTransform.SetY(-(_desTxt.preferredHeight - DefaultScrollHeight) / 2 + _desTxt.preferredHeight / 2);
		} else {
			_scroll.enabled = false;
			_desTxt.rectTransform.SetY(DefaultScrollHeight / 2);
		}
	}

	/// <summary>
	/// Both callers clear shopTemplate before this runs, so CheckBtyNum accepts buyNum = 0 and the
	/// cost text stays at 0.
	/// </summary>
	private void ResetView() {
		Util.SetActiveExt(_detailGo, false);
		_desTxt.text = string.Empty;
		_costTxt.text = "0";
		_costTxt.color = _ownTxt.color;
		_scroll.enabled = false;
		_desTxt.rectTransform.SetHeight(DefaultScrollHeight);

		this.buyNum = 0;


		// Unlike UpdateView, this test does not consider money types that are items.
		_btnDescChivalrous.gameObject.SetActive(8 == moneyType || 6 == moneyType || 17 == moneyType);
		_numBtnsGo.SetActive(!(17 == moneyType));

		Util.SetActiveExt(_infoBtn.gameObject, _storeTab == 2 && defaultItemTemplate.shopCfg.SubTabIndex == 1206);
		this._addBtn.gameObject.SetActive(_storeTab == 3 && defaultItemTemplate.shopCfg.SubTabIndex != 1305 || _storeTab == 1);
	}

	/// <summary>
	/// Compares the owned currency, or the owned cost item for item purchases, with Price * buyNum.
	/// Example: Price 30 and buyNum 4 give 120; owning 100 turns the text red.
	/// </summary>
	private void UpdateCostTxt() {
		int userNum = BagModel.NumOwn(_moneyType);
		if (this.buyType == (int)TypeMoneyType.Item) {
			userNum = BagModel.NumOwn(this.costItemId);
		}

		int costNum = shopTemplate != null ? shopTemplate.Price * buyNum : 0;
		_costTxt.text = costNum.ToString();
		if (userNum >= costNum) {
			_costTxt.color = GlobalDefine.COLOR_WHITE;
			return;
		}
		_costTxt.color = GlobalDefine.COLOR_RED;
	}

	/// <summary>
	/// The object parameter matches the event callback signature. The method does nothing while the
	/// store window is hidden.
	/// </summary>
	private void UpdateOwnTxt(object obj) {
		//兼容 GM 设置当前界面等级后的问题
		if (ViewManager.Get<WndStore>().IsVisible == false)
			return;

		if (null == _ownTxt)
			return;

		//更新拥有的货币数量
		int ownNum = BagModel.NumOwn(_moneyType);
		if (this.buyType == (int)TypeMoneyType.Item) {
			ownNum = BagModel.NumOwn(this.costItemId);
		}
		_ownTxt.text = ownNum.ToString();
		this.UpdateCostTxt();

		//更新拥有的元宝数量
		_ownExText.text = BagModel.NumOwn((int)ItemIdDef.Ream).ToString();
	}

	/// <summary>
	/// For buy type 2, both icons show the cost item's icon.
	/// </summary>
	private void UpdateCostItemIcon() {
		if (this._buyType == 2) {
			ConfigItemBase itembase = ConfigManager.GetConfig<ConfigItemBase>(this._costItemId);
			this._ownIcon.SetIcon(itembase.Icon);
			this._totalIcon.SetIcon(itembase.Icon);
		}
	}

	/// <summary>
	/// For buy type 1, the money config's specialIcon is read as a folder under "ui/" followed by a
	/// sprite name. The recharge button is hidden and the buy button is moved to x = 7 in every
	/// case.
	/// </summary>
	private void UpdateMoneyIcon() {
		if (this._buyType == 1) {
			ConfigItemmoney money = ConfigManager.GetConfig<ConfigItemBase>(this._moneyType) as ConfigItemmoney;
			List<string> specialIcon = money.specialIcon;
			string path = "ui/" + specialIcon[0];
			string name = specialIcon[1];
			this._ownIcon.SetIcon(path, name);
			this._totalIcon.SetIcon(path, name);
		}

		_rechargeBtn.gameObject.SetActive(false);
		_buyBtn.gameObject.GetComponent<RectTransform>().SetX(7);

		UpdateOwnTxt(null);
	}

	private void UpdateAddBtnState() {
		// This rule ignores the sub tab, unlike UpdateView and ResetView; whichever runs last
		// decides whether the button is visible.
		this._addBtn.gameObject.SetActive(_storeTab == 3 || _storeTab == 1);
        this._yuanBaoAddPanel.SetActive(_storeTab == 5 || _storeTab == 1);

        _ownExText.text = BagModel.NumOwn((int)ItemIdDef.Ream).ToString();
    }

	/// <summary>
	/// 是否被能力段限制不能购买
	/// </summary>
	/// <returns>true表示被限制</returns>
	private bool IsStateLimit() {
		// Applies only on tab 1. Constant config 200015 is read as rows of [sub tab, required
		// state]. The first row matching this item's sub tab gives the required state; with no
		// match it stays 0, so no limit applies to any non-negative state id.
		bool limit = false;
		if (_storeTab == 1) //能力段特殊商店，所有都要判断，限购&limit
		{
			ConfigConstconfig constCfg = ConfigManager.GetConfig<ConfigConstconfig>(200015);
			if (constCfg != null) {
				int stateId = ModelManager.Get<AbilityStateModel>().AbilityStateId;
				List<List<int>> limitList = StringUtil.FormatStr2Int2D(constCfg.ConstList);
				int limitStateId = 0;
				for (int i = 0; i < limitList.Count; i++) {
					if (limitList[i][0] == shopTemplate.shopCfg.SubTabIndex) {
						limitStateId = limitList[i][1];
						break;
					}
				}

				if (stateId < limitStateId)
					limit = true;
			}
		}

		return limit;
	}

	public void UpdateBuyLimit(int subIndex) {
		// The earlier message is cleared and the button un-greyed first, so nothing lingers when
		// switching to an unrestricted sub tab.
		_limitText.text = string.Empty;
		_buyBtn.SetGray(false);
		if (_storeTab == 1) //能力段特殊商店，所有都要判断，限购&limit
		{
			ConfigConstconfig constCfg = ConfigManager.GetConfig<ConfigConstconfig>(200015);
			if (constCfg != null) {
				int stateId = ModelManager.Get<AbilityStateModel>().AbilityStateId;
				List<List<int>> limitList = StringUtil.FormatStr2Int2D(constCfg.ConstList);
				int limitStateId = 0;
				for (int i = 0; i < limitList.Count; i++) {
					if (limitList[i][0] == subIndex) {
						limitStateId = limitList[i][1];
						break;
					}
				}

				// The same lookup as IsStateLimit, but for the given subIndex; it names the
				// required state and greys the buy button.
				if (stateId < limitStateId) {
					ConfigStatelevel limit = ModelManager.Get<AbilityStateModel>().GetAbilityStateBaseData(limitStateId);
					_limitText.text = String.Format(LanguageManager.GetWord(1002069), limit.StateName);
					_buyBtn.SetGray(true);
				}
			}
		}
	}

	private void OnBuyBtnClickHandler() {
		// Each failing check shows a tip and returns before any purchase request is stored.
		if (shopTemplate == null) {
			UIManager.Instance.ShowWnd<QuickTips>().ShowMessage(LanguageManager.GetWord(1002070)); //您还没有选择物品
			return;
		}

		ConfigShopconfig shopCfg = shopTemplate.shopCfg;
		RoleModel roleModel = ModelManager.Get<RoleModel>();
		if (roleModel.SelfScenePlayer == null) return;
		int level = roleModel.SelfScenePlayer.player.level;
		// LimitLevel is read as [min, max], both inclusive.
		if (shopCfg.LimitLevel != null) {
			if (level < shopCfg.LimitLevel[0] || level > shopCfg.LimitLevel[1]) {
				QuickTips.ShowMsg(LanguageManager.GetWord(180010, shopCfg.LimitLevel[0]));
				return;
			}
		}
		if (shopCfg.PreConditionTaskList != null && shopCfg.PreConditionTaskList.Count > 0) {
			for (int i = 0; i < shopCfg.PreConditionTaskList.Count; i++) {
				if (!ModelManager.Get<TaskModel>().IsFinishTask(shopCfg.PreConditionTaskList[i])) {
					ConfigTaskconfig taskcfg = ConfigManager.GetConfig<ConfigTaskconfig>(shopCfg.PreConditionTaskList[i]);
					QuickTips.ShowMsg(LanguageManager.GetWord(1002071) + (taskcfg == null ? LanguageManager.GetWord(1000048) : taskcfg.Title) + LanguageManager.GetWord(1002072));
					return;
				}
			}
		}

		//限购限制
		if (shopCfg.LimitItemNum > 0 && this.shopTemplate.limitNum < this.buyNum) {
			UIManager.Instance.ShowWnd<QuickTips>().ShowMessage(LanguageManager.GetWord(1002060)); //已达限购数量，无法继续购买
			return;
		}

		//能力段限制
		if (this.IsStateLimit()) {
			QuickTips.ShowMsg(LanguageManager.GetWord(1002074)); // 尚未达到能力段无法购买
			return;
		}

		//先保存购买信息，等可以购买了就直接去购买
		ModelManager.Get<StoreModel>().SetBuyInfo(BuyWay.Shop, shopCfg.ID, buyNum);
		this.BuyHandle();
	}

	/// <summary>
	/// For money purchases, CheckLackMoneyNum gives the shortfall. A shortfall in an exchangeable
	/// currency opens the exchange window with that amount, any other shortfall shows a tip, and no
	/// shortfall sends the request. Item purchases compare the owned count of the cost item with
	/// the total.
	/// </summary>
	private void BuyHandle() {
		if (shopTemplate == null) {
			return;
		}

		ConfigShopconfig shopCfg = shopTemplate.shopCfg;

		int costNum = this.buyNum * shopTemplate.Price;
		if (shopCfg.BuyType == (int)TypeMoneyType.Money) {				//货币购买
			int notEnough = MoneyUtil.CheckLackMoneyNum(shopCfg.MoneyType, costNum);
			if (notEnough > 0 && MoneyUtil.IsCanExchange(shopCfg.MoneyType)) {	//可以兑换才需要弹面板
				UIManager.Instance.ShowWnd<WndChangeMoney>(shopCfg.MoneyType, notEnough);
			} else if (notEnough > 0) {
				MoneyUtil.ShowNotEnoughTip(shopCfg.MoneyType);
			} else {
				ModelManager.Get<StoreModel>().ReqShopBuy(shopCfg.ID, buyNum);
			}
		} else if (shopCfg.BuyType == (int)TypeMoneyType.Item) {  		//道具购买
			int userNum = BagModel.NumOwn(shopCfg.CostItemID);
			ConfigItemBase cib = ConfigManager.GetConfig<ConfigItemBase>(shopCfg.CostItemID);
			if (userNum < costNum) {
				QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1000562), cib.ItemName));
				return;
			}
			ModelManager.Get<StoreModel>().ReqShopBuy(shopCfg.ID, buyNum);
		}
	}

	private void OnExchangeMoneySuccess(object obj) {
		var sm = ModelManager.Get<StoreModel>();
		var buyWay = sm.buyWay;
		// The purchase resumes only when the saved way is Shop. The saved info is then cleared, so
		// a later exchange does not buy again.
		if (buyWay == BuyWay.Shop) {
			this.BuyHandle();//“自动兑换购买的货币”的购买处理
			sm.ClearBuyInfo();
		}
	}

	private void OnRechargeBtnClickHandler() {
		if (RoleControl.SelfData.isInCrossServer) {
			QuickTips.ShowMsg(109001); //跨服不能充值
			return;
		}

		ViewManager.Get<WndMoneyChange>().Show(MoneyChangeTabIndex.Recharge, MoneyChangeType.Recharge);
	}

	private void OnAddBtnClickHandler() {
		// Types 1 and 2 open recharge. Type 3 opens the coin-source window when sharing is
		// available, otherwise silver exchange. Other types do nothing.
		if (_moneyType == 1) {//元宝----打开充值界面
			ViewManager.Get<WndMoneyChange>().Show(MoneyChangeTabIndex.Recharge, MoneyChangeType.Recharge);
		} else if (_moneyType == 2) { //绑钻----打开充值界面
			ViewManager.Get<WndMoneyChange>().Show(MoneyChangeTabIndex.Recharge, MoneyChangeType.Recharge);
		} else if (_moneyType == 3) { //银币----打开银币兑换界面
			if (HWModel.IsCanGetCoinFromShare()) {
				LuaManager.Instance.SetLuaWndVisible("WndSelectGetCoinWay", true);
			} else {
				ViewManager.Get<WndMoneyChange>().Show(MoneyChangeTabIndex.Recharge, MoneyChangeType.SilverExchange);
			}
		}
	}

    //点击“元宝不足”提示上的加号，打开充值界面
    private void OnAddBtnExClickHandler() {
        ViewManager.Get<WndMoneyChange>().Show(MoneyChangeTabIndex.Recharge, MoneyChangeType.Recharge);
    }

    private void OnOpenChivalrousDescHander(GameObject obj) {
		// Types 8, 6 and 17 show fixed tips, and type 8 includes the daily value. Item currencies
		// open the gain-way window for that item.
		if (8 == moneyType) {
			ViewManager.Get<WndTip>().ShowNormal(LanguageManager.GetWord(23002, RoleControl.SelfData.SyncData.player.daily_chivalrous), 400f, TextAnchor.MiddleLeft);
		} else if (6 == moneyType) {
			ViewManager.Get<WndTip>().ShowNormal(LanguageManager.GetWord(13014), 400f, TextAnchor.MiddleLeft);
		} else if (17 == moneyType) {
			ViewManager.Get<WndTip>().ShowNormal(LanguageManager.GetWord(23004), 400f, TextAnchor.MiddleLeft);
		} else if (IsMoneyTypeItem()) {
			ConfigItemBase item = ConfigManager.GetConfig<ConfigItemBase>(_moneyType);
			ViewManager.Get<WndGainWay>().Show(item);
		}
	}

	private void OnMinusBtnClickHandler(GameObject go) {
		buyNum -= 1;
	}

	public override void OnDispose() {
		// The template is cleared before ResetView so its zero quantity is accepted; the events
		// are removed so they no longer reach a disposed view.
		base.OnDispose();
		shopTemplate = null;

		EventManager.UnRegist(EventEnum.bagUpdate, UpdateOwnTxt);
		EventManager.UnRegist(EventEnum.MoneyUpdate, UpdateOwnTxt);
		EventManager.UnRegist(EventEnum.OnExchangeMoneySuccess, OnExchangeMoneySuccess);

		ResetView();

		_ownIcon.Dispose();
		_totalIcon.Dispose();
	}

	#region 拖动连续加减事件
	private int minusTimerId = 0;
	private int startMinusTimerId = 0;
	/// <summary>
	/// Any earlier timers are cancelled first so repeated presses do not stack. After a 0.5 s hold,
	/// the inner timer subtracts one every 0.1 s until release. The outer id is zeroed once it has
	/// fired.
	/// </summary>
	private void OnMinusBtnDownClickHandler(GameObject go) {
		if (startMinusTimerId != 0)
			TimerManager.UnRegist(startMinusTimerId);

		if (minusTimerId != 0)
			TimerManager.UnRegist(minusTimerId);

		startMinusTimerId = TimerManager.Regist(0.5f, (id) => {
			minusTimerId = TimerManager.Regist(0.1f, (ti) => {
				buyNum -= 1;
			}, true, 1000);
			startMinusTimerId = 0;
		}, 1);
	}

	/// <summary>
	/// Cancels whichever timer is active and zeros both ids, so the next press starts clean.
	/// </summary>
	private void OnMinusBtnUpClickHandler(GameObject go) {
		if (startMinusTimerId != 0)
			TimerManager.UnRegist(startMinusTimerId);

		if (minusTimerId != 0)
			TimerManager.UnRegist(minusTimerId);

		startMinusTimerId = 0;
		minusTimerId = 0;
	}

	private void OnNumTxtClick(GameObject go) {
		clickNum = 0;
		// The keyboard gets callbacks for digits, reset, tapping outside and OK.
		UIManager.Instance.GetWndIntance<WndNumKeyboard>().Show(OnNumClickCallback, ResetClickCallBack,
			new Vector3(118f, 214f, 0f), OnBlankCallback, OnOkClickCallback, false);
	}

	private void ResetClickCallBack() {
		buyNum = 0;
		clickNum = 0;
	}

	private void OnNumClickCallback(int num) {
		// Digits build a decimal number: typing 1, 2, 3 gives clickNum 123, while buyNum is
		// clamped to 99.
		clickNum = clickNum * 10 + num;
		buyNum = clickNum;
	}

	/// <summary>
	/// Keeps the last quantity confirmed with OK; tapping outside the keyboard restores it. The
	/// initial 0 becomes 1 once a template is set.
	/// </summary>
	private int _lastNum = 0;
	private void OnOkClickCallback(int i) {

		_lastNum = buyNum;
		UIManager.Instance.HideWnd<WndNumKeyboard>();
	}
	private void OnBlankCallback() {
		buyNum = _lastNum;
	}

	private void OnPlusBtnClickHandler(GameObject go) {
		buyNum += 1;
	}

	private int plusTimerId = 0;
	private int startPlusTimerId = 0;
	/// <summary>
	/// Mirror of the minus handlers. Reaching the purchase limit also ends the repeat through
	/// CheckBtyNum.
	/// </summary>
	private void OnPlusBtnDownClickHandler(GameObject go) {
		if (startPlusTimerId != 0)
			TimerManager.UnRegist(startPlusTimerId);

		if (plusTimerId != 0)
			TimerManager.UnRegist(plusTimerId);

		startPlusTimerId = TimerManager.Regist(0.5f, (id) => {
			plusTimerId = TimerManager.Regist(0.1f, (ti) => {
				buyNum += 1;
			}, true, 1000);
			startPlusTimerId = 0;
		}, 1);
	}

	private void OnPlusBtnUpClickHandler(GameObject go) {
		if (startPlusTimerId != 0)
			TimerManager.UnRegist(startPlusTimerId);

		if (plusTimerId != 0)
			TimerManager.UnRegist(plusTimerId);

		plusTimerId = 0;
		startPlusTimerId = 0;
	}
	#endregion
}
