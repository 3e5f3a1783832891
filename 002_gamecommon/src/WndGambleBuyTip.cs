/*
 * A two-panel purchase dialog for a draw: a buy panel where the player sets how many units to buy,
 * and a show panel that replaces it after a store purchase succeeds. Show(gambleType, need) loads
 * the ConfigDraw and its first ConfigShopconfig, then makes the window visible; OnShow fills both
 * panels from those configs and opens on the buy panel. A confirmed buy checks the count, the
 * currency and the bag space, then sends one shop request for each of the draw's two shop ids,
 * each for the chosen count. The OnStoreBuySuccess event switches to the show panel, and hiding
 * resets the count.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using BRIBETEC.UI;
using BRIBETEC.Base.Utils;

public class WndGambleBuyTip : WndBase {
    GambleModel _gambleModel;

    GameObject _buyPanel;
    GameObject _showPanel;

    Text _txtTitle;
    Text _txtTip;
    Text _txtItemName0;
    Text _txtItemName1;
    IconHelper _imgItem0;
    IconHelper _imgItem1;
    Text _txtCost;
    IconHelper _imgCost;
    /// <summary>
    /// Units to buy. HandleItemNumCount caps it at 99, and OnHide puts it back to 0, so every
    /// showing starts from 0 before UpdateBuyPanel sets it.
    /// </summary>
    int _count;
    Text _txtCount;
    ButtonHelper _btnAdd;
    ButtonHelper _btnReduce;
    ButtonHelper _btnMax;
    CheckMarkHelper _autoGambleCheckMark;
    ButtonHelper _btnBuy;

    int _gambleType;
    int _need;
    int _maxCount;
    /// <summary>
    /// Show sets these before the window becomes visible; UpdateBuyPanel and the buy and max
    /// buttons dereference _configDraw and _configShop.
    /// </summary>
    ConfigDraw _configDraw;
    ConfigShopconfig _configShop;

    IconHelper _imgShowItem0;
    IconHelper _imgShowItem1;
    Text _txtShowItemName0;
    Text _txtShowItemName1;
    ButtonHelper _btnConfirm;

    List<PanelBase> _panelList;

    public override void Init() {
        base.Init();
        _panelList = new List<PanelBase>();
        _gambleModel = ModelManager.Get<GambleModel>();
    }

    protected override void InitUI() {
        base.InitUI();
        InitBuyPanel();
        InitShowPanel();
    }

    void InitBuyPanel() {
        _buyPanel = _go.Search("buyPanel");

        var btnClose = _buyPanel.SearchIncludeChildren("CommonCloseBtn");
        btnClose.RaycastEnabled();
        btnClose.SetClickFunc(go => IsVisible = false);

        _txtTitle = _buyPanel.Search<Text>("title");
        _txtTip = _buyPanel.Search<Text>("tip");
        _txtItemName0 = _buyPanel.Search<Text>("item0/name");
        _txtItemName1 = _buyPanel.Search<Text>("item1/name");
        _imgItem0 = new IconHelper(_buyPanel.Search("item0"));
        _imgItem1 = new IconHelper(_buyPanel.Search("item1"));
        _txtCost = _buyPanel.Search<Text>("cost");
        _imgCost = new IconHelper(_buyPanel.Search<Image>("imgCost"), false);
        _txtCount = _buyPanel.Search<Text>("count");
        _btnAdd = new ButtonHelper(_buyPanel.Search("btnAdd"));
        _btnReduce = new ButtonHelper(_buyPanel.Search("btnReduce"));
        _btnAdd.GetEffect();
        _btnReduce.GetEffect();
        // Steps of one. HandleItemNumCount ignores a decrease when the count is already 1 or less,
        // so the reduce button stops at 1.
        _btnAdd.SetClickEvent(() => HandleItemNumCount(1));
        _btnReduce.SetClickEvent(() => HandleItemNumCount(-1));
        _btnBuy = new ButtonHelper(_buyPanel.Search("btnBuy"));
        _btnBuy.SetClickEvent(() => {
            if (_count <= 0) {
                QuickTips.ShowMsg("购买数量不能为0");
                return;
            }
            // The total price is twice the first shop entry's Price per unit: Price 10 and _count
            // 3 give 60.
            var cost = _configShop.Price * 2 * _count;
            // When currency is short, the recharge tab of the money window opens and no request is
            // sent.
            if (BagModel.NumOwn(_configShop.MoneyType) < cost) {
                UIManager.Instance.GetWndIntance<WndMoneyChange>().Show(MoneyChangeTabIndex.Recharge, MoneyChangeType.Recharge);
                QuickTips.ShowMsg(LanguageManager.GetError(108));
                return;
            }
            var room = ModelManager.Get<BagModel>().GetRoom(ModelConst.Room_Type_Bag);
            // At least one empty bag slot is needed, whatever the count.
            if (room.EmptySize == 0) {
                QuickTips.ShowErrorMsg(1130001);
                return;
            }
            // The second shop entry comes from shop_id2, and both requests use the same count.
            ConfigShopconfig configShop2 = ConfigManager.GetConfig<ConfigShopconfig>(_configDraw.shop_id2);
            ModelManager.Get<StoreModel>().ReqShopBuy(_configShop.ID, _count);
            ModelManager.Get<StoreModel>().ReqShopBuy(configShop2.ID, _count);
        });
        _btnMax = new ButtonHelper(_buyPanel.Search("btnMax"));
        _btnMax.SetClickEvent(() => {
            var price = _configShop.Price * 2;
            // The largest affordable count, capped at 99, found by integer division: owning 250
            // with Price 10 gives 250 / 20 = 12.
            var maxCount = Mathf.Min(BagModel.NumOwn(_configShop.MoneyType) / price, 99);
            // Forced so the step may go below 1: when nothing is affordable, the count drops to 0
            // and the buy button then refuses.
            HandleItemNumCount(maxCount - _count, true);
        });
        _autoGambleCheckMark = new CheckMarkHelper(_buyPanel.Search("autoGamble"), (isOn) => {
            _gambleModel.SetAutoGambleKey(isOn);
        });
    }

    void InitShowPanel() {
        _showPanel = _go.Search("showPanel");

        var btnClose = _showPanel.SearchIncludeChildren("CommonCloseBtn");
        btnClose.RaycastEnabled();
        btnClose.SetClickFunc(go => IsVisible = false);

        _txtShowItemName0 = _showPanel.Search<Text>("item0/name");
        _txtShowItemName1 = _showPanel.Search<Text>("item1/name");
        _imgShowItem0 = new IconHelper(_showPanel.Search("item0"));
        _imgShowItem1 = new IconHelper(_showPanel.Search("item1"));
        _btnConfirm = new ButtonHelper(_showPanel.Search("btnConfirm"));
        _btnConfirm.SetClickEvent(() => IsVisible = false);
    }

    /// <summary>
    /// Applies a count change, then refreshes the count, total cost, cost icon and tip text. The
    /// only lower bound is the early return for unforced decreases at or below 1; the upper bound
    /// is 99.
    /// </summary>
    void HandleItemNumCount(int change, bool isForce = false) {
        if (_count <= 1 && change < 0 && !isForce) {
            return;
        }
        var price = _configShop.Price * 2;
        _count += change;
        if (_count > 99) {
            _count = 99;
        }
        _txtCount.text = _count.ToString();
        _txtCost.text = (_count * price).ToString();
        var itemConfig = ConfigManager.GetConfig<ConfigItemBase>(_configShop.MoneyType);
        _imgCost.SetIcon(itemConfig.Folder, itemConfig.Icon, true);

        _txtTip.text = LanguageManager.GetWord(760001, ConfigManager.GetConfig<ConfigItemBase>(_configDraw.item_show1).ItemName, ConfigManager.GetConfig<ConfigItemBase>(_configDraw.item_show2).ItemName, _configDraw.Name);
    }

    void UpdateBuyPanel() {
        var price = _configShop.Price * 2;
        // Because the count below is min(_need, _maxCount), the starting count is _need capped at
        // 99 even when the player cannot afford it: need 5, owning 40 at a unit price of 20 gives
        // _maxCount = max(5, 2) = 5 and a count of 5.
        _maxCount = Mathf.Min(Mathf.Max(_need, BagModel.NumOwn(_configShop.MoneyType) / price), 99);
        var count = Mathf.Min(_need, _maxCount);
        // _count is 0 here after a hide, so the change is the whole starting count. A starting
        // count of 0 hits the early return in HandleItemNumCount and leaves the texts as they
        // were.
        HandleItemNumCount(count - _count);

        _autoGambleCheckMark.SetVisible(_gambleModel.ShouldShowAutoGambleButton());
        _autoGambleCheckMark.IsOn = _gambleModel.IsAutoGambleKey();

        var item0 = ConfigManager.GetConfig<ConfigItemBase>(_configDraw.item_show1);
        var item1 = ConfigManager.GetConfig<ConfigItemBase>(_configDraw.item_show2);

        _imgItem0.SetIcon(item0.Folder, item0.Icon);
        _imgItem1.SetIcon(item1.Folder, item1.Icon);

        _imgItem0.SetQuality(item0.Quality);
        _imgItem1.SetQuality(item1.Quality);

        // Clicking an item icon opens the item tip window for that config.
        _imgItem0.SetClickEvent(go => ViewManager.Get<WndTemplateItemTip>().Show(item0));
        _imgItem1.SetClickEvent(go => ViewManager.Get<WndTemplateItemTip>().Show(item1));

        _txtItemName0.text = item0.ItemName;
        _txtItemName1.text = item1.ItemName;

        _txtItemName0.color = Quality.GetQualityColor(item0.Quality);
        _txtItemName1.color = Quality.GetQualityColor(item1.Quality);
    }

    void UpdateShowPanel() {
        var item0 = ConfigManager.GetConfig<ConfigItemBase>(_configDraw.item_show1);
        var item1 = ConfigManager.GetConfig<ConfigItemBase>(_configDraw.item_show2);

        _imgShowItem0.SetIcon(item0.Folder, item0.Icon);
        _imgShowItem1.SetIcon(item1.Folder, item1.Icon);

        _imgShowItem0.SetQuality(item0.Quality);
        _imgShowItem1.SetQuality(item1.Quality);

        _imgShowItem0.SetClickEvent(go => ViewManager.Get<WndTemplateItemTip>().Show(item0));
        _imgShowItem1.SetClickEvent(go => ViewManager.Get<WndTemplateItemTip>().Show(item1));

        _txtShowItemName0.text = item0.ItemName;
        _txtShowItemName1.text = item1.ItemName;

        _txtShowItemName0.color = Quality.GetQualityColor(item0.Quality);
        _txtShowItemName1.color = Quality.GetQualityColor(item1.Quality);
    }

    /// <summary>
    /// _count still holds the amount just bought, so both shown items display it.
    /// </summary>
    void ListenBuySuccess(object obj) {
        _imgShowItem0.SetNum(_count, 24, "fefefe", "", TextAnchor.MiddleRight);
        _imgShowItem1.SetNum(_count, 24, "fefefe", "", TextAnchor.MiddleRight);
        _buyPanel.SetActive(false);
        _showPanel.SetActive(true);
    }

    protected override void RegistEvents() {
        RegistEvent(EventEnum.OnStoreBuySuccess, ListenBuySuccess);
    }

    public void Show(int gambleType, int need) {
        _gambleType = gambleType;
        _need = need;
        _configDraw = ConfigManager.GetConfig<ConfigDraw>(_gambleType);
        _configShop = ConfigManager.GetConfig<ConfigShopconfig>(_configDraw.shop_id);
        IsVisible = true;
    }

    protected override void OnShow() {
        base.OnShow();
        _panelList.Foreach(panel => panel.OnViewShow());
        UpdateBuyPanel();
        UpdateShowPanel();
        // Each showing opens on the buy panel with the result panel hidden.
        _buyPanel.SetActive(true);
        _showPanel.SetActive(false);
    }

    protected override void OnHide() {
        base.OnHide();
        _panelList.Foreach(panel => panel.OnViewHide());
        _count = 0;
    }

    public override void Dispose() {
        base.Dispose();
        _panelList.ForeachDispose();
        _panelList.Clear();
        _imgItem0.Dispose();
        _imgItem1.Dispose();
        _imgCost.Dispose();
        _btnAdd.Dispose();
        _btnReduce.Dispose();
        _btnMax.Dispose();
        _btnBuy.Dispose();
        _autoGambleCheckMark.Dispose();
    }
}
