/*
 * Confirms a draw whose keys must be bought automatically, showing the item, the quantity needed
 * and the cost. Show stores the item, needed count, draw type and times and makes the panel
 * visible; OnShow then clears the tick box, builds the text and sets the sorting order. Confirm
 * saves the tick-box choice to PlayerPrefs and calls DoGamble. If auto-buy is off, DoGamble first
 * asks the server to turn it on and resumes from the draw_key_auto_buy field callback once it is
 * on. With auto-buy on it checks the player's money and either opens recharge when the player is
 * short or requests the draw.
 */
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;
using BRIBETEC.UI;
using game_common.net_msg;

public class GambleTipPanel : PanelBase
{
	#region MemVar
	private GambleMsg _gambleMsg;
	private Text _txtContent;
	private ButtonHelper _btnConfirm;
	private ButtonHelper _btnCancel;
	private CheckMarkHelper _checkMark;
	private int _itemId;
	private int _needNum;
	private int _times;
	private int _gambleType;
	private Canvas _canvas;
	private int _changeRate;
	private bool _waitAutoBuy;
	#endregion

    #region Constructor
    public GambleTipPanel(GameObject basePanel) : base(basePanel) { }
    #endregion

    #region Init
    protected override void Init()
    {
		base.Init();
		_canvas = _basePanel.Search<Canvas>();
		_gambleMsg = ModelManager.Get<GambleMsg>();
		_basePanel.RaycastEnabled("bgs/mask");
		var btnClose = _basePanel.SearchIncludeChildren("CommonCloseBtn");
		btnClose.RaycastEnabled();
		UIUtil.SetClickFunc(btnClose, (GameObject go) => {
			SetVisible(false);
		});
		_txtContent = _basePanel.Search<Text>("content");
		// The initial state follows the auto-buy flag, but OnShow clears it through
		// UpdateNoticeInfo each time the panel opens.
		_checkMark = new CheckMarkHelper(_basePanel.Search("focusTip")) { IsOn = RoleControl.SelfPlayerData.draw_data.draw_key_auto_buy };
        _btnConfirm = new ButtonHelper(_basePanel.Search("btnConfirm"));
		_btnCancel = new ButtonHelper(_basePanel.Search("btnCancel"));
		_btnConfirm.SetClickEvent(() =>
		{
			//PlayerPrefs: 勾选时存当天23:59:59的时间，表示今天不再提示；否则存0
			PlayerPrefs.SetInt(string.Format("{0}-{1}", RoleControl.SelfPlayerID, GambleModel.GambleAutoBuyNoticeKey), 
				_checkMark.IsOn ? Util.GetUtcTimeByHourAndMin(23,59,59) : 0);
			DoGamble();
		});
		_btnCancel.SetClickEvent(() =>
		{
			IsVisible = false;
		});
    }

	private void UpdateContent()
	{
		// Zero means not yet loaded; the rate is read once from constant config 690001 and then
		// cached.
		if (_changeRate == 0)
		{
			var constConfig = ConfigManager.GetConfig<ConfigConstconfig>(690001);
			_changeRate = (int)constConfig.ConstValue;
		}
		var itemName = ConfigManager.GetConfig<ConfigItemBase>(_itemId).ItemName;
		var configShop = ConfigManager.GetConfig<ConfigShopconfig>(ConfigManager.GetConfig<ConfigFastbuyitem>(_itemId).ShopId);
		// Unit shop price of the item's fast-buy entry times the needed count: price 10 with 3
		// needed gives 30, and 30 times the rate is formatted as the second amount.
		var totalPrice = configShop.Price * _needNum;
		string numStr;
		numStr = ModelManager.Get<BagModel>().ConvertCountToStringDesc(totalPrice * _changeRate);
		_txtContent.text = LanguageManager.GetWord(370001,
			itemName,
			totalPrice,
			_needNum,
			numStr,
			itemName);
	}

	private void UpdateNoticeInfo()
	{
		_checkMark.IsOn = false;
	}

	private void UpdateSortingOrder()
	{
		if (_canvas)
		{
			// While the reward window is open the tip sits one above it; otherwise it sits 25
			// above the gamble window, two above the storage panel's offset.
			if (ViewManager.Get<WndGambleReward>().IsVisible)
				_canvas.sortingOrder = ViewManager.Get<WndGambleReward>().sortingOrder + 1;
			else
				_canvas.sortingOrder = ViewManager.Get<WndGamble>().sortingOrder + 25;
		}
	}

	private void DoGamble()
	{
		if (!RoleControl.SelfPlayerData.draw_data.draw_key_auto_buy)
		{
			// Marks that the next auto-buy update answers this request, so its callback continues
			// the draw.
			_waitAutoBuy = true;
			_gambleMsg.ReqChangeAutoBuyDrawKeyState();
		}
		else
		{
			var configSHop = ConfigManager.GetConfig<ConfigShopconfig>(ConfigManager.GetConfig<ConfigFastbuyitem>(_itemId).ShopId);
			// Same total as the one shown in the text; having exactly that amount is enough to
			// proceed.
			if (configSHop.Price * _needNum > ModelManager.Get<BagModel>().OwnMoney(configSHop.MoneyType))
			{
				UIManager.Instance.GetWndIntance<WndMoneyChange>().Show(MoneyChangeTabIndex.Recharge, MoneyChangeType.Recharge);
                QuickTips.ShowMsg(LanguageManager.GetError(108));
                IsVisible = false;
			}
			else
			{
				_gambleMsg.ReqGamble(_gambleType, _times);
				IsVisible = false;
			}
		}
	}

	private void ListenGambleAutoBuyDrawKeyStateUpdate()
	{
		// Only the update that answers this panel's own request and switches auto-buy on starts a
		// draw; the tick box is cleared before drawing.
		if (!_waitAutoBuy || !RoleControl.SelfPlayerData.draw_data.draw_key_auto_buy)
			return;
		// Cleared before drawing so that later updates of the field cannot start a second draw.
		_waitAutoBuy = false;
		UpdateNoticeInfo();
		DoGamble();
	}
	#endregion

	#region Event
	private void ListenSortingOrderUpdate(object obj)
	{
		UpdateSortingOrder();
	}

	protected override void RegistEvents()
	{
		RegistEvent(EventEnum.OnSortingOrderUpdate, ListenSortingOrderUpdate);
        RoleControl.SelfPlayerData.draw_data.RegisterFieldUpdateCallBack("draw_key_auto_buy", ListenGambleAutoBuyDrawKeyStateUpdate);
    }

    protected override void UnRegistAllEvent()
    {
        base.UnRegistAllEvent();
        RoleControl.SelfPlayerData.draw_data.RemoveFieldUpdateCallBack("draw_key_auto_buy", ListenGambleAutoBuyDrawKeyStateUpdate);
    }
    #endregion

    #region Virtual
	public void Show(int itemId, int needNum, int type, int times)
	{
		_itemId = itemId;
		_needNum = needNum;
		_gambleType = type;
		_times = times;
		IsVisible = true;
	}

    protected override void OnShow()
    {
        base.OnShow();
		UpdateNoticeInfo();
		UpdateContent();
		UpdateSortingOrder();
    }

    protected override void OnHide()
    {
        base.OnHide();
		// Dropping the flag on hide means an auto-buy update that arrives after the panel has
		// closed starts no draw.
		_waitAutoBuy = false;
    }

    public override void OnEndShow()
    {
		UpdateSortingOrder();
	}

    public override void OnViewShow()
    {
        base.OnViewShow();
    }

    public override void OnViewHide()
    {
        base.OnViewHide();
    }
    #endregion

    protected override void OnDispose()
    {
        base.OnDispose();
		_btnConfirm.Dispose();
		_btnCancel.Dispose();
		_checkMark.Dispose();
	}

}
