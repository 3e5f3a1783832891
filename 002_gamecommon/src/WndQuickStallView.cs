/*
 * A window for managing one of the player's own stall listings. It shows the item and lets the
 * player raise, lower or type an asking price, then relist the item or take it off sale. ShowView
 * must come first: it converts the server sync object into the StallOnSaleItemInfo that InitUI,
 * OnShow and every handler read. While visible, the window listens for stall price updates, stores
 * the new average price and redraws. OnHide drops the data, the icon and text lists and the
 * listeners, then disposes the window.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class WndQuickStallView : WndBase
{
    private OnSellTemplateCell _cell;

    private GameObject _addBtn0;

    private GameObject _minusBtn0;

    private GameObject _offSaleBtn;

    private GameObject _reSaleBtn;

    private Text _name;

    private Text _percent;

    private Button _closeBtn;

    List<Image> _moneyIconList = new List<Image>(3);

    List<Text> _txtList = new List<Text>(3);

    private int _moneyType;

    private StallOnSaleItemInfo _data;

    private game_common.net_msg.StallSelfItemSyncObj _syncData;
    public void ShowView(game_common.net_msg.StallSelfItemSyncObj data)
    {
        // A null sync object is ignored and the window stays as it is.
        if (data == null)
        {
            return;
        }
        _syncData = data;
        _data = new StallOnSaleItemInfo();
        _data.Prase(data);
        _data.isOnSale = true;
        IsVisible = true;
    }

    protected override void InitUI()
    {
        _cell = new OnSellTemplateCell();
        _cell.enableTip = true;
        _cell.go = GetGameObject("itemCell");
        _addBtn0 = GetGameObject("addBtn0");
        _minusBtn0 = GetGameObject("minusBtn0");
        _name = GetComponent<Text>("txts/name");
        _percent = GetComponent<Text>("txts/percent");
        _offSaleBtn = GetGameObject("offSaleBtn");
        _reSaleBtn = GetGameObject("reSaleBtn");
        _closeBtn = GetComponent<Button>("closeBtn");
        // Reads _data, so ShowView must have run before the window is shown.
        _moneyType = _data.stallCfg.MoneyType;
        for (int i = 0; i < 3; i++)
        {
            Image t = GetComponent<Image>("moneyIcon" + i);
            // Icons 0 and 1 use the stall's money type; icon 2 always uses money type 3.
            if (i == 2)
            {
                MoneyUtil.GetMoneyIconSprite(t, 3, false);
            }
            else
            {
                MoneyUtil.GetMoneyIconSprite(t, _moneyType, false);
            }

            _moneyIconList.Add(t);
        }

        for (int i = 0; i < 3; i++)
        {
            _txtList.Add(GetComponent<Text>("txts/moneyTxt" + i));
        }

        InitEvent();
    }

    private void InitEvent()
    {
        UIButton.Get(_addBtn0)._onClick = OnAddBtn0ClickHandler;
        UIButton.Get(_minusBtn0)._onClick = OnMinusBtn0ClickHandler;
        UIButton.Get(_reSaleBtn)._onClick = OnReSaleBtnClickHandler;
        UIButton.Get(_offSaleBtn)._onClick = OnOffSaleBtnClickHandler;
        _closeBtn.onClick.AddListener(OnCloseBtnClickHandler);
    }

    private void OnCloseBtnClickHandler()
    {
        UIManager.Instance.HideWnd<WndQuickStallView>();
    }

    private void OnReSaleBtnClickHandler(GameObject go)
    {
        List<game_common.net_msg.NewStallOnSaleItemData> newStallItems = new List<game_common.net_msg.NewStallOnSaleItemData>();
        newStallItems.Add(_data.itemData);
        ModelManager.Get<StallNewModel>().ResStallOnSales(newStallItems);
        OnCloseBtnClickHandler();
    }

    private void OnOffSaleBtnClickHandler(GameObject go)
    {
        ItemRoom bag = ModelManager.Get<BagModel>().GetRoom(ModelConst.Room_Type_Bag);
        // Taking the item off sale is refused with a tip when the bag's used size equals its
        // capacity.
        if (bag.UsedSize == bag.RoomSize)
        {
            QuickTips.ShowMsg(16022);
            return;
        }
        ModelManager.Get<StallNewModel>().MsgRequestNewStallOffSales(_data.itemData.stallgrid);
        OnCloseBtnClickHandler();
    }

    private void OnAddBtn0ClickHandler(GameObject go)
    {
        if (_data == null)
        {
            return;
        }

        // StallOnSaleItemInfo applies the price step. The window only redraws the money texts and
        // the percentage.
        _data.IncreasePrice();
        UpdateMoneyTxts();
        UpdatePercentTxt();
    }

    private void OnMinusBtn0ClickHandler(GameObject go)
    {
        if (_data == null)
        {
            return;
        }

        _data.DecreasePrice();
        UpdateMoneyTxts();
        UpdatePercentTxt();
    }

	protected override void OnShow()
	{
		base.OnShow();
        EventManager.Regist(EventEnum.OnStallItemPriceUpdate, OnPriceUpdate);
        UIEventListener.Get(GetGameObject("bgs/bg1"))._onClick = OpenPriceNumKeyboard;
		UpdateView();
	}

	protected override void OnHide()
	{
		base.OnHide();
		// Clearing _data means the next show needs a fresh ShowView call. The icon and text lists
		// are emptied before Dispose.
		_data = null;
        _moneyIconList.Clear();
        _txtList.Clear();
        EventManager.UnRegist(EventEnum.OnStallItemPriceUpdate, OnPriceUpdate);
        UIEventListener.Get(GetGameObject("bgs/bg1"))._onClick = null;
		Dispose();
	}

	private void UpdateView()
	{
		_cell.templateId = _data.tempalteId;
		_cell.data = _data;
		_cell.count = _data.itemData.num;
        _cell.UpdateQuality(_syncData.quality);
		_name.text = _cell.template.ItemName;
		UpdateMoneyTxts();
		UpdatePercentTxt();
	}

	private void UpdateMoneyTxts()
	{
        // Slot 0 is the total asking price. Slot 1 is the price per unit rounded up, so 1001 for 4
        // units shows 251. Slot 2 is the item's price field times 10, rounded up.
        _txtList[0].text = _data.sellPrice.ToString();
        _txtList[1].text = Mathf.Ceil((float)_data.sellPrice / _data.itemData.num).ToString();
        string singleItemPrice = Mathf.CeilToInt(_data.itemData.price * 10).ToString();
        _txtList[2].text = singleItemPrice;
	}

    private void UpdatePercentTxt()
    {
        VIPModel vipModel = ModelManager.Get<VIPModel>();
        // The percentage comes from VIP privilege 9 at the current VIP level. When that is null or
        // empty, config constant 8006 is shown instead.
        string per = vipModel.GetVipLvClientPrivilegeCount(vipModel.vipLv, 9);
        if (per == null || per == "")
        {
            ConfigConstconfig config = ConfigManager.GetConfig<ConfigConstconfig>(8006);
            double d = (double)config.ConstValue;
            per = d.ToString();
        }
        _percent.text = "V" + vipModel.vipLv + LanguageManager.GetWord(1002216) + per + "%";
    }

    private void OpenPriceNumKeyboard(GameObject go)
    {
        RectTransform mRT = go.transform as RectTransform;
        Vector3 pos = mRT.anchoredPosition;
        // Places the keyboard 175 units left of and 280 above the clicked background's anchored
        // position.
        pos.x -= 175f;
        pos.y += 280f;
        UIManager.Instance.GetWndIntance<WndNumKeyboard>().Show(pos, 8, PriceNumClickCallBack);
    }

    private void PriceNumClickCallBack(int price)
    {
        // If SetPrice rejects the input, the keyboard text is reset to the current sell price and
        // the keyboard stays open. On success it closes and the texts redraw.
        bool bResult = _data.SetPrice(price, _data.itemData.num);
        if (!bResult)
        {
            ViewManager.Get<WndNumKeyboard>().SetInputContent(_data.sellPrice.ToString());
        }
        else
        {
            UIManager.Instance.HideWnd<WndNumKeyboard>();
            _txtList[0].text = _data.sellPrice.ToString();
            UpdateMoneyTxts();
            UpdatePercentTxt();
        }
    }

    private void OnPriceUpdate(object obj)
    {
        if (obj == null)
        {
            return;
        }

        // Only the entry whose itemid matches this listing's template id updates the average
        // price. A list without that entry leaves the window unchanged.
        List<game_common.net_msg.StallItemPrice> prices = obj as List<game_common.net_msg.StallItemPrice>;
        game_common.net_msg.StallItemPrice sItem = prices.Find(item =>
        {
            return item.itemid == _data.tempalteId;
        });
        if (sItem == null)
        {
            return;
        }
        _data.averagePrice = sItem.itemprice;
        UpdatePercentTxt();
        UpdateMoneyTxts();
    }

    public static void Show(game_common.net_msg.StallSelfItemSyncObj data)
    {
        ViewManager.Get<WndQuickStallView>().ShowView(data);
    }
}
