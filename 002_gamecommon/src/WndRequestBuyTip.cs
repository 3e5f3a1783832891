/*
 * Confirmation popup for selling an item into a buy request. It shows the item, its total price,
 * the tax rate and the amount received after tax. On confirm, it asks RequestBuyControl to sell
 * against the request key. SetParam stores the item id, count, total price and key, and OnShow
 * renders them through SetData.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using BRIBETEC.UI;

public class WndRequestBuyTip : WndBase
{
	private Button _closeBtn;

	private GameObject _contentPanel;

	private TemplateItemCell _cell;

	private Text _nameText;

	private Text _totalPriceText;

	private Text _descText;

	private Text _taxText;

	private ButtonHelper _sureBtn;

	private int _itemId;

	private int _num;

	private int _totalPrice;

	private string _key;

	private VIPModel _vipModel;

	private RequestBuyControl _requestBuyControl;

	public override void Init()
	{
		base.Init();
		_disposeOnSceneDispose = true;
		wndType = WndType.NeedBg;
		_vipModel = ModelManager.Get<VIPModel>();
		_requestBuyControl = ControlManager.Get<RequestBuyControl>();
	}

	protected override void InitUI()
	{
		base.InitUI();
		InitView();
	}

	public void InitView()
	{
		_closeBtn = UGUITools.GetComponent<Button>(_go, "CommonPopupWnd2/CommonCloseBtn");
		_closeBtn.onClick.AddListener(delegate
		{
			IsVisible = false;
		});
		_contentPanel = UGUITools.Find(_go, "contentPanel");
		_cell = new TemplateItemCell();
		_cell.go = UGUITools.Find(_contentPanel, "item");
		_nameText = UGUITools.GetComponent<Text>(_contentPanel, "name");
		_totalPriceText = UGUITools.GetComponent<Text>(_contentPanel, "money/txt/money");
		_descText = UGUITools.GetComponent<Text>(_contentPanel, "desc");
		_taxText = UGUITools.GetComponent<Text>(_contentPanel, "tax");
		_sureBtn = new ButtonHelper(UGUITools.Find(_contentPanel, "sureBtn"));
		_sureBtn.SetClickEvent(delegate
		{
			BagModel.NumOwn(_itemId);
			// A zero result from CheckSellState allows the sale, and the popup closes once the
			// request is sent. Any other result shows a tip and leaves the popup open.
			if (ModelManager.Get<RequestBuyModel>().CheckSellState(_itemId, _num) == 0)
			{
				_requestBuyControl.RequestSellStallWantedItem(_key);
				IsVisible = false;
			}
			else
			{
				QuickTips.ShowMsg(16043);
			}
		});
	}

	private void AddListener()
	{
	}

	private void RemoveListener()
	{
	}

	public void SetData()
	{
		_cell.templateId = _itemId;
		_cell.count = _num;
		_cell.SetOperateState(OperateState.Bag);
		_nameText.text = _cell.template.ItemName;
		_totalPriceText.text = _totalPrice.ToString();
		// VIP players take the rate from their VIP level's client privilege entry and others take
		// it from a constant config entry, so both branches replace the 20.
		int taxPercent = 20;
		if (_vipModel.isVip)
		{
			string vipLvClientPrivilegeCount = _vipModel.GetVipLvClientPrivilegeCount(_vipModel.vipLv, 9);
			taxPercent = StringUtil.Str2Int(vipLvClientPrivilegeCount);
		}
		else
		{
			ConfigConstconfig config = ConfigManager.GetConfig<ConfigConstconfig>(8006);
			taxPercent = (int)config.ConstValue;
		}
		// The payout is the price minus the tax percent, rounded down: 999 at 15% gives 999 * 85 /
		// 100 = 849.15, shown as 849.
		int payout = Mathf.FloorToInt(_totalPrice * (100 - taxPercent) / 100f);
		_descText.text = string.Format(LanguageManager.GetWord(1002213), payout);
		// Non-VIP players are shown level 0 next to their rate.
		_taxText.text = string.Format(LanguageManager.GetWord(1002214), _vipModel.isVip ? _vipModel.vipLv : 0, taxPercent);
	}

	protected override void SetParam(params object[] paramlist)
	{
		base.SetParam(paramlist);
		// The arguments are positional: item id, count, total price, then key. Any that are left
		// out keep their previous values.
		if (paramlist.Length >= 1)
		{
			_itemId = (int)paramlist[0];
		}
		if (paramlist.Length >= 2)
		{
			_num = (int)paramlist[1];
		}
		if (paramlist.Length >= 3)
		{
			_totalPrice = (int)paramlist[2];
		}
		if (paramlist.Length >= 4)
		{
			_key = paramlist[3].ToString();
		}
	}

	protected override void OnShow()
	{
		base.OnShow();
		AddListener();
		SetData();
	}

	protected override void OnHide()
	{
		base.OnHide();
		RemoveListener();
	}

	public override void Dispose()
	{
		base.Dispose();
		RemoveListener();
	}
}
