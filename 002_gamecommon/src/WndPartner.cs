/*
 * Runs the partner management window. It has a list of partner entries on the left, six equipment
 * slots with upgrade arrows, a model display, and four tab views (partner, recast, baptize,
 * inlay), of which one is visible at a time. Choosing a partner goes through ItemClickHandler,
 * which informs PartnerEquipControl and every tab, then redraws and places the slot selection
 * border through SelectEquip. The selected slot belongs to the visible tab (its SelectIndex), so
 * both tab switches and slot clicks end in SelectEquip. Game events registered in InitUI refresh
 * the view until Dispose unregisters them, and OnHide resets the selection.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;


public class WndPartner : WndBase
{
    List<PartnertItem> listPartnerItems = new List<PartnertItem>();
    List<PartnerSkillItem> listSkillIconItems = new List<PartnerSkillItem>();

    Button _closeBtn;
    static PartnerModel _model;
    GameObject _goSelect;
    PartnerEquipControl _control;
    /// <summary>
    /// Partner id last loaded into the model display. OnHide sets it to 0 so SetModel reloads on
    /// the next selection, even for the same partner.
    /// </summary>
    int _prePartner;

    GameObject _gridGo;
    GameObject _itemGo;
    GameObject _gridSkillGo;
    GameObject _skillTempleteGo;
    Text _lblName;

    GameObject goTalk;
    Text lblTalk;

    /// <summary>
    /// Parallel to _arrowList. Index i is equipment slot i, from 0 to 5, and arrow i is a child of
    /// cell i.
    /// </summary>
    List<ItemCell> _cellList = new List<ItemCell>();
    List<GameObject> _arrowList = new List<GameObject>();

    PropertyItem _prophpImage;
    PropertyItem _propImg1;
    PropertyItem _propImg2;
    PropertyItem _propImg3;
    PropertyItem _propImg4;

    GameObject _petDisplay;
    DyeRoleDisplay _uiModel;

    Toggle btnPartner;
    Toggle btnReCast;
    Toggle btnBaptize;
    Toggle btnInlay;

    //Wnd tab views
    List<PartnerTabView> _tabviews = new List<PartnerTabView>();
    /// <summary>
    /// The tab order in _tabviews is partner, recast, baptize, inlay. GotoRecast relies on index 1,
    /// and OnClickEquipItem treats index 0 as the partner tab.
    /// </summary>
    PartnerOther conPartner;
    PartnerRecast conReCast;
    PartnerBaptize conBaptize;
    PartnerInlay conInlay;
    //bg
    GameObject Rightbg;

    /// <summary>
    /// The entry currently highlighted in the list; OnHide sets it to null.
    /// </summary>
    PartnertItem lastSelectItem;

    int cur_partnerId;
    int timerId;

    public override void Init()
    {
        base.Init();
        _disposeOnSceneDispose = true;
        wndType = WndType.NeedBg;
        _model = ModelManager.Get<PartnerModel>();
        _control = PartnerEquipControl.Instance;

    }

    protected override void InitUI()
    {
        base.InitUI();
        InitView();
        RegEvent();
    }

    /// <summary>
    /// 初始化UI资源
    /// </summary>
    public void InitView()
    {
        _closeBtn = GetComponent<Button>("closeBtn");
        _closeBtn.onClick.AddListener(OnCloseClickHandler);

        GetGameObject("toggles").SetActive(false);

        _gridGo = GetGameObject("content/leftList/grid");
        _itemGo = GetGameObject("content/leftList/grid/item");
        _gridSkillGo = GetGameObject("content/skillTab/leftList/grid");
        _skillTempleteGo = GetGameObject("content/skillTab/leftList/grid/CommonItemCell");
        _lblName = GetComponent<UnityEngine.UI.Text>("content/EquipTab/name");
        goTalk = GetGameObject("content/EquipTab/imgPopupTalk");
        lblTalk = GetComponent<UnityEngine.UI.Text>("content/EquipTab/imgPopupTalk/txtTalk/Text");

        GameObject equipGridGo = GetGameObject("content/EquipTab/equipList/grid");
        GameObject equipItemGo = GetGameObject("content/EquipTab/equipList/grid/Item");

        // Creates the six slots by cloning the template row. The loop counter runs from 1 to 6,
        // but list positions run from 0 to 5. Each clone's arrow jumps to recast for that slot.
        for (int i = 1; i <= 6; i++)
        {
            var cell = new ItemCell();
            cell.go = UGUITools.AddChild(equipGridGo, equipItemGo);            
            cell.go.AddComponent<UIButton>();
            cell._onClick = OnClickEquipItem;
            cell.SetLocked(false);

            _cellList.Add(cell);

            GameObject arrow = UGUITools.Find(cell.go, "arrow");
            _arrowList.Add(arrow);

            var button = UIButton.Get(arrow);
            button._onClick = OnClickArrow;
        }

        // The template is hidden after cloning so only the six copies show.
        equipItemGo.SetActive(false);
               
        _prophpImage = new PropertyItem(GetGameObject("content/attributeTab/property1"));
        _propImg1 = new PropertyItem(GetGameObject("content/attributeTab/property2"));
        _propImg2 = new PropertyItem(GetGameObject("content/attributeTab/property3"));
        _propImg3 = new PropertyItem(GetGameObject("content/attributeTab/property4"));
        _propImg4 = new PropertyItem(GetGameObject("content/attributeTab/property5"));
               
        _itemGo.SetActive(false);
        _skillTempleteGo.SetActive(false);

        GetGameObject("toggles").SetActive(true);

        btnPartner = GetComponent<Toggle>("toggles/Toggle0");
        btnReCast = GetComponent<Toggle>("toggles/Toggle1");
        btnBaptize = GetComponent<Toggle>("toggles/Toggle2");
        btnInlay = GetComponent<Toggle>("toggles/Toggle3");

        conPartner = new PartnerOther(GetGameObject("content/OtherTab")); //partner tab
        conReCast = new PartnerRecast(GetGameObject("content/ReCastTab"));
        conBaptize = new PartnerBaptize(GetGameObject("content/baptizeTab"));
        conInlay = new PartnerInlay(GetGameObject("content/InlayTab"));

        Rightbg = GetGameObject("content/Rightbg");

        // Cleared before filling so a repeat InitView does not leave duplicate tabs.
        if (_tabviews.Count > 0)
        {
            _tabviews.Clear();
        }

        _tabviews.Add(conPartner);
        _tabviews.Add(conReCast);
        _tabviews.Add(conBaptize);
        _tabviews.Add(conInlay);

        // Toggle clicks go through UIEventListener, and each handler looks up its tab with
        // IndexOf.
        UIEventListener.Get(btnPartner.gameObject)._onClick = ClickPartner;
        UIEventListener.Get(btnReCast.gameObject)._onClick = ClickbtnReCast;
        UIEventListener.Get(btnBaptize.gameObject)._onClick = ClickbtnBaptize;
        UIEventListener.Get(btnInlay.gameObject)._onClick = ClicbtnInlay;

        _goSelect = GetGameObject("content/EquipTab/selectBorder");
    }

    /// <summary>
    /// Returns the index of the first visible tab, or -1 when none is visible, as after OnHide
    /// hides them all.
    /// </summary>
    int curTabIndex
    {
        get
        {
            for (int i = 0; i < _tabviews.Count; i++)
            {
                if (_tabviews[i].IsVisible == true)
                    return i;
            }

            return -1;
        }
    }

    /// <summary>
    /// 事件注册
    /// </summary>
    void RegEvent()
    {
        EventManager.Regist(EventEnum.UnlockAttendant, OnUnlockAttendant);
        EventManager.Regist(EventEnum.SetAttendantFightState, OnSetAttendantFightState);
        EventManager.Regist(EventEnum.MyPartnerChange, OnMyPartnerChange);
        EventManager.Regist(EventEnum.PartnerEquipUpdate, OnPartnerEquipUpdate);
        EventManager.Regist(EventEnum.PartnerInfoUpdate, OnPartnerInfoUpdate);
    }

    void OnSetAttendantFightState(System.Object obj)
    {
        RenderCurPartner(cur_partnerId);
    }

    void OnUnlockAttendant(System.Object obj)
    {
        RenderCurPartner(cur_partnerId);
    }
    void OnMyPartnerChange(System.Object obj)
    {
        ShowPartnerList(-1);
    }

    protected override void OnShow()
    {
        base.OnShow();

        // Every opening starts on the partner tab with the other toggles off.
        btnPartner.isOn = true;
        btnReCast.isOn = btnInlay.isOn = btnBaptize.isOn = false;
        ShowTabUI(0);
        ShowPartnerList(0);

        // Sends the window's class name, "WndPartner", with the red point removal event.
        EventManager.Send(EventEnum.OnRemoveMainUIRedPoint, typeof(WndPartner).Name);
    }
    protected override void OnHide()
    {
        base.OnHide();

        if (timerId > 0)
        {
            TimerManager.UnRegist(timerId);
        }

        // Each tab is hidden and closed so the next OnShow starts from a clean tab state.
        for (int i = 0; i < _tabviews.Count; i++)
        {
            _tabviews[i].IsVisible = false;
            _tabviews[i].OnClose();
        }

        if (_uiModel != null)
        {
            _uiModel.Dispose();
        }
        _uiModel = null;

        if (lastSelectItem != null)
        {
            lastSelectItem.Selected(false);
            lastSelectItem = null;
        }
        _control.SelectPartner(0);
        _prePartner = 0;
    }



    /// <summary>
    /// 显示伙伴列表
    /// </summary>       
    /// <param name="_curTab"></param>
    void ShowPartnerList(int _curTab)
    {
    }

    /// <summary>
    /// 伙伴列表Item点击事件回调
    /// </summary>
    /// <param name="baseItem"></param>
    void ItemClickHandler(BaseItemView baseItem)
    {
        // Clicking the entry that is already selected does nothing.
        if (lastSelectItem == baseItem)
            return;

        if (lastSelectItem != null)
            lastSelectItem.Selected(false);

        baseItem.Selected(true);

        lastSelectItem = baseItem as PartnertItem;

        // Tabs are told about a partner change only when the control's current partner differs.
        // Rendering and border placement happen either way.
        if (_control.CurPartnerID != lastSelectItem.cmonster.ID)
        { 
            _control.SelectPartner(lastSelectItem.cmonster.ID);
            for (int i = 0; i < _tabviews.Count; i++)
            {
                _tabviews[i].OnChangePartner();
            }
        }

        RenderCurPartner(lastSelectItem.cmonster.ID);

        SelectEquip();
    }

    /// <summary>
    /// 说话冒泡计时器
    /// </summary>
    /// <param name="timerId"></param>
    void CurPartnerTalk(int timerId)
    {
    }

    /// <summary>
    /// 显示当前Partner信息
    /// </summary>       
    void RenderCurPartner(int partnerId)
    {
    }

    /// <summary>
    /// 设置Model
    /// </summary>
    /// <param name="partnerId"></param>
    void SetModel(int partnerId)
    {
        // Skips reloading when the same partner is already displayed.
        if (_prePartner == partnerId)
        {
            return;
        }

        _prePartner = partnerId;

        if (_petDisplay == null)
        {
            _petDisplay = GetGameObject("content/EquipTab/petDisplay");
        }

        // An existing display is disposed and then reused as the target; a new one is created only
        // the first time.
        if (_uiModel != null)
        {
            _uiModel.Dispose();
        }
        else
        {
            _uiModel = new DyeRoleDisplay(_petDisplay);
        }

        ResUtil.SetPartnerUIDyeDisplay(partnerId, _uiModel, 800, 600, new Vector3(0, 0, 0));
    }

    /// <summary>
    /// 显示伙伴装备列表
    /// </summary>
    /// <param name="partnerid"></param>
    void ShowPartnerEquipList(int partnerid)
    {
        PartnerInfo attendantInfo = _model.GetPartnerInfo(partnerid);

        BagModel bag = ModelManager.Get<BagModel>();

        for (int i = 0; i < 6; i++)
        {
            var cell = _cellList[i];
            // A missing partner record leaves every slot empty.
            ItemInfo itemInfo = attendantInfo == null ? null : attendantInfo.GetEquipAt(i);

            cell.SetSlot(itemInfo, i);

            GameObject arrow = _arrowList[i];

            // The arrow shows when the item's level bracket of ten is below the player's. Item
            // level 38 gives 3 and player level 45 gives 4, so the arrow shows. Item level 42
            // against player level 45 gives 4 and 4, so it does not.
            if (itemInfo != null && itemInfo.template.Level / 10 < RoleControl.SelfData.SyncData.player.level / 10)
            {
                arrow.SetActive(true);
                RectTransform rt = arrow.transform as RectTransform;
                Vector2 pos = rt.anchoredPosition;
                // The arrow is reset to y 18 before the 0.3-second ping-pong tween to y 28, so
                // repeated refreshes start from the same point.
                pos.y = 18;
                rt.anchoredPosition = pos;
                pos.y = 28;

                var tweenUIPosition = TweenUIPosition.Begin(arrow, 0.3f, pos);
                tweenUIPosition.style = Tweener.Style.PingPong;
            }
            else
            {
                arrow.SetActive(false);
            }
        }
    }

    /// <param name="itemView"></param>
    void ItemSkillClickHandler(BaseItemView itemView)
    {
        PartnerSkillItem skillView = itemView as PartnerSkillItem;
        // Only a positive skill id opens the tip window.
        if (skillView.skillId > 0)
            UIManager.Instance.ShowWnd<WndPartnerSkillTip>().Show(skillView.skillId);
    }

    /// <summary>
    /// 关闭点击事件
    /// </summary>
    void OnCloseClickHandler()
    {
        //在关闭时发现刷新结果没有应用  进行提示
        if (_control.RefreshResults.Count > 0)
        {

            // The window closes only after the player confirms, and confirming also discards the
            // unapplied refresh results. Declining leaves the window open.
            WndCommonConfirm.ShowConfirm(LanguageManager.GetWord(1000042), LanguageManager.GetWord(1001672), delegate()
            {
                _control.ClearRefreshResult();
                IsVisible = false;
               
            });            
        }
        else
        {
            IsVisible = false;
        }
    }

    /// <summary>
    /// 取消事件注册
    /// </summary>
    void UnRegEvent()
    {
        EventManager.UnRegist(EventEnum.UnlockAttendant, OnUnlockAttendant);
        EventManager.UnRegist(EventEnum.SetAttendantFightState, OnSetAttendantFightState);
        EventManager.UnRegist(EventEnum.MyPartnerChange, OnMyPartnerChange);
        EventManager.UnRegist(EventEnum.PartnerEquipUpdate, OnPartnerEquipUpdate);
        EventManager.UnRegist(EventEnum.PartnerInfoUpdate, OnPartnerInfoUpdate);
    }



    /// <summary>
    /// 显示tab对应界面
    /// </summary>
    /// <param name="tab"></param>
    void ShowTabUI(int tab)
    {
        PartnerTabView targetTabView = null;
        // Only the tab at index tab is made visible. An index outside the list hides all tabs and
        // leaves targetTabView null.
        for (int i = 0; i < _tabviews.Count; i++)
        {
            _tabviews[i].IsVisible = (i == tab);
            if (_tabviews[i].IsVisible == true)
                targetTabView = _tabviews[i];
        }

        // The right background shows for every tab except the partner tab, including when no tab
        // is visible.
        Rightbg.SetActive(targetTabView != conPartner);

        SelectEquip();
    }

    void ClicbtnInlay(GameObject go)
    {
        ShowTabUI(_tabviews.IndexOf(conInlay)); 
    }

    void ClickbtnBaptize(GameObject go)
    {
        ShowTabUI(_tabviews.IndexOf(conBaptize));
    }

    void ClickbtnReCast(GameObject go)
    {
        ShowTabUI(_tabviews.IndexOf(conReCast));
    }

    void ClickPartner(GameObject go)
    {
        ShowTabUI(_tabviews.IndexOf(conPartner));
    }

    void OnClickEquipItem(CellBase obj)
    {
        ItemCell cell = (ItemCell)obj;
        int tabIndex = curTabIndex;
        // On the partner tab, clicking an equipped item below the player's level bracket jumps to
        // recast for that slot instead of selecting it. This matches the arrow rule in
        // ShowPartnerEquipList.
        if (tabIndex == 0 && cell.Info != null && cell.Info.template.Level / 10 < RoleControl.SelfData.SyncData.player.level / 10)
        {
            GotoRecast(_cellList.IndexOf(cell));
            return;
        }

        //重复
        if (_tabviews[tabIndex].SelectIndex == cell.slot && cell.Info != null)
        {
            // Reached when the clicked slot is already the tab's selection and holds an item. The
            // tip opens, and the slot is still re-selected below.
            ViewManager.Get<WndItemTip>().Show(cell.Info);
        }

        // Slot selection changes only when the control has a current partner.
        if (_control.CurPartnerInfo != null)
        {
            _tabviews[tabIndex].SetEquipIndex(cell.slot);
        }

        SelectEquip();
    }

    public override void Dispose()
    {
        base.Dispose();

        // Events registered in InitUI are removed here and not in OnHide, so they keep arriving
        // while the window is hidden.
        UnRegEvent();

        listPartnerItems.Clear();
        listSkillIconItems.Clear();

        conPartner.Dispose();

        if(_uiModel != null)
            _uiModel.Dispose();
        _uiModel = null;

        _cellList.Clear();
        _arrowList.Clear();
        _tabviews.Clear();
    }

    void OnPartnerEquipUpdate(System.Object obj)
    {
        if (lastSelectItem != null)
            ShowPartnerEquipList(lastSelectItem.cmonster.ID);

        // The event payload must be a boxed int slot; any other type makes this cast throw.
        int slot = (int)obj;
        int tabIndex = curTabIndex;
        // The update is forwarded only when a tab is visible.
        if (tabIndex >= 0 && tabIndex < _tabviews.Count)
        {
            _tabviews[tabIndex].OnEquipUpdate(slot);
        }
    }

    void OnPartnerInfoUpdate(System.Object obj)
    {
        RenderCurPartner(_control.CurPartnerID);
    }

    void SelectEquip()
    {
        int equipIndex = -1;

        int tabIndex = curTabIndex;
        if (tabIndex >= 0)
        {
            equipIndex = _tabviews[tabIndex].SelectIndex;
        }

        // When no tab is visible or no slot is chosen, the border is hidden.
        if (equipIndex < 0)
        {
            _goSelect.SetActive(false);
            return;
        }

        ItemCell cell = _cellList[equipIndex];

        _goSelect.SetActive(true);
        // The border moves into the chosen cell and takes the arrow's sibling index, which places
        // it just before the arrow so the arrow draws on top. The anchored offset of (-6, 8) is
        // applied last and sets its final place.
        _goSelect.transform.SetParent(cell.go.transform, false);
        _goSelect.transform.SetSiblingIndex(_arrowList[equipIndex].transform.GetSiblingIndex());
        _goSelect.transform.position = cell.go.transform.position;
        RectTransform rt = _goSelect.transform as RectTransform;
        rt.anchoredPosition = new Vector2(-6, 8);
    }

    void OnClickArrow(GameObject go)
    {
        int index = _arrowList.IndexOf(go);

        GotoRecast(index);
    }

    void GotoRecast(int index)
    {
        // The recast tab's slot is set before the tab is shown, so the SelectEquip inside
        // ShowTabUI already places the border on that slot.
        _tabviews[1].SetEquipIndex(index);
        ShowTabUI(1);
        SelectEquip();

        // The toggles are set here because this path does not start from a toggle click.
        btnReCast.isOn = true;
        btnPartner.isOn = btnInlay.isOn = btnBaptize.isOn = false;
    }
}
