/*
 * Lets the player set the count, price and optional six-digit code for putting one item on a
 * stall, then submits it through StallNewModel. SetInfo loads a StallOnSaleItemInfo, sets the
 * currency icons, and calls UpdateView, which resets the price from config and requests the market
 * listing for the item's sub-type. OnStallNewItemInfoChange draws a listing response into a pooled
 * grid of cells. Price changes from the buttons or keyboard are written through to the model's
 * templateIdPriceMap, keyed by template id. Handlers are attached in OnVisible and removed in
 * OnInvisible, and most of them read _data, so SetInfo has to run before the player acts.
 */
using System.Collections.Generic;
using game_common.net_msg;
using ProtoBuf;
using UnityEngine;
using UnityEngine.UI;

public class StallNewSellSet : BaseSubView
{
    /// <summary>
    /// The capacities match the InitView loops. Text slots are used as 0 for the total price, 1 for
    /// the count and 3 for the per-unit price.
    /// </summary>
    private List<Image> _moneyIconList = new List<Image>(3);
    private List<Text> _txtList = new List<Text>(4);
    
    private bool _isRate;
    private VIPModel _vipModel;
    private StallNewModel _model;
    /// <summary>
    /// This preview cell's templateId and count supply the border, name and description shown for
    /// the item.
    /// </summary>
    private StallNewTemplateItem _cell;
    private GameObject _addBtn0;
    private GameObject _addBtn1;
    private GameObject _minusBtn0;
    private GameObject _minusBtn1;
    private Text _name;
    private Text _percent;
    private Text _type;
    private Text _desc; //道具特点
    private StallOnSaleItemInfo _data;
    private int _moneyType; //支付方式
    private GameObject _gridGo;
    private GameObject _itemGo;
    /// <summary>
    /// Pool of grid cells that are reused across listing responses. Cells left over are hidden, not
    /// destroyed.
    /// </summary>
    private List<StallNewItemCell> _cacheList = new List<StallNewItemCell>();

    public override void OnDispose()
    {
        base.OnDispose();
    }

    public void SetInfo(StallOnSaleItemInfo data, bool isRate)
    {
        // Null input returns early and leaves the previous _data and display unchanged.
        if (data == null)
        {
            return;
        }

        _isRate = isRate;
        _data = data;
        _moneyType = _data.stallCfg.MoneyType;
        // The loop assumes that InitView added exactly three icons.
        for (int i = 0; i < 3; i++)
        {
            Image img = _moneyIconList[i];
            MoneyUtil.GetMoneyIconSprite(img, _moneyType);
        }

        UpdateCount();
        UpdateView();
    }

    public void ResetView()
    {
        // ResetView blanks the display and disables all four buttons, but it keeps _data, so the
        // keyboard callbacks can still change the previous item.
        _cell.templateId = 0;
        _cell.count = -1;
        for (int i = 0; i < _txtList.Count; i++)
        {
            _txtList[i].text = "";
        }

        _percent.text = string.Empty;
        _name.text = string.Empty;
        ShowHidePriceBtn(false);
        ShowHideCountBtn(false);
    }

    void UpdateView()
    {
        int marketType = _data.stallCfg.SubType2;
        // Requests the listing for the item's SubType2 across all categories.
        _model.MsgRequestNewStallList(marketType, (int) MarketCateType.ITT_All, false);
        _cell.templateId = _data.tempalteId;
        _cell.count = _data.itemData.num;
        // The price is reset to count times InitPrice, so 5 items at an InitPrice of 20 give 100
        // and replace any earlier price.
        _data.sellPrice = _data.itemData.num * _data.stallCfg.InitPrice;
        // Pets take their border from their star level, and other items from their quality.
        if (_data.isPet)
        {
            _cell.SetBorder(_data.petStruct.star, true);
        }
        else
        {
            _cell.SetBorder(_data.itemInfo.quality);
        }

        _name.text = _cell.template.ItemName;
        _type.text = LanguageManager.GetWord(1002215) + _data.stallCfg.Name;
        _desc.text = _cell.template.Descript;
        string msg = _vipModel.GetVipLvClientPrivilegeCount(_vipModel.vipLv, (int) VipDescType.IsTax);
        // A null or empty VIP tax string falls back to the value of const config 8006.
        if (msg == null || msg == "")
        {
            double count = ConfigManager.GetConfig<ConfigConstconfig>(8006)
                .ConstValue;
            msg = count.ToString();
        }

        // For example, VIP level 3 with a msg of "5" produces "V3", the localized word, then "5%".
        _percent.text = "V" + _vipModel.vipLv + LanguageManager.GetWord(1002216) + (msg) + "%";
        UpdateMoneyTxts();
        UpdateCountButtonsState();
        UpdatePriceBtnsState();
    }

    protected override void InitView()
    {
        base.InitView();
        _model = ModelManager.Get<StallNewModel>();
        _cell = new StallNewTemplateItem();
        _cell.go = GetGameObject("itemCell");
        UIEventListener.Get(_cell.go)._onClick = OnCellClicked;
        _addBtn0 = GetGameObject("addBtn0");
        _addBtn1 = GetGameObject("addBtn1");
        _minusBtn0 = GetGameObject("minusBtn0");
        _minusBtn1 = GetGameObject("minusBtn1");
        _name = GetComponent<Text>("txts/name");
        _percent = GetComponent<Text>("txts/percent");
        _type = GetComponent<Text>("txts/type");
        
        _gridGo = GetGameObject("itemScroll/grid");
        _itemGo = GetGameObject("itemScroll/grid/item0");
        _desc = GetComponent<Text>("desc");
        _vipModel = ModelManager.Get<VIPModel>();

        // Relies on child objects named moneyIcon0..2 and txts/moneyTxt0..3.
        for (int i = 0; i < 3; i++)
        {
            Image img = GetComponent<Image>("moneyIcon" + i);
            _moneyIconList.Add(img);
        }

        for (int i = 0; i < 4; i++)
        {
            _txtList.Add(GetComponent<Text>("txts/moneyTxt" + i));
        }
    }

    protected override void OnVisible()
    {
        base.OnVisible();
        
        UIButton.Get(_addBtn0)._onClick = OnAddBtn0ClickHandler;
        UIButton.Get(_addBtn1)._onClick = OnAddBtn1ClickHandler;
        UIButton.Get(_minusBtn0)._onClick = OnMinusBtn0ClickHandler;
        UIButton.Get(_minusBtn1)._onClick = OnMinusBtn1ClickHandler;

        UIButton.Get(GetGameObject("onSellBtn"))._onClick = OnStartSellItem;
        UIButton.Get(GetGameObject("passworkBtn"))._onClick = OpenWndNumKeyboard;
        
        UIButton.Get(GetGameObject("closeBtn"))._onClick = ClosePanel;

        UIEventListener.Get(GetGameObject("bgs/bg0"))._onClick = OpenCountNumKeyboard;
        UIEventListener.Get(GetGameObject("bgs/bg1"))._onClick = OpenPriceNumKeyboard;
        
        EventManager.Regist(EventEnum.OnStallNewItemInfoChange, OnStallNewItemInfoChange);
    }

    protected override void OnInvisible()
    {
        base.OnInvisible();
        
        UIButton.Get(_addBtn0)._onClick = null;
        UIButton.Get(_addBtn1)._onClick = null;
        UIButton.Get(_minusBtn0)._onClick = null;
        UIButton.Get(_minusBtn1)._onClick = null;

        UIButton.Get(GetGameObject("onSellBtn"))._onClick = null;
        UIButton.Get(GetGameObject("passworkBtn"))._onClick = null;
        
        UIButton.Get(GetGameObject("closeBtn"))._onClick = null;

        UIEventListener.Get(GetGameObject("bgs/bg1"))._onClick = null;

        EventManager.UnRegist(EventEnum.OnStallNewItemInfoChange, OnStallNewItemInfoChange);
    }

    void OnCellClicked(GameObject go)
    {
        if (_data == null)
        {
            return;
        }

        ViewManager.Get<WndTemplateItemTip>().Show(_cell.template, ItemMenuType.GainWay, TipCloseOptions.Out);
    }

    void OnStallNewItemInfoChange(object m)
    {
        // Cell i of the pool displays list entry i, so the pool only grows, to the longest list
        // seen so far.
        MsgResponseNewStallList msg = m as MsgResponseNewStallList;
        List<StallItemSyncObj> list = msg.stalllist;
        int index = 0;
        for (int i = 0; i < list.Count; i++)
        {
            StallNewItemCell mSItemCell;
            if (i >= _cacheList.Count)
            {
                // When the list is longer than the pool, new cells are cloned from item0 under the
                // grid.
                GameObject go = UGUITools.AddChild(_gridGo, _itemGo);
                mSItemCell = new StallNewItemCell(go);
                _cacheList.Add(mSItemCell);
            }
            else
            {
                mSItemCell = _cacheList[i];
            }

            _cacheList[i].go.SetActive(true);
            mSItemCell.UpdateView(list[i]);
            index++;
        }

        // Hides the unused tail of the pool. With a pool of 8 and a list of 5, cells 3 to 7 are
        // hidden.
        for (int i = index; i < _cacheList.Count; i++)
        {
            _cacheList[i].go.SetActive(false);
        }
    }

    void OnAddBtn0ClickHandler(GameObject go)
    {
        if (_data == null)
        {
            return;
        }

        _data.IncreasePrice();
        // The adjusted price is remembered per template id in the model.
        _model.templateIdPriceMap[_data.tempalteId] = _data.sellPrice;
        UpdatePrice();
    }

    void OnAddBtn1ClickHandler(GameObject go)
    {
        if (_data == null)
        {
            return;
        }

        // The count is capped at maxCount here, and the minus handler keeps it at 1 or more.
        if (_data.itemData.num < _data.maxCount)
        {
            _data.itemData.num += 1;
        }

        UpdateCount();
    }

    void OnMinusBtn0ClickHandler(GameObject go)
    {
        if (_data == null)
        {
            return;
        }

        _data.DecreasePrice();

        _model.templateIdPriceMap[_data.tempalteId] = _data.sellPrice;
        UpdatePrice();
    }

    void OnMinusBtn1ClickHandler(GameObject go)
    {
        if (_data == null)
        {
            return;
        }

        if (_data.itemData.num > 1)
        {
            _data.itemData.num -= 1;
        }

        UpdateCount();
    }

    /// <summary>
    /// Refreshes the price texts and count buttons, then the preview cell's count and the count
    /// text.
    /// </summary>
    void UpdateCount()
    {
        UpdateMoneyTxts();
        UpdateCountButtonsState();
        _cell.count = _data.itemData.num;
        _txtList[1].text = _data.itemData.num.ToString();
    }

    void UpdatePrice()
    {
        _txtList[0].text = _data.sellPrice.ToString();
        UpdateMoneyTxts();
    }

    void UpdateMoneyTxts()
    {
        _txtList[0].text = _data.sellPrice.ToString();
        // The per-unit price is rounded up, so 100 over 3 items gives 33.33 and shows 34. The
        // count handlers keep num at 1 or more, so this never divides by zero through them.
        _txtList[3].text = ((int) Mathf.Ceil(_data.sellPrice / (float) _data.itemData.num)).ToString();
    }

    /// <summary>
    /// When _isRate is set, the cost is ten times the total price rounded up, so a total of 12.34
    /// gives 124. Otherwise it is a fixed 1000.
    /// </summary>
    public int GetMoneyCost()
    {
        ConfigManager.GetConfig<ConfigConstconfig>(9001);
        int cost = Mathf.CeilToInt(_data.GetTotalPrice() * 10);

        if (!_isRate)
        {
            cost = 1000;
        }

        return cost;
    }

    void UpdateCountButtonsState()
    {
        // Items that are not on sale leave the count buttons as they are. For on-sale items, only
        // bag items get count buttons, which are disabled at the maximum or minimum count.
        if (!_data.isOnSale)
        {
            return;
        }

        ShowHideCountBtn(_data.isBag);
        if (_data.isBag)
        {
            DisableBtn(_addBtn1, _data.IsMaxCount);
            DisableBtn(_minusBtn1, _data.IsMinCount);
        }
    }

    void UpdatePriceBtnsState()
    {
        ShowHidePriceBtn(true);
    }

    /// <summary>
    /// Disables the button's click and grays it out together, so its look and behaviour stay in
    /// step.
    /// </summary>
    void DisableBtn(GameObject btn, bool disable)
    {
        UIButton.Get(btn).enabled = !disable;
        UGUITools.SetGray(btn, disable);
    }

    /// <summary>
    /// Shows the sell price as a percentage of the average price, rounded up, so 150 against 120
    /// gives 125%.
    /// </summary>
    void UpdatePercentTxt()
    {
        _percent.text = (Mathf.CeilToInt(_data.sellPrice / (float) _data.averagePrice*100)) + "%";
    }

    void ShowHideCountBtn(bool show)
    {
        DisableBtn(_addBtn1, !show);
        DisableBtn(_minusBtn1, !show);
    }

    void ShowHidePriceBtn(bool show)
    {
        DisableBtn(_addBtn0, !show);
        DisableBtn(_minusBtn0, !show);
    }

    void OnStartSellItem(GameObject go)
    {
        // A nonzero code shows a confirmation that includes the code before submitting. With no
        // code the item is submitted straight away.
        if (_data.itemData.code != 0)
        {
            string content = LanguageManager.GetWord(1000042);
            WndCommonConfirm.ShowConfirm(content, LanguageManager.GetWord(16055, _data.itemData.code), ResStallOnSales);
        }
        else
        {
            ResStallOnSales();
        }
    }

    void ResStallOnSales()
    {
        // Hides the panel, then sends the single item as a one-element list.
        isActive = false;
        List<NewStallOnSaleItemData> list = new List<NewStallOnSaleItemData>() {_data.itemData};
        ModelManager.Get<StallNewModel>().ResStallOnSales(list);
    }

    void OpenWndNumKeyboard(GameObject go)
    {
        int vipLImit =(int)ConstantValue.SET_PASSWORK_VIP_LIMIT;
        // Below the VIP level limit, only a tip naming the limit is shown and the keyboard stays
        // closed.
        if (_vipModel.vipLv < vipLImit)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1002217)+vipLImit+
                              LanguageManager.GetWord(1002218));
            return;
        }
        RectTransform trans = go.transform as RectTransform;
        Vector3 vec3 = trans.anchoredPosition;
        // The offsets place the keyboard relative to the anchored position of the pressed button.
        vec3.x = vec3.x + 80;
        vec3.y = vec3.y + 225;
        UIManager.Instance.GetWndIntance<WndNumKeyboard>().Show(vec3, 6, OkBtnClickCallBack);
    }

    private void OkBtnClickCallBack(int num)
    {
        string n = num.ToString();
        // The code must have exactly six digits. Leading zeros are lost in the int, so 012345
        // arrives as 12345 and is rejected. The keyboard closes only after a code is accepted.
        if (n.Length != 6)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1002171));
            return;
        }
        else
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(16054));
            _data.itemData.code = (uint) num;
        }

        UIManager.Instance.HideWnd<WndNumKeyboard>();
    }

    void OpenCountNumKeyboard(GameObject go)
    {
        RectTransform trans = go.transform as RectTransform;
        Vector3 vec3 = trans.anchoredPosition;
        vec3.x = vec3.x - 175;
        vec3.y = vec3.y + 280;
        UIManager.Instance.GetWndIntance<WndNumKeyboard>().Show(vec3, 6, CountNumClickCallBack);
    }

    void OpenPriceNumKeyboard(GameObject go)
    {
        RectTransform trans = go.transform as RectTransform;
        Vector3 vec3 = trans.anchoredPosition;
        vec3.x = vec3.x - 175;
        vec3.y = vec3.y + 280;
        UIManager.Instance.GetWndIntance<WndNumKeyboard>().Show(vec3, 6, PriceNumClickCallBack);
    }

    private void CountNumClickCallBack(int num)
    {
        WndNumKeyboard keyBoard = ViewManager.Get<WndNumKeyboard>();
        // Clamps the count to the range 1 to maxCount. When clamping, it rewrites the keyboard
        // text, shows a tip and leaves the keyboard open. A valid count closes the keyboard.
        if (num > _data.maxCount)
        {
            _data.itemData.num = _data.maxCount;
            keyBoard.SetInputContent(_data.itemData.num.ToString());
            QuickTips.ShowMsg(LanguageManager.GetWord(16040, _data.maxCount));
        }
        else if (num < 1)
        {
            _data.itemData.num = 1;
            keyBoard.SetInputContent("1");
            QuickTips.ShowMsg(LanguageManager.GetWord(16041));
        }
        else
        {
            _data.itemData.num = num;
            keyBoard.SetInputContent(num.ToString());
            UIManager.Instance.HideWnd<WndNumKeyboard>();
        }

        UpdateCount();
    }

    private void PriceNumClickCallBack(int num)
    {
        // If SetPrice rejects the value, the keyboard text is reset to the current price and the
        // keyboard stays open.
        bool ret = _data.SetPrice(num, _data.itemData.num);
        if (!ret)
        {
            ViewManager.Get<WndNumKeyboard>().SetInputContent(_data.sellPrice.ToString());
            return;
        }

        UIManager.Instance.HideWnd<WndNumKeyboard>();
        _model.templateIdPriceMap[_data.tempalteId] = _data.sellPrice;
        _txtList[0].text = _data.sellPrice.ToString();

        UpdatePrice();
    }

    void ClosePanel(GameObject go)
    {
        // Only hides the panel, so _data is kept until the next SetInfo.
        isActive = false;
    }
}
