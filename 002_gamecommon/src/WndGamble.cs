/*
 * Shows a tabbed draw window where each tab is one ConfigDraw entry unlocked by player level, and
 * where buy buttons send draw requests for 1, 10 or 50 draws. Init fetches the models, and InitUI
 * binds buttons and sub-panels. OnShow then builds the tabs and runs HandleTabClick, which loads
 * the tab's cost lists and refreshes the icons, costs, balances and red points. DoGamble chooses
 * between a buy prompt, a tip panel and a server request. It stores its arguments so the result
 * window and the "again" event can reuse them. Event listeners refresh balances, tabs, storage red
 * point and canvas order as game data changes.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC;
using BRIBETEC.Base.Utils;
using BRIBETEC.UI;
using BRIBETEC.Linq;

public class WndGamble : WndBase
{
    #region field
    /// <summary>
    /// Sub-panels that get the window's show, end-show, hide and dispose calls forwarded in list
    /// order.
    /// </summary>
    List<PanelBase> _panelList;

    UnityEngine.Transform _tabLayoutTransform;
    UnityEngine.GameObject _template;
    /// <summary>
    /// Tab GameObjects and their helpers are appended together, so the same index refers to the
    /// same tab in both lists.
    /// </summary>
    List<GameObject> _btnTabList;
    List<ButtonHelper> _btnTabs;

    #region gamble panel
    Canvas _gambleCanvas;
    GambleRecordPanel _gambleRecordPanel;
    GambleStoragePanel _gambleStoragePanel;
    GambleTipPanel _gambleTipPanel;
    GameObject _storageRedPoint;
    ButtonHelper _btnStorage, _btnStore, _btnHelp;

    ButtonHelper _btnBuy1, _btnBuy10, _btnBuy50;
    UIEffectHelper _uiEffectHelper;
    List<IconHelper> _imgTreasures, _imgCostList;
    List<Text> _txtCostList;
    Text _txtPoint;
    List<Text> _txtMoneyList;
    List<IconHelper> _imgMoneyList;
    #endregion

    BagModel _bagModel;
    GambleModel _gambleModel;
    GambleMsg _gambleMsg;
    #endregion

    public override void Init()
    {
        base.Init();
        wndType = WndType.NeedBg;
        _disposeOnSceneDispose = true;
        _panelList = new List<PanelBase>();
        _gambleModel = ModelManager.Get<GambleModel>();
        _gambleMsg = ModelManager.Get<GambleMsg>();
        _bagModel = ModelManager.Get<BagModel>();
    }

    protected override void InitUI()
    {
        base.InitUI();

        // The close button only hides the window; cleanup runs through OnHide.
        GameObject closeBtnGo = UnityUtils.SearchIncludeChildren(_go, "CommonCloseBtn");
        closeBtnGo.RaycastEnabled();
        UIUtil.SetClickFunc(closeBtnGo, delegate
        {
            IsVisible = false;
        });
        _uiEffectHelper = new UIEffectHelper();

        // The record panel is searched under gamblePanel, so these calls rely on the window's
        // prefab already being loaded into _go by base.InitUI.
        InitTabButtons();
        InitGamblePanel();
        InitRecordPanel();
        InitStoragePanel();
        InitRewardPanel();
        InitTipPanel();
    }

    void InitTabButtons()
    {
        // The "btn" child is kept as a clone source for tabs created later in UpdateTabList.
        _tabLayoutTransform = UnityUtils.Search<GridLayoutGroup>(_go, "tabLayout").transform;
        _template = UnityUtils.Search(_tabLayoutTransform, "btn").gameObject;

        _btnTabList = new List<GameObject>();
        _btnTabs = new List<ButtonHelper>();
    }

    void InitGamblePanel()
    {
        GameObject goPtn = UnityUtils.Search(_go, "gamblePanel");
        _gambleCanvas = UnityUtils.Search<Canvas>(goPtn);
        _storageRedPoint = UnityUtils.Search(goPtn, "btnStorage/redpoint");

        _btnStorage = new ButtonHelper(UnityUtils.Search(goPtn, "btnStorage"));
        _btnStore = new ButtonHelper(UnityUtils.Search(goPtn, "btnStore"));
        _btnStorage.SetClickEvent(delegate
        {
            _gambleStoragePanel.SetVisible(true);
        });
        // The shop arguments are read once here; the store button always opens the same shop page
        // whatever tab is selected.
        var shopReq = StringUtil.FormatStr2IntList(ConfigManager.GetConfig<ConfigConstconfig>(310004).ConstList);
        _btnStore.SetClickEvent(delegate
        {
            UIManager.Instance.GetWndIntance<WndStore>().Show(shopReq[0], shopReq[1], shopReq[2]);
        });
        _btnHelp = new ButtonHelper(UnityUtils.Search(goPtn, "btnHelp"));
        // _gambleType is read when the button is clicked, so the help text follows the tab
        // selected at that moment.
        _btnHelp.SetClickEvent(delegate
        {
            var drawCfg = ConfigManager.GetConfig<ConfigDraw>(_gambleType);
            ViewManager.Get<WndPopup>().Show("寻宝说明", LanguageManager.GetWord(drawCfg.LanguageId));
        });

        _btnBuy1 = new ButtonHelper(UnityUtils.Search(goPtn, "btnBuy1"));
        _btnBuy10 = new ButtonHelper(UnityUtils.Search(goPtn, "btnBuy10"));
        _btnBuy50 = new ButtonHelper(UnityUtils.Search(goPtn, "btnBuy50"));
        // The cost lists are read inside the closures at click time, so they use whatever
        // HandleTabClick last loaded for the current tab. Each list holds item id, amount needed
        // and draw count, in that order.
        _btnBuy1.SetClickEvent(delegate
        {
            DoGamble(_gambleType, _drawCost1[0], _drawCost1[1], _drawCost1[2]);
        });
        _btnBuy10.SetClickEvent(delegate
        {
            DoGamble(_gambleType, _drawCost10[0], _drawCost10[1], _drawCost10[2]);
        });
        _btnBuy50.SetClickEvent(delegate
        {
            DoGamble(_gambleType, _drawCost50[0], _drawCost50[1], _drawCost50[2]);
        });

        // The values 1, 10 and 50 pick the children cost1, cost10 and cost50. Their order matches
        // _drawCost1, _drawCost10 and _drawCost50 in UpdateGamblePanel.
        int[] summaryKeyIdxList = { 1, 10, 50 };
        _imgCostList = summaryKeyIdxList.Select(v => new IconHelper(UnityUtils.Search<Image>(goPtn, string.Format("cost{0}", v), "imgMoney"), true)).ToList();
        _txtCostList = summaryKeyIdxList.Select(v => UnityUtils.Search<Text>(goPtn, string.Format("cost{0}", v), "money")).ToList();

        _txtPoint = UnityUtils.Search<Text>(goPtn, "point");

        _txtMoneyList = new List<Text>(2);
        _imgMoneyList = new List<IconHelper>(2);
        // Two balance slots are created; UpdateMoneyInfo fills them by index from the tab's
        // CostShow list.
        for (int i = 1; i <= 2; ++i)
        {
            _txtMoneyList.Add(UnityUtils.Search<Text>(goPtn, string.Format("money{0}", i), "money"));
            _imgMoneyList.Add(new IconHelper(UnityUtils.Search<Image>(goPtn, string.Format("money{0}", i), "imgMoney"), true));
        }

        // 13 reward slots: UpdateGamblePanel fills the normal drop list from slot 0 and the
        // special drop list from slot 10.
        _imgTreasures = new List<IconHelper>(13);
        for (int i = 0; i < 13; ++i)
        {
            _imgTreasures.Add(new IconHelper(UnityUtils.Search(goPtn, "itemListPanel", string.Format("reward{0}", i)), true));
        }
    }

    void InitRecordPanel()
    {
        GameObject goPnl = UnityUtils.Search(_go, "gamblePanel", "recordPanel");
        // Each sub-panel is added to _panelList so lifecycle calls reach it without extra code
        // here.
        _gambleRecordPanel = new GambleRecordPanel(goPnl);
        _panelList.Add(_gambleRecordPanel);
    }

    void InitStoragePanel()
    {
        GameObject goPnl = UnityUtils.Search(_go, "storagePanel");
        _gambleStoragePanel = new GambleStoragePanel(goPnl);
        _panelList.Add(_gambleStoragePanel);
    }

    void InitRewardPanel()
    {

    }

    void InitTipPanel()
    {
        GameObject goPnl = UnityUtils.Search(_go, "tipPanel");
        _gambleTipPanel = new GambleTipPanel(goPnl);
        _panelList.Add(_gambleTipPanel);
    }

    /// <summary>
    /// The arguments are recorded before any check, so the result window and a later DoGambleAgain
    /// event see this request even when it ends in a prompt instead of a server call.
    /// </summary>
    void DoGamble(int type, int itemId, int need, int times)
    {
        _lastGambleInfo.Clear();
        _lastGambleInfo.Add(type);
        _lastGambleInfo.Add(itemId);
        _lastGambleInfo.Add(need);
        _lastGambleInfo.Add(times);

        int own = BagModel.NumOwn(itemId);
        // Example with own 3 and need 10: if the model wants a buy tip, the buy-tip window opens
        // asking for 7.
        if (own < need && _gambleModel.ShouldShowGambleBuyTip())
        {
            UIManager.Instance.GetWndIntance<WndGambleBuyTip>().Show(type, need - BagModel.NumOwn(itemId));
        }
        else if (own >= need || (own < need && Util.GetServerTime() <= PlayerPrefs.GetInt(string.Format("{0}-{1}", RoleControl.SelfPlayerID, GambleModel.GambleAutoBuyNoticeKey), 0)))
        {
            // When own covers need, toBuy is zero or negative, so the cost compared below is zero
            // or less and the request normally goes through. Example: price 20, toBuy 7 needs 140
            // in the shop's money type.
            int toBuy = need - BagModel.NumOwn(itemId);
            var shopCfg = ConfigManager.GetConfig<ConfigShopconfig>(ConfigManager.GetConfig<ConfigFastbuyitem>(itemId).ShopId);
            int money = ModelManager.Get<BagModel>().OwnMoney(shopCfg.MoneyType);
            if (shopCfg.Price * toBuy > money)
            {//钱不够
                UIManager.Instance.GetWndIntance<WndMoneyChange>().Show(MoneyChangeTabIndex.Recharge, MoneyChangeType.Recharge);
                QuickTips.ShowMsg(LanguageManager.GetError(108));
            }
            else
            {
                _gambleMsg.ReqGamble(type, times);
            }
        }
        else
        {
            _gambleTipPanel.Show(itemId, need - BagModel.NumOwn(itemId), type, times);
        }
    }

    /// <summary>
    /// A tab button's position is its draw ID minus one. Buttons are only ever added, never
    /// removed, so tabs above the unlock level are hidden rather than destroyed.
    /// </summary>
    void UpdateTabList()
    {
        int count = _btnTabs.Count;
        int unlockedCount = 0;
        // Only draws whose Level is at most the player's level are listed. They are sorted by ID
        // so missing buttons are created in ascending order.
        List<ConfigDraw> list = ConfigManager.GetConfigs<ConfigDraw>().Cast<ConfigDraw>().Where(v => v.Level <= RoleControl.SelfData._level).OrderBy(v => v.ID).ToList();
        _btnTabs.Foreach(v => v.SetVisible(false));
        list.Foreach(v =>
        {
            ++unlockedCount;
            // Example: with 2 buttons and unlocked IDs 1, 2 and 3, only ID 3 clones the template.
            // It is appended at position 2, which is where _btnTabs[3 - 1] finds it.
            if (v.ID > count)
            {
                GameObject item = GameObject.Instantiate(_template);
                ButtonHelper btnHelp = new ButtonHelper(item);
                item.name = "btn_" + v.ID;
                UnityUtils.AddChild(_tabLayoutTransform, item, true);
                _btnTabList.Add(item);
                _btnTabs.Add(btnHelp);

                // The new button must also be registered with _uiTab, since HandleTabClick selects
                // through the tab list by position.
                _uiTab.AddTab(btnHelp);
            }

            var btn = _btnTabs[v.ID - 1];
            btn.SetVisible(true);
            btn.SetRedPointVisible(_gambleModel.ShouldGambleStageShowRedPoint(v.ID), 0.3f, 0.3f);
            // Config tab names store a literal backslash-n, which is turned into a real line break
            // here.
            btn.SetName(v.TabName.Replace("\\n", "\n"));
            btn.SetNameSize(26);
            btn.SetColor("FFF7D6FF", "8C3A48FF", "FCF8DFFF", "F57E60FF");
            // The click handler is bound again on every refresh; the closure captures this
            // config's ID.
            btn.SetClickEvent(delegate
            {
                HandleTabClick(v.ID);
            });
        });
    }

    void UpdateGamblePanel()
    {
        // Passing false gets the normal drop list, which fills slots from 0 upward.
        _gambleModel.GetGambleDropItemList(_gambleType, false).Foreach((v, index) =>
        {
            ConfigItemBase item = ConfigManager.GetConfig<ConfigItemBase>(v);
            _imgTreasures[index].SetIcon(item.Icon, "", false);
            _imgTreasures[index].SetQuality(item.Quality);
            // Equipment shows its extra-attribute count as stars plus a rank badge. Holy equipment
            // shows stars only. Other items clear both so values from a previous tab are not left
            // behind.
            if (item is ConfigItemequip)
            {
                var equip = item as ConfigItemequip;
                _imgTreasures[index].SetStartNum(equip.ExtendAttrNum);
                _imgTreasures[index].SetRankVisible(true, equip.Rank);
            }
            else if (item is ConfigItemholyequip)
            {
                var holyEquip = item as ConfigItemholyequip;
                _imgTreasures[index].SetStartNum(holyEquip.StarNum);
                _imgTreasures[index].SetRankVisible(false, 0);
            }
            else
            {
                _imgTreasures[index].SetStartNum(0);
                _imgTreasures[index].SetRankVisible(false, 0);
            }
            _imgTreasures[index].SetClickEvent(delegate
            {
                ViewManager.Get<WndTemplateItemTip>().Show(item, ItemMenuType.None, TipCloseOptions.Out);
            });
        });

        // Passing true gets the special drop list. Entry 0 goes to slot 10 and entry 1 to slot 11.
        _gambleModel.GetGambleDropItemList(_gambleType, true).Foreach((v, index) =>
        {
            int targetIndex = 10 + index;
            ConfigItemBase item = ConfigManager.GetConfig<ConfigItemBase>(v);
            _imgTreasures[targetIndex].SetIcon(item.Icon, "", false);
            _imgTreasures[targetIndex].SetQuality(item.Quality);
            if (item is ConfigItemequip)
            {
                var equip = item as ConfigItemequip;
                _imgTreasures[targetIndex].SetStartNum(equip.ExtendAttrNum);
                _imgTreasures[targetIndex].SetRankVisible(true, equip.Rank);
            }
            else if (item is ConfigItemholyequip)
            {
                var holyEquip = item as ConfigItemholyequip;
                _imgTreasures[targetIndex].SetStartNum(holyEquip.StarNum);
                _imgTreasures[targetIndex].SetRankVisible(false, 0);
            }
            else
            {
                _imgTreasures[targetIndex].SetStartNum(0);
                _imgTreasures[targetIndex].SetRankVisible(false, 0);
            }
            _imgTreasures[targetIndex].SetClickEvent(delegate
            {
                ViewManager.Get<WndTemplateItemTip>().Show(item, ItemMenuType.None, TipCloseOptions.Out);
            });

            // The second special entry (index 1) gets a different effect name from the others. The
            // effect path is built from the slot index, and RemoveAllEffect uses the same path to
            // remove it.
            _uiEffectHelper.AddEffect<WndGamble>(index == 1 ? "ui_xunbao_teshudajiang" : "ui_xunbao_dajiang", "gamblePanel/itemListPanel/reward" + targetIndex, Vector2.zero);

        });

        //UI 做出适当调整
        _imgCostList[0].SetIcon(ConfigManager.GetConfig<ConfigItemBase>(_drawCost1[0]).Icon, "", true);
        _imgCostList[1].SetIcon(ConfigManager.GetConfig<ConfigItemBase>(_drawCost10[0]).Icon, "", true);
        _imgCostList[2].SetIcon(ConfigManager.GetConfig<ConfigItemBase>(_drawCost50[0]).Icon, "", true);
        // Cost icons are shrunk to 70% every refresh.
        _imgCostList.Foreach(v => v.GetIconImage().rectTransform.localScale = new Vector3(0.7f, 0.7f, 0.7f));
        _txtCostList[0].text = "【" + _drawCost1[1];
        _txtCostList[1].text = "【" + _drawCost10[1];
        _txtCostList[2].text = "【" + _drawCost50[1];
        // Balances are refreshed last because they depend on the same _gambleType that the cost
        // lists were loaded for.
        UpdateMoneyInfo();
    }

    void UpdateStorageRedPoint()
    {
        _storageRedPoint.SetActive(_gambleModel.ShouldGambleStorageShowRedPoint());
    }

    void UpdateMoneyInfo()
    {
        // CostShow gives the item or money ids to display.
        var cfg = ConfigManager.GetConfig<ConfigDraw>(_gambleType);
        var moneyList = StringUtil.FormatStr2IntList(cfg.CostShow);
        moneyList.Foreach((v, index) =>
        {
            ConfigItemBase item = ConfigManager.GetConfig<ConfigItemBase>(v);
            _imgMoneyList[index].SetIcon(item.Icon, "", true);

            // Slot 0 is counted as a bag item and shown at 70% scale. Slot 1 is read as a money
            // balance at full scale.
            float scale = index == 0 ? 0.7f : 1f;
            _imgMoneyList[index].GetIconImage().rectTransform.localScale = new Vector3(scale, scale, scale);

            _txtMoneyList[index].text = index == 0 ? BagModel.NumOwn(v).ToString() : _bagModel.OwnMoney(v).ToString();
        });

        // The text shows a fixed money balance, today's draw count from the model and the config's
        // DrawLimit.
        _txtPoint.text = string.Format("当前积分：{0}\n今日次数：{1}/{2}", _bagModel._OwnMoney(26), _gambleModel.GetGambleCnt(_gambleType), cfg.DrawLimit);
        _btnBuy1.SetRedPointVisible(_gambleModel.ShouldGambleStageShowRedPoint(_gambleType, 1), 0.2f, 0.4f);
        _btnBuy10.SetRedPointVisible(_gambleModel.ShouldGambleStageShowRedPoint(_gambleType, 10), 0.2f, 0.4f);
        _btnBuy50.SetRedPointVisible(_gambleModel.ShouldGambleStageShowRedPoint(_gambleType, 50), 0.2f, 0.4f);
    }

    /// <summary>
    /// This walks the current tab's special drop list to rebuild the same effect paths
    /// UpdateGamblePanel used. It must run while _gambleType still points at that tab.
    /// </summary>
    void RemoveAllEffect()
    {
        _gambleModel.GetGambleDropItemList(_gambleType, true).Foreach((v, index) =>
        {
            int targetIndex = 10 + index;
            _uiEffectHelper.RemoveEffect("gamblePanel/itemListPanel/reward" + targetIndex);
        });
    }

    void UpdateSortingOrder()
    {
        // The canvas may be missing from the prefab; when present it is kept one level above the
        // window so it draws on top.
        if (_gambleCanvas)
        {
            _gambleCanvas.sortingOrder = sortingOrder + 1;
        }
    }
    #region

    int _gambleType = 1;
    /// <summary>
    /// This holds type, item id, need and times in the order DoGamble stores them.
    /// </summary>
    readonly List<int> _lastGambleInfo = new List<int>(4); //用于再次购买
    List<int> _drawCost1, _drawCost10, _drawCost50;


    void HandleTabClick(int index)
    {
        // Script code can take over the click. A result of 1 stops here. A result of 2 runs the
        // normal handling and then calls the second script hook. Any other value just runs the
        // normal handling.
        int luaResult = _uiTab.CheckLuaFunc("HandleBtnClick_0", index.ToString());
        if (luaResult == 1)
        {//判断Lua中是否存在点击函数
            return;
        }

        _gambleType = index;
        // Tab IDs start at 1 and list positions at 0, hence the minus one.
        _btnTabs.Selected(_gambleType - 1);
        ConfigDraw cfg = ConfigManager.GetConfig<ConfigDraw>(_gambleType);
        // The cost lists must be parsed before UpdateGamblePanel, which reads them for icons and
        // amounts.
        _drawCost1 = StringUtil.FormatStr2IntList(cfg.DrawCost1);
        _drawCost10 = StringUtil.FormatStr2IntList(cfg.DrawCost10);
        _drawCost50 = StringUtil.FormatStr2IntList(cfg.DrawCost50);

        UpdateGamblePanel();
        UpdateStorageRedPoint();
        UpdateSortingOrder();
        // The server is asked for the current draw count; the reply is expected to trigger
        // ListenGambleCntUpdate, which redraws the count text.
        _gambleMsg.ReqGambleCnt(_gambleType);
        EventManager.Send(EventEnum.OnGmableTypeUpdate, _gambleType);
        if (luaResult == 2)
        {
            _uiTab.CheckLuaFunc("HandleBtnClick_1", index.ToString());
        }
    }

    void ListenGambleResult(object obj)
    {
        var drawResponse = obj as game_common.net_msg.MsgResponsePlayerDraw;
        // Indexes 1 and 2 are the item id and amount from the last DoGamble call, so a reward that
        // arrives shows the cost of the request that was made.
        UIManager.Instance.GetWndIntance<WndGambleReward>().Show(_lastGambleInfo[1], _lastGambleInfo[2], drawResponse.items, drawResponse.point);
    }

    void ListemMoneyUpdate(object obj) { UpdateMoneyInfo(); }

    void ListenResourceUpdate() { UpdateMoneyInfo(); }

    void ListenGambleCntUpdate(object obj) { UpdateMoneyInfo(); }

    void ListenBagUpdate(object obj)
    {
        // Bag changes can change which tabs are unlocked, so the tab list is rebuilt as well as
        // the balances.
        UpdateTabList();
        UpdateMoneyInfo();
    }

    void ListenGambleAgain(object obj)
    {
        // This does nothing until at least one DoGamble call has filled the four recorded values.
        if (_lastGambleInfo.Count >= 4)
        {
            DoGamble(_lastGambleInfo[0], _lastGambleInfo[1], _lastGambleInfo[2], _lastGambleInfo[3]);
        }
    }
    //层级更新
    void ListenSortingOrderUpdate(object obj) { UpdateSortingOrder(); }

    void ListenGambleStorageUpdate() { UpdateStorageRedPoint(); }
    #endregion

    protected override void RegistEvents()
    {
        RegistEvent(EventEnum.OnGambleResult, ListenGambleResult);
        RegistEvent(EventEnum.MoneyUpdate, ListemMoneyUpdate);
        RegistEvent(EventEnum.bagUpdate, ListenBagUpdate);
        RegistEvent(EventEnum.DoGambleAgain, ListenGambleAgain);
        RegistEvent(EventEnum.OnSortingOrderUpdate, ListenSortingOrderUpdate);
        RegistEvent(EventEnum.OnGambleCntUpdate, ListenGambleCntUpdate);
        RegistPlayerEvent("resource_list", ListenResourceUpdate);
        // This callback is registered directly on the player's draw data rather than through
        // RegistEvent, so UnRegistAllEvent removes it separately.
        RoleControl.SelfPlayerData.draw_data.RegisterFieldUpdateCallBack("drawitems", ListenGambleStorageUpdate);
    }

    protected override void UnRegistAllEvent()
    {
        base.UnRegistAllEvent();
        RoleControl.SelfPlayerData.draw_data.RemoveFieldUpdateCallBack("drawitems", ListenGambleStorageUpdate);
    }

    /// <summary>
    /// The index is stored before showing so that OnShow opens on this tab through HandleTabClick.
    /// </summary>
    public void Show(int index)
    {
        _gambleType = index;
        IsVisible = true;
    }

    protected override void OnShow()
    {
        base.OnShow();
        _panelList.Foreach(panel => panel.OnViewShow());
        // Tabs are built before HandleTabClick so that the button at _gambleType - 1 exists when
        // it is selected.
        UpdateTabList();
        HandleTabClick(_gambleType);
    }

    protected override void OnEndShow()
    {
        base.OnEndShow();
        _panelList.Foreach(v => v.OnEndShow());
        // Sorting order is applied again at end of show, after the window's own order may have
        // been set.
        UpdateSortingOrder();
    }

    protected override void OnHide()
    {
        base.OnHide();
        _panelList.Foreach(panel => panel.OnViewHide());
        // Effects are removed before _gambleType is reset, because RemoveAllEffect rebuilds their
        // paths from the current tab. The reset makes the next plain show open on tab 1.
        RemoveAllEffect();
        _gambleType = 1;
    }

    public override void Dispose()
    {
        base.Dispose();
        // Sub-panels and button helpers are disposed, then their lists are cleared, so later list
        // walks find nothing.
        _panelList.ForeachDispose();
        _panelList.Clear();

        _btnTabs.ForeachDispose();
        _btnTabs.Clear();
        _btnStorage.Dispose();
        _btnStore.Dispose();
        _btnHelp.Dispose();
        _btnBuy1.Dispose();
        _btnBuy10.Dispose();
        _btnBuy50.Dispose();

        _imgCostList.ForeachDispose();
        _imgCostList.Clear();
        _imgMoneyList.ForeachDispose();
        _imgMoneyList.Clear();
    }
}
