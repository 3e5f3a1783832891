/*
 * Builds the player's own stall selling panel: a left column of the player's current listings and
 * a right grid of bag items that can be put up for sale, filtered by one of four tabs. OnVisible
 * asks the model for the listing list and registers handlers, and the server response fills the
 * left column, reusing or growing _sellCache, then may auto-open an item queued earlier through
 * SetItemToShow. Tab changes, bag updates and pet sync events rebuild the right grid from item
 * rooms through GetBagItemInCache, which grows _bagItemCache on demand. Clicking a filled bag cell
 * raises an event that opens the sell settings subview, while clicking a listing row shows a tip
 * or opens a quick stall window.
 */
using System;
using System.Collections.Generic;
using game_common.net_msg;
using UnityEngine;
using UnityEngine.UI;

public class StallNewSellView : BaseStallNewView
{
    /// <summary>
    /// Minimum number of cells the bag grid shows; slots past the real items up to this count
    /// become empty placeholders, so 3 sellable items give 3 filled cells plus 17 empty ones.
    /// </summary>
    const int _minSellItemCount = 20;
    /// <summary>
    /// Template id queued by SetItemToShow for selection after the next listing response; -1 means
    /// nothing is queued.
    /// </summary>
    int _itemToShow = -1;
    /// <summary>
    /// Tab index OnVisible opens when no tab is selected yet; SetItemToShow changes it.
    /// </summary>
    int _toggleToShow;
    StallNewSellSet _sellSetView;
    /// <summary>
    /// Listing cap shown in the count label; InitView overwrites it from constant config entry
    /// 9004.
    /// </summary>
    int _maxSellCount = 10;

    /// <summary>
    /// Pooled rows and cells, reused by index; extra entries are hidden, and both lists are emptied
    /// only in OnDispose.
    /// </summary>
    List<StallNewSelfSellItem> _sellCache = new List<StallNewSelfSellItem>();
    List<StallNewSelfBagItem> _bagItemCache = new List<StallNewSelfBagItem>();

    List<NormalToggleView> _toggleList = new List<NormalToggleView>(3);

    Text _selfSellTip;

    /// <summary>
    /// Number of listings with state 1 or 3 in the last server response; GetAllSellMoney sends no
    /// withdraw request while it is zero.
    /// </summary>
    int _selledCount;

    // 描述
    private GameObject _sellTipGo;

    private GameObject _sellItemGo;
    private GameObject _sellGridGo;

    // 背包
    private GameObject _bagItemGo;      //背包中的item

    private GameObject _bagItemGridGo;

    // own money
    private Image _ownMoneyIcon;
    private Text _ownMoneyTxt;

    private Image _ownMoney2Icon;
    private Text _ownMoney2Txt;

    /// <summary>
    /// Selected bag tab; null until the first tab change, then kept across hide and show, so later
    /// shows only rebuild its grid.
    /// </summary>
    NormalToggleView _currentItem;

    GameObject _redPointGo;

    /// <summary>
    /// Removes each pooled entry's click handler and releases each cell's resource reference before
    /// emptying both pools; the row and cell GameObjects are not destroyed here.
    /// </summary>
    public override void OnDispose()
    {
        for (int i = 0; i < _sellCache.Count; i++)
        {
            _sellCache[i].OnDispose();
        }

        _sellCache.Clear();

        for (int i = 0; i < _bagItemCache.Count; i++)
        {
            _bagItemCache[i].OnDispose();
        }

        _bagItemCache.Clear();

        base.OnDispose();
    }

    /// <summary>
    /// Maps an item's config type to the bag tab that lists it and queues the item; an unknown id
    /// returns with nothing changed, and any other type resets to tab 0 with nothing queued. For
    /// example, a HolyEquip item selects tab 2, and both pet and mount equipment select tab 3
    /// because that tab lists both rooms.
    /// </summary>
    public void SetItemToShow(int itemId)
    {
        ConfigItemBase cfg = ConfigManager.GetConfig<ConfigItemBase>(itemId);
        if (cfg == null) return;

        switch ((ItemEnum)(cfg.Type))
        {
            case ItemEnum.Goods:
                _toggleToShow = 0;
                _itemToShow = itemId;
                break;
            case ItemEnum.Equip:
                _toggleToShow = 1;
                _itemToShow = itemId;
                break;
            case ItemEnum.HolyEquip:
                _toggleToShow = 2;
                _itemToShow = itemId;
                break;
            case ItemEnum.PetEquip:
                _toggleToShow = 3;
                _itemToShow = itemId;
                break;
            case ItemEnum.MountEquip:
                _toggleToShow = 3;
                _itemToShow = itemId;
                break;
            default:
                _toggleToShow = 0;
                _itemToShow = -1;
                break;
        }
    }

    /// <summary>
    /// Opens the sell settings for the queued item by sending the same event a cell click sends,
    /// using the first matching cell; the scan stops at the first placeholder because each rebuild
    /// fills cells from 0 before padding. The queue is cleared whether or not a match is found.
    /// </summary>
    private void ShowNewItemView()
    {
        if (_itemToShow < 0) return;

        for (int i = 0; i < _bagItemCache.Count; i++)
        {
            StallNewSelfBagItem item = _bagItemCache[i];
            if (item.type == StallNewSellType.Null) break;

            if (item.itemId == _itemToShow)
            {
                EventManager.Send(EventEnum.OnStallNewSelfBagItemClicked, item);
                break;
            }
        }

        _itemToShow = -1;
    }

    /// <summary>
    /// Resolves child widgets by path and creates four tab toggles, btn0 to btn3, whose position in
    /// _toggleList is the tab index UpdateBagItems uses.
    /// </summary>
    protected override void InitView()
    {
        base.InitView();
        _maxSellCount = (int)ConfigManager.GetConfig<ConfigConstconfig>(9004).ConstValue;
        _selfSellTip = GetComponent<Text>("leftPanel/MarketCount/count");

        _sellSetView = new StallNewSellSet();
        _sellSetView.gameObject = GetGameObject("sellSet");

        _sellTipGo = GetGameObject("leftPanel/tip2");
        _sellGridGo = GetGameObject("leftPanel/itemScroll/grid");
        _sellItemGo = GetGameObject("leftPanel/itemScroll/grid/item0");

        _bagItemGridGo = GetGameObject("rightPanel/scroll/grid");
        _bagItemGo = GetGameObject("rightPanel/scroll/grid/CommonItemCell");

        _redPointGo = GetGameObject("getAllMoney/redPoint");

        for (int i = 0; i < 4; i++)
        {
            var toggle = new NormalToggleView(OnToggleChangeHandler, GetGameObject("rightPanel/toggles/btn" + i));
            toggle.SetColor(new Color32(157, 98, 66, 255), new Color32(255, 255, 255, 255), new Color32(250, 233, 203, 255), new Color32(200, 95, 71, 255));
            _toggleList.Add(toggle);
        }

        _ownMoneyIcon = GetComponent<Image>("money/moneyIcon");
        MoneyUtil.GetMoneyIconSprite(_ownMoneyIcon, (int)eCurrencyType.Bind, false);
        _ownMoneyTxt = GetComponent<Text>("money/txt/money");

        _ownMoney2Icon = GetComponent<Image>("money2/moneyIcon");
        MoneyUtil.GetMoneyIconSprite(_ownMoney2Icon, (int)eCurrencyType.Bind, false);
        _ownMoney2Txt = GetComponent<Text>("money2/txt/money");
    }

    /// <summary>
    /// Runs on each show: requests the listing list, refreshes money, then selects the initial tab
    /// or rebuilds the kept tab's grid. Handlers registered here are removed in OnInvisible, so
    /// shows and hides must stay paired.
    /// </summary>
    protected override void OnVisible()
    {
        base.OnVisible();

        _model.MsgRequestNewStallSelfList();
        OnMoneyUpdate();


        if (_currentItem == null)
        {
            // The first selection goes through the toggle handler so toggle state and grid stay in
            // step; _toggleToShow is 0 unless SetItemToShow ran first.
            OnToggleChangeHandler(_toggleList[_toggleToShow]);
        }
        else
        {
            UpdateBagItems(_toggleList.IndexOf(_currentItem));
        }

        UIButton.Get(GetGameObject("getAllMoney")).onClick = GetAllSellMoney;
        UIButton.Get(GetGameObject("money/btnGold")).onClick = OpenAddGoldMoneyView;
        UIButton.Get(GetGameObject("money2/btnGold")).onClick = OpenAddYuanBaoView;

        EventManager.Regist(EventEnum.MoneyUpdate, OnMoneyUpdate);
        EventManager.Regist(EventEnum.OnResponseNewStallSelfList, OnResponseNewStallSelfList);
        EventManager.Regist(EventEnum.OnStallNewSelfBagItemClicked, OnStallNewSelfBagItemClicked);

        EventManager.Regist(EventEnum.bagUpdate, OnBagUpdate);

        EventManager.Regist(EventEnum.OnPetModelSyncDataChange, OnPetModelSyncDataChange);

        EventManager.Regist(EventEnum.OnUpdateMainUIRedPoint, OnUpdateMainUIRedPoint);
        EventManager.Regist(EventEnum.OnRemoveMainUIRedPoint, OnRemoveMainUIRedPoint);
    }

    protected override void OnInvisible()
    {
        base.OnInvisible();
        UIButton.Get(GetGameObject("getAllMoney")).onClick = null;
        UIButton.Get(GetGameObject("money/btnGold")).onClick = null;
        UIButton.Get(GetGameObject("money2/btnGold")).onClick = null;

        EventManager.UnRegist(EventEnum.MoneyUpdate, OnMoneyUpdate);
        EventManager.UnRegist(EventEnum.OnResponseNewStallSelfList, OnResponseNewStallSelfList);
        EventManager.UnRegist(EventEnum.OnStallNewSelfBagItemClicked, OnStallNewSelfBagItemClicked);

        EventManager.UnRegist(EventEnum.bagUpdate, OnBagUpdate);

        EventManager.UnRegist(EventEnum.OnPetModelSyncDataChange, OnPetModelSyncDataChange);

        EventManager.UnRegist(EventEnum.OnUpdateMainUIRedPoint, OnUpdateMainUIRedPoint);
        EventManager.UnRegist(EventEnum.OnRemoveMainUIRedPoint, OnRemoveMainUIRedPoint);
    }


    /// <summary>
    /// Rebuilds the listing column: shows the empty tip when there are no listings, writes the
    /// count label as word, count, slash and cap, reuses or instantiates rows by index, counts rows
    /// in state 1 or 3, and hides leftover rows. With 2 listings and 5 cached rows, rows 0 and 1
    /// are refreshed and rows 2 to 4 hidden.
    /// </summary>
    void OnResponseNewStallSelfList(object m)
    {
        var msg = m as MsgResponseNewStallSelfList;
        var datas = msg.stalllist;

        _sellTipGo.SetActive(datas.Count <= 0);

        _selfSellTip.text = string.Concat(LanguageManager.GetWord(1002219), datas.Count, "/", _maxSellCount);

        _selledCount = 0;
        int rowIndex = 0;
        for (int i = 0; i < datas.Count; i++)
        {
            var data = datas[i];

            StallNewSelfSellItem item;
            if (i >= _sellCache.Count)
            {
                var itemGo = UGUITools.AddChild(_sellGridGo, _sellItemGo);

                item = new StallNewSelfSellItem(itemGo);
                _sellCache.Add(item);
            }
            else
            {
                item = _sellCache[i];
            }

            item.go.SetActive(true);
            item.UpdateView(data);

            if (data.state == 1 || data.state == 3)
            {
                _selledCount++;
            }

            rowIndex++;
        }

        for (int i = rowIndex; i < _sellCache.Count; i++)
        {
            var item = _sellCache[i];
            item.go.SetActive(false);
        }

        // Auto-selection happens here, after the listing response, using the grid that OnVisible
        // built before sending the request.
        ShowNewItemView();
    }

    /// <summary>
    /// Reselecting the current tab does nothing; otherwise the old toggle is turned off, the new
    /// one on, and the grid rebuilt for the new tab's index.
    /// </summary>
    private void OnToggleChangeHandler(NormalToggleView item)
    {
        if (_currentItem == item) return;

        if (_currentItem != null)
        {
            _currentItem.IsOn = false;
        }

        _currentItem = item;
        _currentItem.IsOn = true;

        UpdateBagItems(_toggleList.IndexOf(_currentItem));
    }

    /// <summary>
    /// Index 0 lists non-equipment bag items, 1 bag equipment, 2 holy equipment and 3 pet and mount
    /// equipment; any other index, including -1 from IndexOf, leaves the grid unchanged.
    /// </summary>
    void UpdateBagItems(int index)
    {
        if (index == 0 || index == 1)
        {
            CreateItemFromBagRoom(index == 1);
        }
        else if (index == 2)
        {
            CreateItemFromHolyEquipDict();
        }
        else if (index == 3)
        {
            CreateItemFromPetAndMountEquipDict();
        }
    }

    void CreateItemFromPetDict()
    {
    }

    /// <summary>
    /// Fills the grid from the main bag room, skipping empty slots, bound items and items without a
    /// stall config, and keeping only equipment or only non-equipment. Matches fill cells from 0
    /// upward, cells up to _minSellItemCount become placeholders and the rest of the pool is
    /// hidden; with 4 matches, cells 4 to 19 are placeholders, and with 25 there are none.
    /// </summary>
    void CreateItemFromBagRoom(bool isEquip)
    {
        int rowIndex = 0;
        ItemRoom ar = ModelManager.Get<BagModel>().GetRoom(ModelConst.Room_Type_Bag);
        for (int i = 0; i < ar.RoomSize; i++)
        {
            ItemInfo ii = ar.GetItem(i);
            if (ii == null || ii.isBind) continue;
            ConfigStallnewconfig scfg = ConfigManager.GetConfig<ConfigStallnewconfig>(ii.templateId);
            if (scfg == null) continue;

            // The cell at rowIndex is fetched before the type test; on a non-match rowIndex stays
            // put, so that cell is filled by the next match or by the trailing loops.
            StallNewSelfBagItem item = GetBagItemInCache(rowIndex);
            if (isEquip && ii.template.Type == (int)ItemType.ItemType_Equip)
            {
                item.UpdateView(StallNewSellType.Equip, ii);
                rowIndex++;
            }
            else if (!isEquip && ii.template.Type != (int)ItemType.ItemType_Equip)
            {
                item.UpdateView(StallNewSellType.Prop, ii);
                rowIndex++;
            }
        }

        // Pads with empty placeholders so the grid never shows fewer than _minSellItemCount cells.
        for (int i = rowIndex; i < _minSellItemCount; i++)
        {
            StallNewSelfBagItem item = GetBagItemInCache(i);
            item.SetItemToNull();
            rowIndex++;
        }

        // Cells past both the items and the minimum stay pooled but hidden.
        for (int i = rowIndex; i < _bagItemCache.Count; i++)
        {
            StallNewSelfBagItem item = GetBagItemInCache(i);
            item.SetItemToInvisible();
        }
    }

    /// <summary>
    /// Same fill, pad and hide steps as CreateItemFromBagRoom, reading room 13 and keeping only
    /// holy equipment.
    /// </summary>
    void CreateItemFromHolyEquipDict()
    {
        int rowIndex = 0;
        ItemRoom ar = ModelManager.Get<BagModel>().GetRoom(13);
        for (int i = 0; i < ar.RoomSize; i++)
        {
            ItemInfo ii = ar.GetItem(i);
            if (ii == null || ii.isBind) continue;
            ConfigStallnewconfig scfg = ConfigManager.GetConfig<ConfigStallnewconfig>(ii.templateId);
            if (scfg == null) continue;

            StallNewSelfBagItem item = GetBagItemInCache(rowIndex);
            if (ii.template.Type == (int)ItemType.ItemType_HolyEquip)
            {
                item.UpdateView(StallNewSellType.HolyEquip, ii);
                rowIndex++;
            }
        }

        for (int i = rowIndex; i < _minSellItemCount; i++)
        {
            StallNewSelfBagItem item = GetBagItemInCache(i);
            item.SetItemToNull();
            rowIndex++;
        }

        for (int i = rowIndex; i < _bagItemCache.Count; i++)
        {
            StallNewSelfBagItem item = GetBagItemInCache(i);
            item.SetItemToInvisible();
        }
    }

    /// <summary>
    /// Puts pet equipment from room 18 and mount equipment from room 20 in one grid; rowIndex
    /// carries across both rooms so mount items follow pet items, then the grid is padded and
    /// trimmed like the other builders.
    /// </summary>
    void CreateItemFromPetAndMountEquipDict()
    {
        int rowIndex = 0;
        ItemRoom ar = ModelManager.Get<BagModel>().GetRoom(18);
        for (int i = 0; i < ar.RoomSize; i++)
        {
            ItemInfo ii = ar.GetItem(i);
            if (ii == null || ii.isBind) continue;
            ConfigStallnewconfig scfg = ConfigManager.GetConfig<ConfigStallnewconfig>(ii.templateId);
            if (scfg == null) continue;

            StallNewSelfBagItem item = GetBagItemInCache(rowIndex);
            if (ii.template.Type == (int)ItemType.ItemType_PetEquip)
            {
                item.UpdateView(StallNewSellType.PetAndMountEquip, ii);
                rowIndex++;
            }
        }
        ar = ModelManager.Get<BagModel>().GetRoom(20);
        for (int i = 0; i < ar.RoomSize; i++)
        {
            ItemInfo ii = ar.GetItem(i);
            if (ii == null || ii.isBind) continue;
            ConfigStallnewconfig scfg = ConfigManager.GetConfig<ConfigStallnewconfig>(ii.templateId);
            if (scfg == null) continue;

            StallNewSelfBagItem item = GetBagItemInCache(rowIndex);
            if (ii.template.Type == (int)ItemType.ItemType_MountEquip)
            {
                item.UpdateView(StallNewSellType.PetAndMountEquip, ii);
                rowIndex++;
            }
        }

        for (int i = rowIndex; i < _minSellItemCount; i++)
        {
            StallNewSelfBagItem item = GetBagItemInCache(i);
            item.SetItemToNull();
            rowIndex++;
        }

        for (int i = rowIndex; i < _bagItemCache.Count; i++)
        {
            StallNewSelfBagItem item = GetBagItemInCache(i);
            item.SetItemToInvisible();
        }
    }

    /// <summary>
    /// Returns the pooled cell at index, instantiating one from the template under the grid when
    /// index is at or past the pool size. Callers never pass an index more than one past the end,
    /// so the pool stays contiguous.
    /// </summary>
    private StallNewSelfBagItem GetBagItemInCache(int index)
    {
        StallNewSelfBagItem item;
        if (index >= _bagItemCache.Count)
        {
            var itemGo = UGUITools.AddChild(_bagItemGridGo, _bagItemGo);

            item = new StallNewSelfBagItem(itemGo);
            _bagItemCache.Add(item);
        }
        else
        {
            item = _bagItemCache[index];
        }
        return item;
    }

    /// <summary>
    /// Parses the clicked cell's item into a sale record and returns quietly when it has no stall
    /// config. A tip replaces the sell settings while the server time has not passed the item's ban
    /// time; otherwise the settings panel opens, told whether the item's stall currency is the
    /// bound type.
    /// </summary>
    private void OnStallNewSelfBagItemClicked(object obj)
    {
        StallNewSelfBagItem itemInfo = obj as StallNewSelfBagItem;

        StallOnSaleItemInfo stallItem = new StallOnSaleItemInfo();
        stallItem.Prase(itemInfo.itemStruct);
        if (stallItem.stallCfg == null) return;

        // A negative ban time never blocks; 0 or more blocks until the server time exceeds it.
        int now = Util.GetServerTime();
        if (stallItem.banSaleTime >= 0 && now <= stallItem.banSaleTime)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1002220));
            return;
        }

        _sellSetView.isActive = true;
        int templateId = itemInfo.itemId;
        var stallConfig = ConfigManager.GetConfig<ConfigStallnewconfig>(templateId);
        _sellSetView.SetInfo(stallItem, stallConfig.MoneyType == (int)eCurrencyType.Bind);
    }

    /// <summary>
    /// Both labels show the bag model's bound currency total; runs on show and on each money update
    /// event.
    /// </summary>
    private void OnMoneyUpdate(object obj = null)
    {
        _ownMoneyTxt.text = BagModel.NumOwn((int)eCurrencyType.Bind).ToString();
        _ownMoney2Txt.text = BagModel.NumOwn((int)eCurrencyType.Bind).ToString();
    }

    /// <summary>
    /// Needs at least one state 1 or 3 listing in the last response; otherwise it shows a tip and
    /// sends nothing.
    /// </summary>
    private void GetAllSellMoney(GameObject go)
    {
        if (_selledCount <= 0)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1002221));
            return;
        }

        _model.MsgRequestNewStallWithdraw();
    }

    private void OpenAddGoldMoneyView(GameObject go)
    {
        BuyUtil.GuildToGetCoin((int)eCurrencyType.Bind);
    }

    private void OpenAddYuanBaoView(GameObject go)
    {
        BuyUtil.GuildToGetCoin((int)eCurrencyType.Bind);
    }

    /// <summary>
    /// Pet sync changes, like bag updates, rebuild the grid of the selected tab.
    /// </summary>
    private void OnPetModelSyncDataChange(object obj)
    {
        UpdateBagItems(_toggleList.IndexOf(_currentItem));
    }

    /// <summary>
    /// Only events naming the transaction window's id turn on the withdraw red point; others are
    /// ignored.
    /// </summary>
    private void OnUpdateMainUIRedPoint(object obj)
    {
        string uiName = (string)obj;
        if (uiName != WndIDDefine.WND_ID_TRANSACTION) return;

        _redPointGo.SetActive(true);
    }

    private void OnRemoveMainUIRedPoint(object obj)
    {
        string uiName = (string)obj;
        if (uiName != WndIDDefine.WND_ID_TRANSACTION) return;

        _redPointGo.SetActive(false);
    }

    private void OnBagUpdate(object obj)
    {
        UpdateBagItems(_toggleList.IndexOf(_currentItem));
    }
}

/// <summary>
/// One row in the listing column bound to a server listing record, showing name, price, currency
/// icon and a state badge.
/// </summary>
public class StallNewSelfSellItem
{
    StallNewTemplateItem _cell;
    Text _name;
    Text _price;
    GameObject _isSellGo;
    GameObject _isSelledGo;
    GameObject _isTimeOut;

    Image _moneyIcon;
 
    GameObject _go;

    public StallSelfItemSyncObj syncStrcut
    {
        get;
        private set;
    }

    public GameObject go
    {
        get
        {
            return _go;
        }
    }

    public StallNewSelfSellItem(GameObject go)
    {
        _go = go;
        InitView();
    }

    public void OnDispose()
    {
        UIButton.Get(_go).onClick = null;
    }

    /// <summary>
    /// The record is stored first, so clicks still use it when the item config is missing; the row
    /// then keeps its previous texts and only logs an error.
    /// </summary>
    public void UpdateView(StallSelfItemSyncObj data)
    {
        syncStrcut = data;

        int templateId = data.itemid;
        var cfg = ConfigManager.GetConfig<ConfigItemBase>(templateId);
        if (cfg == null)
        {
            Debug.LogError("这个道具找不到:" + templateId);
            return;
        }

        _name.text = cfg.ItemName;
        _price.text = data.price.ToString();

        _isSellGo.SetActive(data.state == 1);   // 在售
        _isSelledGo.SetActive(data.state == 3); // 已售
        _isTimeOut.SetActive(data.state == 2);  // 已失效

        _cell.templateId = templateId;
        _cell.count = data.num;
        _cell.SetBorder(data.quality);

        // When found, the star panel is placed at the sold badge's sibling position, changing its
        // draw order relative to the badges.
        Transform starPanel = _go.transform.FindChild("itemCell/starPanel");

        var stallCfg = ConfigManager.GetConfig<ConfigStallnewconfig>(templateId);
        if (stallCfg != null)
        {
            int moneyType = stallCfg.MoneyType;
            MoneyUtil.GetMoneyIconSprite(_moneyIcon, moneyType);
        }

        if (starPanel)
        {
            starPanel.SetSiblingIndex(_isSelledGo.transform.GetSiblingIndex());
        }

        // A positive code appends an extra word to the item name.
        if (data.code > 0)
        {
            _name.text = cfg.ItemName + LanguageManager.GetWord(1002229);
        }
    }

    /// <summary>
    /// Looks up child widgets by path and hooks the row click; the cell template uses the row's
    /// itemCell object.
    /// </summary>
    private void InitView()
    {
        _cell = new StallNewTemplateItem();
        _cell.go = UGUITools.Find(_go, "itemCell");
        _name = UGUITools.GetComponent<Text>(_go, "infoGo/name");
        _price = UGUITools.GetComponent<Text>(_go, "infoGo/price");
        _isSellGo = UGUITools.Find(_go, "itemCell/sellout");
        _isSelledGo = UGUITools.Find(_go, "itemCell/selled");
        _isTimeOut = UGUITools.Find(_go, "itemCell/timeout");
        _moneyIcon = UGUITools.GetComponent<Image>(_go, "infoGo/moneyIcon");

        UIButton.Get(_go).onClick = OnSelfButtonClicked;
    }

    /// <summary>
    /// Listings in state 1 or 3 only show a tip; any other state opens the quick stall window with
    /// this record.
    /// </summary>
    private void OnSelfButtonClicked(GameObject go)
    {
        if (syncStrcut.state == 1)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1002222));
            return;
        }
        else if (syncStrcut.state == 3)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1002223));
            return;
        }

        ViewManager.Get<WndQuickStallView>().ShowView(syncStrcut);
    }
}

/// <summary>
/// Grid cell for one bag item or an empty placeholder; type Null marks a placeholder, which ignores
/// clicks and ends the scan in ShowNewItemView. Each cell adds a reference to the common UI
/// resource when built and removes it in OnDispose.
/// </summary>
public class StallNewSelfBagItem : StallNewTemplateItem
{
    GameObject _iconGo;
    GameObject _countGo;
    Image _border;
    GameObject _tipGo;          //遮罩图片

    bool _isPet;

    GameObject _go;

    public ItemInfo itemStruct
    {
        get;
        private set;
    }

    public StallNewSellType type
    {
        get;
        private set;
    }

    /// <summary>
    /// Same value as the inherited templateId, which UpdateView sets.
    /// </summary>
    public int itemId
    {
        get
        {
            return templateId;
        }
    }

    public StallNewSelfBagItem(GameObject go)
    {
        _go = go;
        InitUI();
    }

    public void OnDispose()
    {
        UIEventListener.Get(_go).onClick = null;
        ResourceManager.RemoveRef("ui/common", true);
    }

    public void SetItemToInvisible()
    {
        _go.SetActive(false);
    }

    /// <summary>
    /// Makes the cell a visible empty slot, hiding icon, count, mask, border and the optional star,
    /// state and rank widgets when they exist.
    /// </summary>
    public void SetItemToNull()
    {
        type = StallNewSellType.Null;

        _go.SetActive(true);
        _iconGo.SetActive(false);
        _countGo.SetActive(false);
        _tipGo.SetActive(false);
        _border.gameObject.SetActive(false);
        if (_starPanelGo != null)
        {
            _starPanelGo.SetActive(false);
        }
        if (_operateStateGo != null)
        {
            _operateStateGo.SetActive(false);
        }
        if (_rankGo != null)
        {
            _rankGo.SetActive(false);
        }
    }

    /// <summary>
    /// Fills the cell with an item: star, state and rank widgets show only for equipment and holy
    /// equipment, and icon, count and quality border are always shown.
    /// </summary>
    public void UpdateView(StallNewSellType tp, ItemInfo item)
    {
        type = tp;
        itemStruct = item;

        if (_starPanelGo != null)
        {
            _starPanelGo.SetActive((type == StallNewSellType.Equip || type == StallNewSellType.HolyEquip));
        }
        if (_operateStateGo != null)
        {
            _operateStateGo.SetActive((type == StallNewSellType.Equip || type == StallNewSellType.HolyEquip));
        }
        if (_rankGo != null)
        {
            _rankGo.SetActive((type == StallNewSellType.Equip || type == StallNewSellType.HolyEquip));
        }


        _go.SetActive(true);

        templateId = item.templateId;
        count = item.count;

        _iconGo.SetActive(true);
        _countGo.SetActive(true);
        _border.gameObject.SetActive(true);
        Quality.ShowImageByQuality(_border, item.quality);

        // The ban mask is cleared first and set only for equipment with equip data inside its ban
        // window.
        _tipGo.SetActive(false);
        if (item is ItemEquipInfo)
        {
            ItemEquipInfo iei = item as ItemEquipInfo;
            if (iei.equipInfo != null )
            {
                int now = Util.GetServerTime();
                if (iei.equipInfo.ban_sale_time >= 0 && now <= iei.equipInfo.ban_sale_time)
                {
                    _tipGo.SetActive(true);
                }
                else
                    _tipGo.SetActive(false);
            }
        }
    }

    private void InitUI()
    {
        // Points the inherited go member at this cell's object.
        go = _go;
        _iconGo = UGUITools.Find(_go, "icon");
        _countGo = UGUITools.Find(_go, "text");
        _border = UGUITools.GetComponent<Image>(_go, "border");
        _tipGo = UGUITools.Find(_go, "tip");

        UIEventListener.Get(_go).onClick = SelfButtonClicked;
        ResourceManager.AddRef("ui/common", false);
    }

    /// <summary>
    /// Placeholders raise no click event.
    /// </summary>
    private void SelfButtonClicked(GameObject go)
    {
        if (type == StallNewSellType.Null) return;

        EventManager.Send(EventEnum.OnStallNewSelfBagItemClicked, this);
    }
}
