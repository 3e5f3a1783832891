/*
 * Runs a money window with three tabs. Tab 1 is a change panel that lists either recharge products
 * or silver-exchange shop entries, tab 2 shows the total-recharge panel and tab 3 shows the VIP
 * panel. Init gets the pay and reward models, and InitUI builds the tabs and panels. SetParam or
 * the public Show methods store a 1-based _tabIndex and a MoneyChangeType. OnShow registers the
 * money, payment and VIP events, hides the total-recharge tab once its time has run out, and then
 * calls HandleTabChange, which runs UpdateView to switch panels and sets the title sprite. An item
 * click either buys from the store after a confirm dialog or starts an SDK charge.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using BRIBETEC;
using BRIBETEC.UI;
using BRIBETEC.Base.Utils;
using System.Linq;
using UnityEngine.UI;

public class WndMoneyChange : WndBase
{ 
    /// <summary>
    /// Pool of list entries: SetDatas grows it and hides surplus entries, and only Clean empties
    /// it.
    /// </summary>
    private List<MoneyChangeItem> _itemList = new List<MoneyChangeItem>();
    private List<Image> _tabSelectImage = new List<Image>();
    /// <summary>
    /// Red-dot objects keyed by zero-based tab position, so key 1 is the total-recharge tab and key
    /// 2 is the VIP tab.
    /// </summary>
    private Dictionary<int, GameObject> _tabRedDotDic = new Dictionary<int, GameObject>();
    protected override void InitUI()
    {
        base.InitUI();
        _closeBtn = GetComponent<Button>("CommonCloseBtn");
        _closeBtn.onClick.AddListener(OnCloseBtnClickHandler);

        _mask = GetGameObject("mask");
        // Clicking the mask hides the window.
        UIEventListener.Get(_mask)._onClick = (go) => { IsVisible = false; };
        _tabPanel = GetGameObject("tabs");

        _tabList = new List<Button>();
        _tabTextList = new List<Text>();
        _tabOutlineList = new List<Outline>();
        // The tabs are found at tabs/tab1 to tabs/tab3 and the lists fill in that order, so list
        // position i belongs to tab i + 1 as _tabIndex counts it.
        for (int i = 0; i < 3; i++)
        {
            Button btn = GetComponent<Button>(string.Format("tabs/tab{0}", (i + 1)));
            Image img = GetComponent<Image>(string.Format("tabs/tab{0}/Image", (i + 1)));
            Text text = GetComponent<Text>(string.Format("tabs/tab{0}/Label", (i + 1)));
            Outline outline = GetComponent<Outline>(string.Format("tabs/tab{0}/Label", (i + 1)));
            _tabList.Add(btn);
            _tabSelectImage.Add(img);
            _tabTextList.Add(text);
            _tabOutlineList.Add(outline);
            GameObject tipGo = GetGameObject(string.Format("tabs/tab{0}/tip", (i + 1)));
            Util.SetActiveExt(tipGo, false);
            _tabRedDotDic.Add(i, tipGo);
        }
        // Each button passes its 1-based tab index.
        _tabList[0].onClick.AddListener(() => { HandleTabChange(1); });
        _tabList[1].onClick.AddListener(() => { HandleTabChange(2); });
        _tabList[2].onClick.AddListener(() => { HandleTabChange(3); });
        _tabList[2].gameObject.SetActive(!Define._isReviewVersion);

        InitChangePanel();
        
        GameObject vipPanelGo = GetGameObject("vipPanel");
        _vipPanel = new VIPPanel(vipPanelGo);
        _vipPanel.Hide();

        GameObject totalRechargePanelGo = GetGameObject("totalRechargePanel");
        _totalRechargePanel = new TotalRechargePanel(totalRechargePanelGo);
        _totalRechargePanel.Hide();
        
        _titleImg = GetComponent<Image>("TitleImg");
        // Title sprite names in tab order; HandleTabChange loads entry idx - 1 from the
        // ui/arttitle bundle, which Init lists as a dependency.
        _titleUrlList = new List<string>(){"chongzhi", "xianshileichong", "VIP"};
        // Set only after everything above exists. Until it is true, Show only makes the window
        // visible, and OnShow later applies the stored tab.
        _finishInitUI = true;
        SetUpRechargeGuide();
    }

    private void AddEvent()
    {
        // Registered in OnShow and removed in OnHide and Dispose; both red-dot events share
        // UpdateRedDot.
        EventManager.Regist(EventEnum.MoneyUpdate, UpdateMoney);
        EventManager.Regist(EventEnum.Payed, OnPayed);
        EventManager.Regist(EventEnum.OnPayEventChange, UpdateRedDot);
        EventManager.Regist(EventEnum.OnVipInfoUpdate, UpdateRedDot);
    }

    private void RemoveEvent()
    {
        EventManager.UnRegist(EventEnum.MoneyUpdate, UpdateMoney);
        EventManager.UnRegist(EventEnum.Payed, OnPayed);
        EventManager.UnRegist(EventEnum.OnPayEventChange, UpdateRedDot);
        EventManager.UnRegist(EventEnum.OnVipInfoUpdate, UpdateRedDot);
    }

    private void  InitChangePanel()
    {
        _changePanel = GetGameObject("changePanel");
        _ownMoneyIcon = GetComponent<Image>("changePanel/moneyIcon");
        _selfMoneyTxt = GetComponent<Text>("changePanel/txts/moneyTxt");
        _gridGo = GetGameObject("changePanel/grid");
        _itemGo = GetGameObject("changePanel/grid/item");
		// The template item stays hidden; SetDatas clones it into the grid for each entry.
		_itemGo.SetActive(false);
        
        _tip = GetComponent<Text>("changePanel/tip");
        _rechargeBtn = GetGameObject("changePanel/recharge");
        _rechargeBtn.SetActive(true);
        _rechargeBtn.UIButton()._onClick = OnRechargeBtnClick;
    }

    private Button _closeBtn;
    private GameObject _changePanel;
    private Image _ownMoneyIcon;
    private Text _selfMoneyTxt;
    private GameObject _gridGo;
    private GameObject _itemGo;
    private Text _tip;

    /// <summary>
    /// _type decides what tab 1 lists and what an item click does; _productID names the product
    /// that UpdateRechargeView selects automatically.
    /// </summary>
    private MoneyChangeType _type;
    private int _productID;
    private GameObject _rechargeBtn;

    private void HandleTabChange(int idx)
    {
        // Callers pass 1 to 3: UpdateView only handles those values, and the title lookup indexes
        // idx - 1. _tabIndex is stored before UpdateView because UpdateView reads it.
        _tabIndex = idx;
        UpdateView();
        // Only the chosen tab gets its selection image and the selected text and outline colours;
        // the others get the normal colours.
        for (int i = 0; i < 3; i++)
        {
            if (_tabIndex == i + 1)
            {
                _tabSelectImage[i].gameObject.SetActive(true);
                _tabTextList[i].color = GlobalDefine.Selected_Color;
                _tabOutlineList[i].effectColor = GlobalDefine.Selected_Border_Color;
            }
            else
            {
                _tabSelectImage[i].gameObject.SetActive(false);
                _tabTextList[i].color = GlobalDefine.Normal_Color;
                _tabOutlineList[i].effectColor = GlobalDefine.Normal_Border_Color;
            }    
        }

        Sprite sp = ResourceManager.GetAsset("ui/arttitle", _titleUrlList[idx - 1]) as Sprite;
        _titleImg.sprite = sp;
    }

    private void OnRechargeBtnClick(object obj)
    {
        Show(MoneyChangeTabIndex.Recharge, MoneyChangeType.Recharge);
    }

    private void OnPayed(object obj)
    {
        // Only in recharge mode, each filled item is given its own data again so that it redraws
        // after a payment.
        if (MoneyChangeType.Recharge != _type)
        {
            return;
        }
        for (int i = 0; i < _itemList.Count; i++)
        {
            MoneyChangeItem item = _itemList[i];
            if (item.data != null)
            {
                item.SetInfo(item.data);
            }
        }
    }


    private GameObject _mask;
    private GameObject _tabPanel;
    private List<Button> _tabList;
    private List<Text> _tabTextList;
    private List<Outline> _tabOutlineList;
    private List<string> _titleUrlList;
    private Image _titleImg;
    
    private TotalRechargePanel _totalRechargePanel;
    
    private VIPPanel _vipPanel;
    
    private Text _titleText;
    private int _tabIndex;
    
    private PayModel _payModel;
    private RewardModel _rewardModel;

    private bool _finishInitUI;

    public void UpdateView()
    {
        if (_tabIndex == 1)
        {
            // Leaving recharge mode resets the shared player ID and the auto-selected product and
            // hides the tip.
            if (_type != MoneyChangeType.Recharge)
            {
                s_PlayerID = 0;
                _productID = 0;
                _tip.gameObject.SetActive(false);
            }
            _changePanel.SetActive(true);
            _totalRechargePanel.Hide();
            _vipPanel.Hide();

            switch (_type)
            {
                case MoneyChangeType.SilverExchange:
                    // Silver exchange hides the tab bar, so the other tabs cannot be reached in
                    // this mode.
                    _tabPanel.SetActive(false);
                    UpdateSilverExchangeView();
                    break;
                case MoneyChangeType.Recharge:
                    _tabPanel.SetActive(true);
                    // A non-negative index means a listed product matches _productID. That item is
                    // handled as if clicked, which starts an SDK charge for it.
                    int index = UpdateRechargeView();
                    if (index >= 0)
                    {
                        OnItemClickHandler(_itemList[index]);
                    }
                    break;
            }
            
            // The recharge shortcut button is hidden while tab 1 is showing; clicking it reopens
            // tab 1 in recharge mode.
            _rechargeBtn.SetActive(false);
            MoneyUtil.GetMoneyIconSprite(_ownMoneyIcon, MoneyType.Money);
            UpdateMoney(null);
        }
        else if(_tabIndex == 2)
        {
            _tabPanel.SetActive(true);
            _changePanel.SetActive(false);
            _totalRechargePanel.Show();
            _vipPanel.Hide();
        }
        else if(_tabIndex == 3)
        {
            _tabPanel.SetActive(true);
            _changePanel.SetActive(false);
            _totalRechargePanel.Hide();
            _vipPanel.Show();
        }
    }

    private void UpdateMoney(object obj)
    {
        // Shows the owned MoneyType.Money amount whatever tab 1 lists; this method is also the
        // MoneyUpdate handler.
        _selfMoneyTxt.text = BagModel.NumOwn(MoneyType.Money).ToString();
    }
    
    private void UpdateRedDot(object obj = null)
    {
        // The dictionary is empty before InitUI and after Dispose, so event calls at those times
        // do nothing.
        if (_tabRedDotDic.Count < 1)
        {
            return;
        }
        // Tab 2's dot follows whether a total-recharge reward can be claimed, and tab 3's dot
        // follows whether the VIP model wants a tip shown.
        bool isCanGetReward = _rewardModel.IsCanGetTotalRechargeReward();
        Util.SetActiveExt(_tabRedDotDic[1], isCanGetReward);
        
        bool isShowVipTip = ModelManager.Get<VIPModel>().IsShowVipTip();
        Util.SetActiveExt(_tabRedDotDic[2], isShowVipTip);

    }

    #region recharge info
    private void SetDatas(List<System.Object> datas)
    {
        // Example: 2 pooled items and 5 data entries create 3 more clones, while 5 pooled items
        // and 2 entries hide items 2 to 4. Then the first datas.Count items are filled and shown.
        if (datas.Count > _itemList.Count)
        {
            for (int i = _itemList.Count; i < datas.Count; i++)
            {
                MoneyChangeItem item = new MoneyChangeItem(null);
                GameObject itemGo = UGUITools.AddChild(_gridGo, _itemGo);
                item.gameObject = itemGo;
                item.callback = OnItemClickHandler;
                _itemList.Add(item);
            }
        }
        if (datas.Count < _itemList.Count)
        {
            for (int i = datas.Count; i < _itemList.Count; i++)
            {
                _itemList[i].gameObject.SetActive(false);
            }
        }

        for (int i = 0; i < datas.Count; i++)
        {
            _itemList[i].SetInfo(datas[i]);
            _itemList[i].gameObject.SetActive(true);
        }
    }

    private int UpdateRechargeView()
    {
        int idx = -1;
        List<ConfigProduct> list = new List<ConfigProduct>();
        List<int> chargeIDList = ModelManager.Get<PayModel>().GetProductChargeList();
        // IDs without a ConfigProduct are skipped, so idx is a position in the filtered list. For
        // charge IDs 101, 102 and 103 where 102 has no config and _productID is 103, the list
        // holds 101 and 103 and idx is 1.
        for (int i = 0; i < chargeIDList.Count; i++)
        {
            int id = chargeIDList[i];
            ConfigProduct template = ConfigManager.GetConfig<ConfigProduct>(id);
            if (template != null)
            {
                list.Add(template);
                if (_productID == template.ID)
                {
                    idx = list.Count - 1;
                }
            }
        }

        SetDatas(list.Cast<System.Object>().ToList());
        return idx;
    }


    private void UpdateSilverExchangeView()
    {
        List<ConfigBase> configList = ConfigManager.GetConfigs<ConfigShopconfig>();
        List<ConfigShopconfig> silverConfigs = new List<ConfigShopconfig>();
        for (int i = 0; i < configList.Count; i++)
        {
            ConfigShopconfig scConfig = configList[i] as ConfigShopconfig;
            // Silver-exchange mode lists only the shop configs whose StoreId is 98.
            if (scConfig.StoreId == 98)
            {
                silverConfigs.Add(scConfig);
            }
        }

        SetDatas(silverConfigs.Cast<System.Object>().ToList());
    }

    private void UpdateGoldExchangeView()
    {
        List<ConfigBase> configList = ConfigManager.GetConfigs<ConfigShopconfig>();
        List<ConfigShopconfig> goldConfigs = new List<ConfigShopconfig>();
        for (int i = 0; i < configList.Count; i++)
        {
            ConfigShopconfig scConfig = configList[i] as ConfigShopconfig;
            if (scConfig.StoreId == 99)
            {
                goldConfigs.Add(scConfig);
            }
        }

        SetDatas(goldConfigs.Cast<System.Object>().ToList());
    }

    #region
    private void OnItemClickHandler(MoneyChangeItem item)
    {
        // Item data is cast by the current _type, so the list must have been filled for that same
        // mode; any other type does nothing.
        switch (_type)
        {
            case MoneyChangeType.SilverExchange:
                MoneyChangeHandler(item.data as ConfigShopconfig);
                break;
            case MoneyChangeType.Recharge:
                RechargeHandler(item.data as ConfigProduct);
                break;
        }
    }

    private void MoneyChangeHandler(ConfigShopconfig template)
    {
        // Stops early if BuyUtil.CheckBuy rejects the price in the template's money type.
        // Otherwise a confirm dialog, built from language words with the price and amount filled
        // in, buys one of the shop entry on confirm.
        if (!BuyUtil.CheckBuy(template.MoneyType, template.Price))
        {
            return;
        }
        int tempId = 36006;
        Action del;

        del = () => {
            ModelManager.Get<StoreModel>().ReqShopBuy(template.ID, 1);
        };
        int moneyTemplateId1 = 1000042;
        ViewManager.Get<WndCommonConfirm>().SetInfo(LanguageManager.GetWord(moneyTemplateId1), LanguageManager.GetWord(tempId, template.Price, template.Num), del);
    }
    private void RechargeHandler(ConfigProduct template)
    {
        // Charges one unit of the product through SDKPay, with no confirm dialog first.
        SDKPay.Charge(template.ID, 1);
    }

    #endregion
    #endregion

    public void FillTo(int playerID,int productID)
    {
        // Stores the player ID in the static s_PlayerID, which PlayerID exposes.
        s_PlayerID = playerID;
    }
    protected override void SetParam(params object[] paramlist)
    {
        base.SetParam(paramlist);
        // The first parameter is read through its string form as the 1-based tab. A second
        // parameter is cast to MoneyChangeType, and any other parameter count falls back to
        // recharge.
        _tabIndex = StringUtil.Str2Int(paramlist[0].ToString());
        if (paramlist.Length == 2)
        {
            _type = (MoneyChangeType)paramlist[1];
        }
        else
        {
            _type = MoneyChangeType.Recharge;
        }
    }

    protected override void OnShow()
    {
        base.OnShow();
        AddEvent();
        
        //检查累计充值
        int leftTime = _rewardModel.GetTotalRechargeLeftTime();
        // With total-recharge time left, the total tab shows and the VIP tab sits at y -60;
        // otherwise the total tab is hidden and the VIP tab moves to y 40.
        Util.SetActiveExt(_tabList[1].gameObject, leftTime > 0);
        if (leftTime > 0)
        {
            _tabList[2].transform.localPosition = new Vector3(0, -60f, 0f);
        }
        else
        {
            _tabList[2].transform.localPosition = new Vector3(0, 40f, 0f);
        }

        if (leftTime <= 0 && _tabIndex == 2)//当前是累计充值页签，但是累计充值过期，跳转到充值页签
        {
            _tabIndex = 1;
        }
        
        // Any stored index outside 1 to 3 falls back to the recharge tab.
        if (_tabIndex == 1 || _tabIndex == 2 || _tabIndex == 3)
        {
            HandleTabChange(_tabIndex);
        }
        else
        {
            HandleTabChange(1);
        }
        
        // Red dots are refreshed on every show, as well as by the two events that trigger
        // UpdateRedDot.
        UpdateRedDot();
    }

    public void Show(MoneyChangeTabIndex tabIndex = MoneyChangeTabIndex.Recharge, MoneyChangeType type = MoneyChangeType.Recharge)
    {
        _tabIndex = (int)tabIndex;
        _type = type;
        // While the window is hidden or not yet built, only its visibility changes, and OnShow
        // applies the stored index and type. When it is already visible, it switches straight to
        // tab 1.
        if (IsVisible == false || _finishInitUI == false)
        {
            IsVisible = true;
            return;
        }
        HandleTabChange(1);
    }
    
    public void ShowTotalRecharge()
    {
        _tabIndex = 2;
        _type = MoneyChangeType.Recharge;
        // Works like Show but is fixed to tab 2 in recharge mode, and it does not check
        // _finishInitUI.
        if (IsVisible == false)
        {
            IsVisible = true;
            return;
        }
        HandleTabChange(2);
    }
    
    public void ShowVipPanel()
    {
        _tabIndex = 3;
        _type = MoneyChangeType.Recharge;
        if (IsVisible == false)
        {
            IsVisible = true;
            return;
        }
        HandleTabChange(3);
    }

    private void OnCloseBtnClickHandler()
    {
        UIManager.Instance.HideWnd<WndMoneyChange>();
    }

    private void OpenRechargeGuidePanel(GameObject gameObject)
    {
        UIManager.Instance.ShowWnd<WndRechargeGuide>();
    }

    private void OpenKeFuUrl(GameObject gameObject)
    {
        Application.OpenURL("http://support.example/kefu/qq");
    }

    private void SetUpRechargeGuide()
    {
        // The guide and service buttons show only on iOS, with SDK.platformID 2 and the other
        // Define flag false.
        bool isShowRechargeGuide = Define._isIos && SDK.platformID == 2 &&
                                   Define._isReviewVersion == false;
        GameObject gameObject = GetGameObject("changePanel/guide/rechargeGuide");
        GameObject bgKefuGo = GetGameObject("changePanel/guide/bg");
        gameObject.UIButton()._onClick = OpenRechargeGuidePanel;
        bgKefuGo.UIButton()._onClick = OpenKeFuUrl;

        gameObject.SetActive(isShowRechargeGuide);
        bgKefuGo.SetActive(isShowRechargeGuide);
    }

    /// <summary>
    /// Static, so all instances share it: FillTo sets it, and Clean, or opening tab 1 outside
    /// recharge mode, resets it to 0.
    /// </summary>
    private static int s_PlayerID;
    public static int PlayerID
    {
        get
        {
            return s_PlayerID;
        }
    }

    private void Clean()
    {
        // Resets the shared player ID and product, clears and destroys every pooled item object,
        // and empties the item, tab-image and tab lists.
        s_PlayerID = 0;
        _productID = 0;
        for (int i = 0; i < _itemList.Count; i++)
        {
            _itemList[i].Clear();
            GameObject.Destroy(_itemList[i].gameObject);
            _itemList[i] = null;
        }
        _itemList.Clear();
        _tabSelectImage.Clear();
        _tabList.Clear();
    }

    #region WndBase
    public override void Init()
    {
        base.Init();
        wndType = WndType.NeedBg;
        _disposeOnSceneDispose = true;
        _payModel = ModelManager.Get<PayModel>();
        _rewardModel = ModelManager.Get<RewardModel>();
        // ui/arttitle holds the title sprites that HandleTabChange loads.
        DependentList.Add("ui/arttitle");
    }

    protected override void OnHide()
    {
        base.OnHide();
        RemoveEvent();
        
        if (_vipPanel != null)
        {
            _vipPanel.Hide();
        }

        if (_totalRechargePanel != null)
        {
            _totalRechargePanel.Hide();
        }

        // Hiding the window also clears the VIP model's tip state, which UpdateRedDot reads for
        // the VIP dot.
        ModelManager.Get<VIPModel>().ClearVipTip();
    }

    public override void Dispose()
    {
        base.Dispose();
        RemoveEvent();

        Clean();
        
        if (_vipPanel != null)
        {
            _vipPanel.Dispose();
            _vipPanel = null;
        }

        if (_totalRechargePanel != null)
        {
            _totalRechargePanel.Dispose();
            _totalRechargePanel = null;
        }
        
        // With the dictionary empty and _finishInitUI false, UpdateRedDot does nothing and Show
        // only sets visibility until InitUI runs again.
        _tabRedDotDic.Clear();
        _finishInitUI = false;
    }
    #endregion
}
