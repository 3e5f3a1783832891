/*
 * Runs a six-toggle inventory window whose toggles switch between sub-views: bag with equipment,
 * bag with warehouse, item compose, equipment compose, holy equipment, and a god-mark tab that
 * closes this window and opens a Lua window instead. Open stores the tab and its parameters. If
 * the window is hidden, OnShow then registers events and applies the tab through HandleTanChange;
 * otherwise HandleTanChange runs at once. Each sub-view is built in InitUI, but its Init runs
 * lazily the first time its tab is applied. A selection border follows the selected item cell
 * across room refreshes, and OnHide undoes the event registrations and resets the toggles and
 * views.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;
using BRIBETEC.UI;

public class WndBag : WndBase
{
    #region unity组件
    private UnityEngine.GameObject _cellTemplate;
    private Button _commonCloseBtn;
    private ItemRoomView _bagView;
    private ItemRoomView _warehouseView;
    private EquipView _equipView;
    private BagComposeView _bagComposeView;
    private EquipComposeView _equipComposeView;
    private HolyEquipView _holyEquipView;
    private UnityEngine.GameObject _bagGo;
    private UnityEngine.GameObject _warehouseGo;
    private UnityEngine.GameObject _equipGo;
    private UnityEngine.GameObject _composeGo;
    private UnityEngine.GameObject _equipComposeGo;
    private UnityEngine.GameObject _holyGo;

    private List<Toggle> _toggles;
    private List<Text> _toggleTxts;
    private List<Outline> _toggleOutlines;
    private Image _titleImg;
    private List<string> _titleUrlList;
    private Toggle _curToggle;
    private ToggleGroup _tg;
    private UnityEngine.GameObject _mask;

    /// <summary>
    /// Keyed by toggle index 0 to 5; OnRedDotUpdate looks entries up by the BagTab values for
    /// Compose, Holy and GodMark, so only those dots ever change.
    /// </summary>
    private Dictionary<int, IconHelper> _tabRedDotDic = new Dictionary<int, IconHelper>();
    #endregion

    /// <summary>
    /// Reparented onto whichever cell is selected; _curSlot and _curRoomType keep that selection as
    /// -1 when nothing is selected, so OnUpdateCell can find the selection again when a cell object
    /// is refreshed.
    /// </summary>
    private UnityEngine.GameObject _goSelectBorder;
    private ItemCell _curCell;
    private int _curRoomType = -1;
    private int _curSlot = -1;


    /// <summary>
    /// Passed to the compose views on a tab change and set to -1 right after, so a later tab switch
    /// does not reuse an old request.
    /// </summary>
    private int _param;
    private int _param2;
    private BagModel _bagMod;
    /// <summary>
    /// Records, per toggle index, whether InitSubPanel has run for that tab.
    /// </summary>
    private Dictionary<int, bool> _initDic = new Dictionary<int, bool>();
    /// <summary>
    /// The bag view serves both the bag and the warehouse tab, so this separate flag keeps its Init
    /// from running twice.
    /// </summary>
    private bool _isInitBag;
    private int _timeID = -1;
    private UnityEngine.GameObject _goEffect;


    public override void Init()
    {
        base.Init();
        wndType = WndType.NeedBg;
        // HandleTanChange loads the tab title sprites from this "ui/arttitle" bundle.
        DependentList.Add("ui/arttitle");
    }

    protected override void InitUI()
    {
        _tg = GetComponent<ToggleGroup>("toggles");
        _toggles = new List<Toggle>();
        _toggleOutlines = new List<Outline>();
        _toggleTxts = new List<Text>();
        // For each toggle, the loop joins it to the group, registers it with _uiTab, gives its
        // label the normal colours, and adds a hidden red-dot image child placed at (30, 30).
        for (int i = 0; i < 6; i++)
        {
            var toggle = GetComponent<Toggle>("toggles/Toggle" + i);
            _toggles.Add(toggle);
            _toggles[i].group = _tg;
            _uiTab.AddTab(toggle);
            var txt = GetComponent<Text>("toggles/Toggle" + i + "/Label");
            txt.color = GlobalDefine.Normal_Color;
            _toggleTxts.Add(txt);
            var outLine = GetComponent<Outline>("toggles/Toggle" + i + "/Label");
            outLine.effectColor = GlobalDefine.Normal_Border_Color;
            _toggleOutlines.Add(outLine);

            //红点   
            GameObject toggleGo = GetGameObject("toggles/Toggle" + i);
            GameObject redDot = new GameObject("notice");
            toggleGo.AddChild(redDot);
            var redDotImg = redDot.AddComponent<Image>();
            redDotImg.rectTransform.anchoredPosition = new Vector2(30f, 30f);
            redDotImg.SetNativeSize();
            redDotImg.raycastTarget = false;
            IconHelper iconHelper = new IconHelper(redDotImg);
            iconHelper.SetIcon("ui/common", "tipIcon");
            iconHelper.SetVisible(false);
            _tabRedDotDic.Add(i, iconHelper);

            _initDic.Add(i, false);
        }
        _cellTemplate = GetGameObject("CommonItemCell");
        _goSelectBorder = GetGameObject("selectBorder");

        // Both room views report arrange, hide, click and cell-refresh events back here, so the
        // selection border can be kept right.
        _bagView = new ItemRoomView(ModelConst.Room_Type_Bag);
        _bagView.needUpdateTipState = false;
        _bagView.onArrange = OnArrangeRoom;
        _bagView.onHide = OnHideRoom;
        _bagView.onClickCell = OnClickCell;
        _bagView.onUpdateCell = OnUpdateCell;
        _bagGo = GetGameObject("BagView");
        Util.SetActiveExt(_bagGo, false);

        _equipView = new EquipView();
        _equipGo = GetGameObject("EquipView");
        Util.SetActiveExt(_equipGo, false);

        _warehouseView = new ItemRoomView(ModelConst.Room_Type_Storage);
        _warehouseView.onArrange = OnArrangeRoom;
        _warehouseView.onHide = OnHideRoom;
        _warehouseView.onClickCell = OnClickCell;
        _warehouseView.onUpdateCell = OnUpdateCell;
        _warehouseGo = GetGameObject("WarehouseView");
        Util.SetActiveExt(_warehouseGo, false);


        _bagComposeView = new BagComposeView();
        _composeGo = GetGameObject("ComposeView");
        Util.SetActiveExt(_composeGo, false);

        _equipComposeView = new EquipComposeView();
        _equipComposeGo = GetGameObject("EquipCompose");
        Util.SetActiveExt(_equipComposeGo, false);


        _holyEquipView = new HolyEquipView();
        _holyGo = GetGameObject("HolyView");
        Util.SetActiveExt(_holyGo, false);

        _commonCloseBtn = GetComponent<Button>("CommonWnd/CommonCloseBtn");
        // The close button is moved from "CommonWnd" onto the window root transform.
        _commonCloseBtn.transform.SetParent(CachedTramsform);
        _mask = GetGameObject("mask");

        _bagMod = ModelManager.Get<BagModel>();

        _titleImg = GetComponent<Image>("CommonWnd/titleImg");
        // Indexed by _tab in HandleTanChange, so the order must match the toggle order.
        _titleUrlList = new List<string> { "beibao", "cangku", "hecheng", "hezhuang", "shengzhuang", "shenyin" };
    }

    /// <summary>
    /// Index 0 sets up bag and equipment, 1 sets up bag and warehouse, and 2 to 4 set up the other
    /// panels; any other index does nothing.
    /// </summary>
    void InitSubPanel(int bagTab)
    {
        if (bagTab == 0)
        {
            if (!_isInitBag)
            {
                _bagView.Init(_bagGo, _cellTemplate);
                _isInitBag = true;
            }
            _equipView.Init(_equipGo);
        }
        else if (bagTab == 1)
        {
            if (!_isInitBag)
            {
                _bagView.Init(_bagGo, _cellTemplate);
                _isInitBag = true;
            }
            _warehouseView.Init(_warehouseGo, _cellTemplate);
        }
        else if (bagTab == 2)
        {
            _bagComposeView.Init(_composeGo);
        }
        else if (bagTab == 3)
        {
            _equipComposeView.Init(_equipComposeGo);
        }
        else if (bagTab == 4)
        {
            _holyEquipView.Init(_holyGo);
        }
    }

    void MakeSureInitSubPanel(int bagTab)
    {
        // The god-mark tab opens a Lua window, so there is no panel here to initialise.
        if (bagTab == (int)BagTab.GodMark)
            return;
        if (_initDic[bagTab]) return;
        InitSubPanel(bagTab);
        _initDic[bagTab] = true;
    }

    /// <summary>
    /// Every registration must be mirrored in RemoveEvent, which OnHide calls; otherwise the
    /// handlers pile up over show and hide cycles. bagUpdate carries two separate handlers.
    /// </summary>
    void AddEvent()
    {
        EventManager.Regist(EventEnum.bagUpdate, OnBagUpdate);
        EventManager.Regist(EventEnum.OnWeaponChangeSucess, OnWeaponChangeSucess);
        EventManager.Regist(EventEnum.MoneyUpdate, OnRedDotUpdate);
        EventManager.Regist(EventEnum.bagUpdate, OnRedDotUpdate);

        for (int i = 0; i < _toggles.Count; i++)
        {
            _toggles[i].onValueChanged.AddListener(OnToggleChange);
        }
        _commonCloseBtn.onClick.AddListener(OnClickClose);
        UIEventListener.Get(_mask)._onClick = OnClickMask;
    }

    void RemoveEvent()
    {
        EventManager.UnRegist(EventEnum.bagUpdate, OnBagUpdate);
        EventManager.UnRegist(EventEnum.OnWeaponChangeSucess, OnWeaponChangeSucess);
        EventManager.UnRegist(EventEnum.MoneyUpdate, OnRedDotUpdate);
        EventManager.UnRegist(EventEnum.bagUpdate, OnRedDotUpdate);
        for (int i = 0; i < _toggles.Count; i++)
        {
            _toggles[i].onValueChanged.RemoveListener(OnToggleChange);
        }
        _commonCloseBtn.onClick.RemoveListener(OnClickClose);
        UIEventListener.Get(_mask)._onClick = null;
    }

    public void Open(int tab, int param, int param2 = 0)
    {
        // The limit is read before the check only so the failure message can show it.
        int limit = GetTabLevelLimit(tab);
        // A refused tab leaves _tab and the parameters as they were.
        if (!IsCanOpen(tab))
        {
            if (tab == (int)BagTab.GodMark)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(28005));
            }
            else
            {
                QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1000263), limit));
            }
            return;
        }

        _tab = tab;
        _param = param;
        _param2 = param2;

        // When the window was hidden, the stored tab is applied by OnShow instead.
        if (!IsVisible)
        {
            IsVisible = true;
            return;
        }
        HandleTanChange(_tab);
    }

    protected override void OnShow()
    {
        base.OnShow();
        // Events are registered before the tab is applied, so updates fired while it is applied
        // are not missed.
        AddEvent();

        EventManager.Send(EventEnum.OpenBag,GetType().Name);

        OnRedDotUpdate(null);
        HandleTanChange(_tab);
    }

    protected override void OnHide()
    {
        RemoveEvent();

        // Turning all toggles off on hide makes the next shown tab raise onValueChanged again, and
        // _tab is reset to the equipment tab.
        _tg.SetAllTogglesOff();
        _tab = (int)BagTab.Bag;
        _equipView.Hide();
        _bagView.Hide();
        _warehouseView.Hide();
        _bagComposeView.Hide();
        _equipComposeView.Hide();
        _holyEquipView.Hide();
        ModelManager.Get<BagModel>().ClearNewFlags();

        // A null cell clears the selection and hides the border.
        OnClickCell(null);
        //关闭界面后不应该在刷新参数
        _param = -1;

        UIManager.Instance.HideWnd<WndMoneyOpenBox>();
        UIManager.Instance.HideWnd<WndSelectOpenBox>();
    }

    void OnClickMask(GameObject go)
    {
        WndItemTip wt = ViewManager.Get<WndItemTip>();
        if (wt != null && wt.IsVisible)
        {
            wt.IsVisible = false;
        }
    }

    /// <summary>
    /// Runs on both money and bag updates. The god-mark dot shows if the Lua side reports one or if
    /// a god-seal box can be opened.
    /// </summary>
    private void OnRedDotUpdate(System.Object obj)
    {
        IconHelper tempHelper;
        if (_tabRedDotDic.TryGetValue((int)BagTab.Compose, out tempHelper))
        {
            var canComposeBag = ModelManager.Get<BagModel>().IsCanCompose();
            tempHelper.SetVisible(canComposeBag);
        }
        if (_tabRedDotDic.TryGetValue((int)BagTab.Holy, out tempHelper))
        {
            bool canHolyShow = ModelManager.Get<HolyEquipModel>().IsCanShowRedDot();
            tempHelper.SetVisible(canHolyShow);
        }
        if (_tabRedDotDic.TryGetValue((int)BagTab.GodMark, out tempHelper))
        {
            bool canGodMarkShow = LuaManager.Instance.GetGodMarkIsCanShowRedDot(); ;
            canGodMarkShow = canGodMarkShow || ModelManager.Get<GodSealBoxModel>().IsCanOpenGodSealBox();
            tempHelper.SetVisible(canGodMarkShow);
        }
    }

    void OnClickClose()
    {
        OnClickMask(null);
        IsVisible = false;
    }

    /// <summary>
    /// The player's level must be at least the tab's limit; for example, a limit of 0 lets any
    /// level of 0 or more through. For the god-mark tab, the server flag replaces the level result.
    /// </summary>
    bool IsCanOpen(int index)
    {
        bool isCanExchange = false;
        int limitLvl = GetTabLevelLimit(index);
        int lvl = RoleControl.SelfData._level;
        if (lvl >= limitLvl)
        {
            isCanExchange = true;
        }
        if (index == (int)BagTab.GodMark)
        {
            isCanExchange = ModelManager.Get<GodMarkModel>().IsOpenFromServer();
        }
        return isCanExchange;
    }

    void OnToggleChange(bool isOn)
    {
        OnClickMask(null);
        // Every toggle in the group fires on change; off events are ignored, and the one toggle
        // that is on drives the rest.
        if (!isOn)
        {
            return;
        }

        for (int i = 0; i < _toggles.Count; i++)
        {
            if (_toggles[i].isOn)
            {
                int limitLvl = GetTabLevelLimit(i);
                if (!IsCanOpen(i))
                {
                    if (i == (int)BagTab.GodMark)
                    {
                        QuickTips.ShowMsg(LanguageManager.GetWord(28005));
                    }
                    else
                    {
                        QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1000263), limitLvl));
                    }
                    // Setting the previous toggle on again makes the group turn the locked one
                    // off.
                    if (_curToggle != null)
                    {
                        _curToggle.isOn = true;
                    }
                    return;
                }

                _curToggle = _toggles[i];

                // When HandleTanChange itself turns the current toggle on, that change comes back
                // here with i == _tab and stops, instead of recursing.
                if (i == _tab)
                {
                    break;
                }

                HandleTanChange(i);
                return;
            }
        }
    }

    /// <summary>
    /// Bag, Warehouse and Compose are open from level 0; the other tabs read their level from
    /// constant config entries, and any tab not listed gets 0.
    /// </summary>
    public int GetTabLevelLimit(int tab)
    {
        int limitLvl = 0;
        if (tab == (int)BagTab.Bag || tab == (int)BagTab.Warehouse || tab == (int)BagTab.Compose)
        {
            limitLvl = 0;
        }
        else if (tab == (int)BagTab.EquipCompose)
        {
            var cfg = ConfigManager.GetConfig<ConfigConstconfig>(726);
            int limit = (int)cfg.ConstValue;
            limitLvl = limit;
        }
        else if (tab == (int)BagTab.Holy)
        {
            var cfg = ConfigManager.GetConfig<ConfigConstconfig>(25002);
            limitLvl = (int)cfg.ConstValue;
        }
        else if (tab == (int)BagTab.GodMark)
        {
            var cfg = ConfigManager.GetConfig<ConfigConstconfig>(28001);
            limitLvl = (int)cfg.ConstValue;
        }
        return limitLvl;
    }

    void HandleTanChange(int index)
    {
        // A Lua hook can take over: a result of 1 cancels the change before _tab is touched, and 2
        // runs the "HandleTabChangeed" hook at the end.
        int luaResult = _uiTab.CheckLuaFunc("HandleTabChange", index.ToString());
        if (luaResult == 1)
            return;

        if (index < 0)
            return;
        _tab = index;

        if (_tab == (int)BagTab.GodMark)
        {
            IsVisible = false;
            LuaManager.Instance.SetLuaWndVisible("WndGodMark", true);
            return;
        }
        // Keeps the toggle in step when the change comes from Open or OnShow rather than from a
        // click.
        if (!_toggles[_tab].isOn)
        {
            _toggles[_tab].isOn = true;
        }

        for (int i = 0; i < _toggleTxts.Count; i++)
        {
            _toggleTxts[i].color = _tab == i ? GlobalDefine.Selected_Color : GlobalDefine.Normal_Color;
            _toggleOutlines[i].effectColor = _tab == i ? GlobalDefine.Selected_Border_Color : GlobalDefine.Normal_Border_Color;
        }

        Sprite sp = ResourceManager.GetAsset("ui/arttitle", _titleUrlList[_tab]) as Sprite;
        _titleImg.sprite = sp;

        MakeSureInitSubPanel(index);
        // The four container flags are reset before the chosen views are shown.
        _bagMod.Warehouse.IsOpen = false;
        _bagMod.Equip.IsOpen = false;
        _bagMod.HomeWarehouse.IsOpen = false;
        _bagMod.TempWarehouse.IsOpen = false;
        if (_tab == (int)BagTab.Bag)
        {
            _equipView.Show();
            _bagView.Show(ModelConst.Room_Type_Bag);
            _warehouseView.Hide();
            _bagComposeView.Hide();
            _equipComposeView.Hide();
            _holyEquipView.Hide();
        }
        else if (_tab == (int)BagTab.Warehouse)
        {
            _equipView.Hide();
            _bagView.Show(ModelConst.Room_Type_Bag);
            _warehouseView.Show(ModelConst.Room_Type_Storage);
            _bagComposeView.Hide();
            _equipComposeView.Hide();
            _holyEquipView.Hide();
        }
        else if (_tab == (int)BagTab.Compose)
        {
            _equipView.Hide();
            _bagView.Hide();
            _warehouseView.Hide();
            _bagComposeView.Show(_param);
            _equipComposeView.Hide();
            _holyEquipView.Hide();
        }
        else if (_tab == (int)BagTab.EquipCompose)
        {
            _equipView.Hide();
            _bagView.Hide();
            _warehouseView.Hide();
            _bagComposeView.Hide();
            _equipComposeView.Show(_param, _param2);
            _holyEquipView.Hide();
        }
        else if (_tab == (int)BagTab.Holy)
        {
            _equipView.Hide();
            _bagView.Hide();
            _warehouseView.Hide();
            _bagComposeView.Hide();
            _equipComposeView.Hide();
            _holyEquipView.Show(-1);
        }

        // Runs for every applied tab, including the ones where the bag view is hidden.
        _bagView.UpdateState();
        //置空，防止当前界面开着，又打开一个其他界面，此时这个标识已经无用
        _param = -1;

        if (luaResult == 2)
        {
            _uiTab.CheckLuaFunc("HandleTabChangeed", index.ToString());
        }
    }

    void OnBagUpdate(object obj)
    {
        OnRedDotUpdate(null);
    }

    /// <summary>
    /// When a room is hidden or rearranged, its cells no longer match the stored slot, so a
    /// selection in that room is dropped.
    /// </summary>
    void OnHideRoom(ItemRoomView room)
    {
        if (_curCell != null && _curCell.RoomType == room.RoomType)
        {
            OnClickCell(null);
        }
    }

    void OnArrangeRoom(ItemRoomView room)
    {
        if (_curCell != null && _curCell.RoomType == room.RoomType)
        {
            OnClickCell(null);
        }

    }

    void OnClickCell(ItemCell cell)
    {
        if (null == _goSelectBorder)
        {
            return;
        }

        _curCell = cell;

        if (_curCell != null)
        {
            _curSlot = _curCell.slot;
            _curRoomType = _curCell.RoomType;

            _goSelectBorder.SetActive(true);

            // The border is reparented only when it moves to a different cell. Its anchored
            // position is then zeroed, which puts it at the new cell's anchor.
            if (_goSelectBorder.transform.parent != _curCell.go.transform)
            {
                _goSelectBorder.transform.SetParent(_curCell.go.transform, false);
                _goSelectBorder.transform.position = _curCell.go.transform.position;

                RectTransform rt = _goSelectBorder.transform as RectTransform;
                Vector2 pos = rt.anchoredPosition;
                pos.x = 0;
                pos.y = 0;
                rt.anchoredPosition = pos;
            }
        }
        else
        {
            _curSlot = -1;
            _curRoomType = -1;
            _goSelectBorder.SetActive(false);
        }
      
    }

    /// <summary>
    /// Refreshed cells may now hold different slots. A cell that now holds the selected slot in the
    /// selected room takes the border; the old selected cell, now holding another slot, hides it.
    /// </summary>
    void OnUpdateCell(ItemCell cell)
    {
        if (null == _goSelectBorder)
        {
            return;
        }

        if (cell.slot == _curSlot && cell.RoomType == _curRoomType)
        {
            OnClickCell(cell);
        }
        else if (cell == _curCell)
        {
            _goSelectBorder.SetActive(false);
        }
    }

    void OnWeaponChangeSucess(System.Object obj)
    {
        // The upgrade effect plays at a fixed offset of (-565, 25).
        Vector2 pos = new Vector2(-565f, 25f);
        AddEffect("sfx/prefabs/ui_zhuangbeidazao", string.Empty, pos, OnEffectLoaded);
    }

    /// <summary>
    /// Destroys any effect still showing, so only one exists at a time, and registers a 5-second
    /// timer that removes the new one.
    /// </summary>
    void OnEffectLoaded(UnityEngine.Object obj)
    {
        if (null != _goEffect)
        {
            UnityEngine.Object.Destroy(_goEffect);
        }

        _goEffect = obj as UnityEngine.GameObject;
        _timeID = TimerManager.Regist(5f, OnEffectEnd);
    }

    void OnEffectEnd(int id)
    {
        _timeID = -1;
        if (null != _goEffect)
        {
            UnityEngine.Object.Destroy(_goEffect);
            _goEffect = null;
        }
    }

    public BagComposeView GetBagComposeView()
    {
        return _bagComposeView;
    }

    public EquipComposeView GetEquipComposeView()
    {
        return _equipComposeView;
    }

    /// <summary>
    /// Reads the toggle state directly; after OnHide turns every toggle off, this returns false for
    /// every tab.
    /// </summary>
    public bool IsTabVisible(BagTab tabIndex)
    {
        int tab = (int)tabIndex;
        return _toggles[tab].isOn;
    }

    public override void Dispose()
    {
        base.Dispose();
        _bagComposeView.Dispose();
        foreach (var iconHelperKV in _tabRedDotDic)
        {
            iconHelperKV.Value.Dispose();
        }
        _tabRedDotDic.Clear();
        _toggles.Clear();
        _toggleTxts.Clear();
        _toggleOutlines.Clear();
        _initDic.Clear();
        _isInitBag = false;
        _equipComposeView.Dispose();
    }
}
