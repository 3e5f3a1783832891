/*
 * Confirms buying a stall listing. Show stores the listing and subtype and loads the item config,
 * then OnShow wires the buttons and sets the count to 1. The count ranges from 1 to the listing's
 * num, and the price shown is count times unit price. A buy checks the player's money first and
 * offers a currency exchange or a not-enough tip when short; listings with a nonzero code need a
 * number from the keypad, which is sent with the request. A buy-success event closes the window,
 * and an exchange-success event retries a purchase recorded as a trade.
 */
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;

public class WndStallBuyConfirm : WndBase
{
    private StallItemSyncObj _syncObj;
    private ConfigStallnewconfig _config;
    private int _subType;
    private int _count;

    private Text _countTxt;
    private TemplateItemCell _cell;
    private Text _cellName;
    private Text _moneyTxt;
    private Image _moneyImage;




    public override void Init()
    {
        base.Init();
    }

    /// <summary>
    /// Must run before the window shows, because OnShow reads _config and _syncObj.
    /// </summary>
    public void Show(StallItemSyncObj sync, int subType)
    {
        _syncObj = sync;
        _subType = subType;
        // The config is looked up by the listing's item id.
        _config = ConfigManager.GetConfig<ConfigStallnewconfig>(_syncObj.itemid);
        IsVisible = true;
    }

    protected override void InitUI()
    {
        base.InitUI();
        _cell = new TemplateItemCell();
        _cell.go = GetGameObject("itemCell");
        _cellName = GetComponent<Text>("txts/name");
        _moneyTxt = GetComponent<Text>("txts/moneyTxt1");
        _countTxt = GetComponent<Text>("txts/moneyTxt0");
        _moneyImage = GetComponent<Image>("moneyIcon1");

    }

    private void AddEvent()
    {
        EventManager.Regist(EventEnum.OnExchangeMoneySuccess, OnExchangeMoneySuccess);
        EventManager.Regist(EventEnum.OnStallNewBuyItemSuccess, OnStallNewBuyItemSuccess);
    }
    private void RemoveEvent()
    {
        EventManager.UnRegist(EventEnum.OnExchangeMoneySuccess, OnExchangeMoneySuccess);
        EventManager.UnRegist(EventEnum.OnStallNewBuyItemSuccess, OnStallNewBuyItemSuccess);
    }

    /// <summary>
    /// After a currency exchange, the purchase is retried with code 0 only when StoreModel's
    /// pending purchase is a trade; that record is then cleared.
    /// </summary>
    private void OnExchangeMoneySuccess(object obj)
    {
        BuyWay buyway = ModelManager.Get<StoreModel>().buyWay;
        if (buyway == BuyWay.Trade)
        {
            BuyHandle(0);
            ModelManager.Get<StoreModel>().ClearBuyInfo();
        }
    }



    protected override void OnShow()
    {
        base.OnShow();
        AddEvent();
        // The count resets to 1 each time the window shows.
        _count = 1;
        _cell.templateId = _config.ID;
        _cellName.text = _config.Name;
        MoneyUtil.GetMoneyIconSprite(_moneyImage, _config.MoneyType);
        UIButton.Get(GetGameObject("minusBtn0"))._onClick = OnNumLeftBtnClicked;
        UIButton.Get(GetGameObject("addBtn0"))._onClick = OnNumRightBtnClicked;
        UIButton.Get(GetGameObject("cancelBtn"))._onClick = ClosePanel;
        UIButton.Get(GetGameObject("closeBtn"))._onClick = ClosePanel;
        UIButton.Get(GetGameObject("buyBtn"))._onClick = BuyBtnClick;
        UpdateText();
    }
    protected override void OnHide()
    {
        RemoveEvent();
        // The handlers are detached on hide, so clicks while hidden do nothing.
        UIButton.Get(GetGameObject("minusBtn0"))._onClick = null;
        UIButton.Get(GetGameObject("addBtn0"))._onClick = null;
        UIButton.Get(GetGameObject("cancelBtn"))._onClick = null;
        UIButton.Get(GetGameObject("closeBtn"))._onClick = null;
        UIButton.Get(GetGameObject("buyBtn"))._onClick = null;
        base.OnHide();
    }

    private void OnNumLeftBtnClicked(GameObject go)
    {
        // The count never drops below 1.
        if (_count > 1)
        {
            _count--;
        }
        UpdateText();
    }

    private void OnNumRightBtnClicked(GameObject go)
    {
        // The count stops at the listing's stock; for example, a num of 3 stops it at 3.
        if (_count < _syncObj.num)
        {
            _count++;
        }
        UpdateText();
    }

    private void UpdateText()
    {
        _countTxt.text = _count.ToString();
        // For example, a count of 3 at a price of 50 shows 150.
        _moneyTxt.text = (_count * _syncObj.price).ToString();
    }

    private void ClosePanel(GameObject go)
    {
        IsVisible = false;
    }

    /// <summary>
    /// Checks the total cost against the player's money. If money is short and the currency can be
    /// exchanged, the keypad closes and the exchange window opens for the missing amount. If money
    /// is short otherwise, only a tip shows. In both cases no request is sent. Only when nothing is
    /// lacking does the request go out with the count and code.
    /// </summary>
    private void BuyHandle(uint inputCode)
    {
        int lackMoney = MoneyUtil.CheckLackMoneyNum(_config.MoneyType, _count * _syncObj.price);
        if(lackMoney > 0 && MoneyUtil.IsCanExchange(_config.MoneyType))
        {
            UIManager.Instance.HideWnd<WndNumKeyboard>();
            UIManager.Instance.ShowWnd<WndChangeMoney>(_config.MoneyType, lackMoney);
            return;
        }
        else if (lackMoney > 0)
        {
            MoneyUtil.ShowNotEnoughTip(_config.MoneyType);
            return;
        }

        ModelManager.Get<StallNewModel>().MsgRequestNewBuyStallItem(_syncObj, _subType, _count, inputCode);
    }

    private void BuyBtnClick(GameObject go)
    {
        // A nonzero code means the listing needs a number. The keypad opens offset from the
        // button, 175 left and 280 up, with 6 and OkBtnClickCallBack passed to it.
        if (_syncObj.code != 0)
        {
            RectTransform tran = go.transform as RectTransform;
            Vector3 pos = tran.anchoredPosition;
            pos.x -= 175;
            pos.y += 280;
            UIManager.Instance.GetWndIntance<WndNumKeyboard>().Show(pos, 6, OkBtnClickCallBack);
            return;
        }
        else
        {
            // The purchase is recorded as a trade, so OnExchangeMoneySuccess can retry it if an
            // exchange is needed.
            ModelManager.Get<StoreModel>().SetBuyInfo(BuyWay.Trade, _syncObj.itemid, _count);
            BuyHandle(0);
        }
    }

    private void OkBtnClickCallBack(int inputNum)
    {
        string temp = inputNum.ToString();
        // Numbers longer than six characters are rejected with a tip; for example, 1234567 has
        // seven.
        if (temp.Length > 6)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1002171));
            return;
        }
        BuyHandle((uint)inputNum);

    }

    private void OnStallNewBuyItemSuccess(object obj)
    {
        // A successful buy closes both this window and the keypad.
        IsVisible = false;
        UIManager.Instance.HideWnd<WndNumKeyboard>();
    }


}
