/*
 * Shows time-limited mystery shop offers in a horizontal scroll view. StoreLimitPanel keeps only
 * the StoreModel offers whose end_time is still ahead of server time and passes them to the scroll
 * view, which builds one StoreLimitItem per offer. Each item shows the offer's shop config, counts
 * down its remaining seconds and handles the buy click. When an item finds its offer expired, it
 * sends OnMysteryShopListUpdate. While the panel is visible, that event runs SetData again, so
 * expired offers drop out.
 */
using System.Collections.Generic;
using System.Linq;
using game_common.net_msg;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;

public class StoreLimitItem : UIScrollItem
{
	private GameObject _root;
	private TemplateItemCell _cell;
	private Text _nameText;
	private Text _discountText;
	private Text _oriText;
	private Text _curText;
	private Text _timeText;
	private MysteryShopItem _dynamicData;
	private ConfigShopconfig _baseData;
	private StoreModel _storeModel;
	private Timer _timer = new Timer();
	private int _leftTime;

	public StoreLimitItem(GameObject go) : base(go)
	{
		_root = go;
		GameObject go2 = UGUITools.Find(_root, "iconItem");
		_cell = new TemplateItemCell {go = go2};
		_nameText = UGUITools.GetComponent<Text>(_root, "name");
		_discountText = UGUITools.GetComponent<Text>(_root, "zheBg/discount");
		_oriText= UGUITools.GetComponent<Text>(_root, "oriText");
		_curText = UGUITools.GetComponent<Text>(_root, "curText");
		_timeText = UGUITools.GetComponent<Text>(_root, "timeText");
		GameObject btnGo = UGUITools.Find(_root, "buyBtn");
		UIButton btn = UIButton.Get(btnGo);
		// Checks expiry first, then money. A shortfall in an exchangeable currency opens the
		// exchange window with the currency type and the missing amount. Any other shortfall only
		// shows the not-enough tip. With enough money, a purchase of one unit is requested.
		btn._onClick = delegate(GameObject g)
		{

			if (GetLeftTime() < 0)
			{
				QuickTips.ShowMsg("该限购已过期");
				return;
			}
			int lackAmount = MoneyUtil.CheckLackMoneyNum(_baseData.MoneyType, _baseData.Price);
			if (lackAmount > 0 && MoneyUtil.IsCanExchange(_baseData.MoneyType))
			{

				UIManager.Instance.ShowWnd<WndChangeMoney>(new object[]
				{
					_baseData.MoneyType,
					lackAmount
				});
			}
			else
			{
				if (lackAmount > 0)
				{
					MoneyUtil.ShowNotEnoughTip(_baseData.MoneyType);
				}
				else
				{
					ModelManager.Get<StoreModel>().ReqShopBuy(_baseData.ID, 1);
				}
			}
		};
	}

	/// <summary>
	/// data is expected to be a MysteryShopItem; its shop_id selects the ConfigShopconfig row that
	/// supplies the item, count, prices and discount.
	/// </summary>
	public override void SetData(object data)
	{
		_dynamicData = (data as MysteryShopItem);
		_baseData = ConfigManager.GetConfig<ConfigShopconfig>(_dynamicData.shop_id);
		_cell.templateId = _baseData.ItemID;
		_cell.count = _baseData.Num;
		ConfigItemBase config = ConfigManager.GetConfig<ConfigItemBase>(_baseData.ItemID);
		// The item name is wrapped in a rich-text color tag taken from the item's quality.
		string text = string.Format("<color=#{0}>{1}</color>", Quality.GetQualityColorStr(config.Quality), config.ItemName);
		_nameText.text = text;
		_discountText.text = _baseData.Discount.ToString();
		_oriText.text = _baseData.OldPrice.ToString();
		_curText.text = _baseData.Price.ToString();
		_leftTime =GetLeftTime();
		// An offer already at or past its end time triggers a list refresh instead of a countdown.
		if (_leftTime > 0)
		{
			BeginTimer(_leftTime);
		}
		else
		{
			EventManager.Send(EventEnum.OnMysteryShopListUpdate, null);
		}
	}

	/// <summary>
	/// Stops any running countdown before setting a new one, so calling this again does not leave
	/// two callbacks decrementing the same counter.
	/// </summary>
	public void BeginTimer(int leftSecond)
	{
		_leftTime = leftSecond;
		
		_timeText.text = Util.FormatTime(_leftTime, TimeFormatType.Hour_Min_Sec_EX, "{0}:{1}:{2}");
		_timer.Stop();
		// Each tick takes one second off the counter and redraws the text; at zero the countdown
		// stops and the list refresh event goes out.
		_timer.Set(1f, delegate
		{
			_leftTime--;
			_timeText.text = Util.FormatTime(_leftTime, TimeFormatType.Hour_Min_Sec_EX, "{0}:{1}:{2}");
			if (_leftTime <= 0)
			{
				EndTimer();
				EventManager.Send(EventEnum.OnMysteryShopListUpdate, null);
			}
		}, true, 0f, "");
		_timer.Start();
	}

	public void EndTimer()
	{
		_timer.Stop();
		_leftTime = 0;
	}
	/// <summary>
	/// Seconds from the current server time to the offer's end_time; negative once the offer has
	/// expired.
	/// </summary>
	private int GetLeftTime()
	{
		uint endTime = _dynamicData.end_time;
		long leftTime = endTime - Util.GetServerTime();

		return (int)leftTime;
	}
	/// <summary>
	/// Stopping the countdown keeps the timer callback from touching this item's text after
	/// disposal.
	/// </summary>
	public override void Dispose()
	{
		EndTimer();
        _cell.Dispose();
    }
}

public class StoreLimitPanel : BaseSubView
{
	private GameObject _scrollViewRoot;

	private GameObject _templateGo;

	private UIScrollView _scrollView;

	private List<MysteryShopItem> _curShowDatas = new List<MysteryShopItem>();

	private GameObject _yuanBaoAddPanel;

	private Button _addExBtn;

	private Text _ownExText;

	private StoreModel _storeModel;

	public StoreLimitPanel(GameObject go)
		: base(go)
	{
		_storeModel = ModelManager.Get<StoreModel>();
	}

	protected override void InitView()
	{
		_scrollViewRoot = UGUITools.Find(gameObject, "scrollView");
		_templateGo = UGUITools.Find(_scrollViewRoot, "item");
		// Rows are built from the "item" template under the name StoreLimitItem, which matches the
		// row class above.
		_scrollView = new UIScrollView(_scrollViewRoot, _templateGo, "StoreLimitItem", 1000, 335);
		_scrollView.SetDir(UIScrollViewScrollType.Horizontal);
		_scrollView.SetSpacing(2, 0);
		_yuanBaoAddPanel = UGUITools.Find(gameObject, "yuanBaoAddPanel");
		_addExBtn = UGUITools.GetComponent<Button>(gameObject, "yuanBaoAddPanel/addBtnEx");
		_addExBtn.onClick.AddListener(() => {
			ViewManager.Get<WndMoneyChange>().Show(MoneyChangeTabIndex.Recharge, MoneyChangeType.Recharge);;
		});
	    _ownExText = UGUITools.GetComponent<Text>(gameObject, "yuanBaoAddPanel/ownNum");
	}

	/// <summary>
	/// Refreshes the owned-amount text; it is also registered as the MoneyUpdate handler.
	/// </summary>
	private void OnMoneyChange(object obj = null)
	{
		_ownExText.text = BagModel.NumOwn(1).ToString();
	}

	private void AddEvent()
	{
		EventManager.Regist(EventEnum.OnMysteryShopListUpdate, SetData);
		EventManager.Regist(EventEnum.MoneyUpdate,OnMoneyChange);
	}

	private void RemoveEvent()
	{
		EventManager.UnRegist(EventEnum.OnMysteryShopListUpdate, SetData);
		EventManager.UnRegist(EventEnum.MoneyUpdate, OnMoneyChange);
    }

	/// <summary>
	/// obj is ignored; this signature lets the method serve as the OnMysteryShopListUpdate handler.
	/// </summary>
	public void SetData(object obj = null)
	{
		List<MysteryShopItem> mysteryShopList = _storeModel.GetMysteryShopList();
		_curShowDatas.Clear();
		for (int i = 0; i < mysteryShopList.Count; i++)
		{
			uint endTime = mysteryShopList[i].end_time;
			long leftTime = endTime - Util.GetServerTime();
			if (leftTime>0)
			{
                _curShowDatas.Add(mysteryShopList[i]);
            }
		}
		
		// Rebuilds the scroll view from only the offers that still have time left.
		_scrollView.SetDatas(_curShowDatas.Cast<object>().ToList());
	}
	/// <summary>
	/// Uses the same filter as SetData but passes two extra flags to SetDatas.
	/// </summary>
	private void SetDataEx()
	{
		List<MysteryShopItem> mysteryShopList = _storeModel.GetMysteryShopList();
		_curShowDatas.Clear();
		for (int i = 0; i < mysteryShopList.Count; i++)
		{
			uint endTime = mysteryShopList[i].end_time;
			long leftTime = endTime - Util.GetServerTime();
			if (leftTime > 0)
			{
				_curShowDatas.Add(mysteryShopList[i]);
			}
		}

		_scrollView.SetDatas(_curShowDatas.Cast<object>().ToList(), false, true);
	}

	/// <summary>
	/// Registering here and unregistering in OnInvisible keeps refresh events from reaching the
	/// panel while it is hidden; ClearMysteryNotice runs every time the panel is shown.
	/// </summary>
	protected override void OnVisible()
	{
		AddEvent();
		SetData();
		OnMoneyChange();
		_storeModel.ClearMysteryNotice();
	}

	protected override void OnInvisible()
	{
		RemoveEvent();
	}

	public override void OnDispose()
	{
		_scrollView.Dispose();
	}
}
