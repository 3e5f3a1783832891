/*
 * Drives the pet panel: five toggles select among three sub-pages, a display area shows the pet
 * model, four slots show equipped pet items, and four red dots flag available actions. Init builds
 * everything and selects the first toggle. OnShow registers the sync and bag events, re-selects
 * the toggle stored in _uiTab.Tab, and refreshes the dots and equipment. OnHide unregisters the
 * events, deactivates every sub-page and clears the current toggle. Bag updates recompute the red
 * dots and equipment slots, pet data changes refresh only the visible sub-page plus the model
 * display, and pet-id changes refresh only the model display.
 */
using System;
using System.Collections.Generic;
using game_common.net_msg;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.UI;

public class PetNewView : PanelBase
{
    #region 成员变量相关

    /// <summary>
    /// A toggle's position in this list is its index into _viewList, so toggle i opens sub-page i.
    /// </summary>
    private List<NormalToggleView> _toggleList = new List<NormalToggleView>();
    /// <summary>
    /// The selected toggle, or null after OnHide; OnToggleChangeHandler ignores a click on this
    /// same item.
    /// </summary>
    private NormalToggleView _currentItem;

    private PetNewModelInfo _modelInfo;//左边模型（头像，名字，分数）
    private List<PetNewSubView> _viewList = new List<PetNewSubView>();//右边内容的所有子页面

    private PetNewLevelUp _levelUp;// 天赋
    private PetNewStarUp _starUpView;//进阶
    private PetNewAttach _attachView;//附体
    /// <summary>
    /// 处理逻辑的主Model
    /// </summary>
    private PetNewLogicMain _logicMain;
    private ConfigConstconfig _mountOpenConfig;

    private List<GameObject> _redPointList = new List<GameObject>();//红点
    /// <summary>
    /// Keyed by equipment slot 0 to 3, filled in InitUI and read by UpdateEquipments.
    /// </summary>
    private Dictionary<int, IconHelper> _equipItemDic;//装备cell dic
    private BagModel _bagModel;
    private PetEquipModel _petEquipModel;
    /// <summary>
    /// Background behind the equipment slots; hidden at build time and turned on only once
    /// UpdateEquipments passes its player, level and container checks.
    /// </summary>
    private GameObject m_objEquipCellBg;
    #endregion

    #region 构造相关
    public PetNewView(GameObject go) : base(go)
    {

    }

    protected override void Init()
    {
        base.Init();
        _equipItemDic = new Dictionary<int, IconHelper>();
        _logicMain = ModelManager.Get<PetNewLogicMain>();
        _bagModel = ModelManager.Get<BagModel>();
        _petEquipModel = ModelManager.Get<PetEquipModel>();
        InitUI();
    }

    protected void InitUI()
    {
        // Five toggles are built from children btn0 to btn4, but only three sub-pages are added
        // below, so only the first three toggles have a page to open.
        for (int i = 0; i < 5; i++)
        {//右侧页签
            NormalToggleView item = new NormalToggleView(OnToggleChangeHandler, UGUITools.Find(_basePanel, "toggles/btn" + i));
            item.SetColor(ColorUtil.Colors32[8], ColorUtil.Colors32[8]);
            _toggleList.Add(item);
        }
        _levelUp = new PetNewLevelUp();
        _starUpView = new PetNewStarUp();
        _attachView = new PetNewAttach();
        _levelUp.gameObject = UGUITools.Find(_basePanel, "levelUp");
        _starUpView.gameObject = UGUITools.Find(_basePanel, "starUp");
        _attachView.gameObject = UGUITools.Find(_basePanel, "attach");
        _viewList.Add(_levelUp);
        _viewList.Add(_starUpView);
        _viewList.Add(_attachView);
        _modelInfo = new PetNewModelInfo(UGUITools.Find(_basePanel, "petDisplay"));
        for (int i = 0; i < 4; i++)
        {
            GameObject redPoint = UGUITools.Find(_basePanel, "redPoint" + i);
            _redPointList.Add(redPoint);
        }
        // Selects the first toggle so a sub-page is active from the start; SetTabViewFromIndex
        // touches only sub-pages, so the equipment cells built afterwards are not needed yet.
        OnToggleChangeHandler(_toggleList[0]);
        m_objEquipCellBg = UGUITools.Find(_basePanel, "petDisplay/equipCells");
        m_objEquipCellBg.SetActive(false);
        for (int i = 0; i < 4; i++)
        {
            GameObject equipRoot = UGUITools.Find(_basePanel, string.Format("petDisplay/equipCellParent/CommonItemCell{0}", i));
            var equipHelper = new IconHelper(equipRoot, true);
            // Slots start hidden; UpdateEquipments shows only those that hold an item.
            equipHelper.SetVisible(false);
            _equipItemDic.Add(i, equipHelper);
        }
        UpdateEquipments();
    }

    /// <summary>
    /// Disposes each sub-page and the model display, clears the lists that referenced them, then
    /// disposes the panel itself.
    /// </summary>
    protected override void OnDispose()
    {
        for (int i = 0; i < _viewList.Count; i++)
        {
            _viewList[i].OnDispose();
        }
        _viewList.Clear();
        _redPointList.Clear();
        _toggleList.Clear();
        _equipItemDic.Clear();
        _modelInfo.OnDispose();
        Dispose();
    }



    /// <summary>
    /// Registered in OnShow and removed in OnHide, so the handlers fire only while the panel is
    /// visible and registrations stay paired across show cycles.
    /// </summary>
    private void AddEvent()
    {
        EventManager.Regist(EventEnum.OnPetSyncDataChange, OnPetSyncDataChange);
        EventManager.Regist(EventEnum.OnPetSyncPetIdChange, OnPetSyncPetIdChange);
        EventManager.Regist(EventEnum.bagUpdate, OnBagUpdate);
    }

    private void RemoveEvent()
    {
        EventManager.UnRegist(EventEnum.OnPetSyncDataChange, OnPetSyncDataChange);
        EventManager.UnRegist(EventEnum.OnPetSyncPetIdChange, OnPetSyncPetIdChange);
        EventManager.UnRegist(EventEnum.bagUpdate, OnBagUpdate);
    }

    protected override void OnShow()
    {
        base.OnShow();

        AddEvent();

        _modelInfo.OnShow();
        // _uiTab.Tab is set by the owning window before it shows this panel; because OnHide nulls
        // _currentItem, after a hide this call re-activates a page even when the same tab is
        // reopened.
        OnToggleChangeHandler(_toggleList[_uiTab.Tab]);
        // Passing null runs the bag handler once, so red dots and equipment are correct
        // immediately instead of waiting for the first bag event.
        OnBagUpdate(null);
    }

    protected override void OnHide()
    {
        base.OnHide();

        RemoveEvent();

        for (int i = 0; i < _viewList.Count; i++)
        {
            _viewList[i].isActive = false;
        }
        _modelInfo.OnHide();
        // Resets the requested sub-tab so a later show without a new value opens the first page.
        this._uiTab.Tab = 0;
        if (_currentItem != null)
        {
            _currentItem.IsOn = false;
        }
        _currentItem = null;
    }

    /// <summary>
    /// Fills the four equipment slots from the bag's pet-equipment container. It returns early,
    /// leaving the background and the slots as they were, when player data is missing, the player's
    /// level is below PetEquipOpenLvl, or the container is null.
    /// </summary>
    public void UpdateEquipments()
    {
        var equipRoom = _bagModel.PetEquip;

        if (RoleControl.SelfPlayerData == null)
        {
            return;
        }
        if (RoleControl.SelfPlayerData.level < _petEquipModel.PetEquipOpenLvl)
        {
            return;
        }
        if (equipRoom == null)
        {
            return;
        }
        m_objEquipCellBg.SetActive(true);
        for (int i = 0; i < 4; ++i)
        {
            ItemInfo equip = equipRoom.GetItem(i);
            if (equip != null)
            {
                _equipItemDic[i].SetVisible(true);
                _equipItemDic[i].SetQuality(equip.quality);
                _equipItemDic[i].SetIconBorderVisible(equip != null);
                _equipItemDic[i].SetIcon(equip.template.Folder, equip.template.Icon);

                // The strength level comes from the grid data for the item's slot; when there is
                // no grid data, the label keeps whatever it showed before.
                var petEquipGridData = _petEquipModel.GetPetEquipGridInfo(equip.slot);
                if (petEquipGridData != null)
                {
                    var strengLvText = _equipItemDic[i].GameObject.transform.Find("strengLv").GetComponent<Text>();
                    if (petEquipGridData.strength_lv > 0)
                    {
                        // A strength level of 3 shows as +3; a level of zero or below hides the
                        // label.
                        strengLvText.text = string.Format("+{0}", petEquipGridData.strength_lv);
                        strengLvText.gameObject.SetActive(true);
                    }
                    else
                    {
                        strengLvText.gameObject.SetActive(false);
                    }
                }

                // equip is declared inside the loop, so each slot's click handler captures its own
                // item; the tip opens at a fixed offset of -430, 186.
                _equipItemDic[i].SetClickEvent((go) =>
                {
                    if (equip != null)
                    {
                        ViewManager.Get<WndItemTip>().Show(equip, null, -430f, 186f, TipCloseOptions.Out);
                    }
                });
            }
            else
            {
                _equipItemDic[i].SetVisible(false);
            }
        }
    }

    #endregion

    #region EVENT LIST
    /// <summary>
    /// Red dot 0 also lights when the pet-equipment model asks for it, while dots 1 to 3 each
    /// follow a single logic check. The equipment slots are redrawn here as well, so any bag change
    /// refreshes them.
    /// </summary>
    private void OnBagUpdate(object obj)
    {
        _redPointList[0].SetActive(_logicMain.IsCanUpLevel() || _petEquipModel.GetIsShowRedPoint());
        _redPointList[1].SetActive(_logicMain.IsCanStarUp());
        _redPointList[2].SetActive(_logicMain.IsCanAttchUp());
        _redPointList[3].SetActive(_logicMain.IsCanUnLockNewTransPet());
        UpdateEquipments();
    }

    /// <summary>
    /// 左边页签点击
    /// </summary>
    /// <param name="item"></param>
    private void OnToggleChangeHandler(NormalToggleView item)
    {
        var index = _toggleList.IndexOf(item);
        // Clicking the already-selected toggle does nothing, so its sub-page is not refreshed
        // again.
        if (_currentItem == item)
        {
            return;
        }
        if (_currentItem != null)
        {
            _currentItem.IsOn = false;
        }
        _currentItem = item;
        _currentItem.IsOn = true;
        SetTabViewFromIndex(_toggleList.IndexOf(_currentItem));
    }

    /// <summary>
    /// Deactivates every sub-page, then activates and refreshes the one at index. An index of 3 or
    /// 4, from the extra toggles, logs an error and returns before any page is touched.
    /// </summary>
    public void SetTabViewFromIndex(int index)
    {
        if (index >= _viewList.Count)
        {
            Debug.LogError("错误的打开编号:" + index + "最大值只能到:" + _viewList.Count);
            return;
        }
        for (int i = 0; i < _viewList.Count; i++)
        {
            _viewList[i].isActive = false;
        }
        _viewList[index].isActive = true;
        _viewList[index].RefreshView();
    }
    /// <summary>
    /// 宠物数据发生了变化
    /// </summary>
    /// <param name="obj"></param>
    private void OnPetSyncDataChange(object obj)
    {
        // Only the visible sub-page is refreshed; the range check skips the refresh when no toggle
        // is current (index -1) or when the current toggle has no page.
        var currentIndex = _toggleList.IndexOf(_currentItem);
        if (currentIndex >= 0 && currentIndex < _viewList.Count)
        {
            _viewList[currentIndex].RefreshView();
        }
        // The model display gets false here, whereas a pet-id change passes true.
        _modelInfo.UpdateView(false);
    }
    /// <summary>
    /// 设置主宠物的petPetId发生了改变
    /// </summary>
    /// <param name="obj"></param>
    private void OnPetSyncPetIdChange(object obj)
    {
        _modelInfo.UpdateView(true);
    }

    /// <summary>
    /// 点击关闭
    /// </summary>
    /// <param name="go"></param>
    private void ClosePanel(GameObject go)
    {
        IsVisible = false;
    }

    #endregion


    /// <summary>
    /// Adds a reference for each model texture path, built as root plus file name, and for the two
    /// UI atlases. RemoveAllRef releases the same set, so calls to the two should stay paired.
    /// </summary>
    private void AddAllRef()
    {
        for (int i = 0; i < PetNewDefine.modelTextureList.Length; i++)
        {
            string url = PetNewDefine.modelTextureRoot + PetNewDefine.modelTextureList[i];
            ResourceManager.AddRef(url, false);
        }
        ResourceManager.AddRef("ui/pet", false);
        ResourceManager.AddRef("ui/skillicon", false); //进阶图标
    }
    private void RemoveAllRef()
    {
        for (int i = 0; i < PetNewDefine.modelTextureList.Length; i++)
        {
            string url = PetNewDefine.modelTextureRoot + PetNewDefine.modelTextureList[i];
            ResourceManager.RemoveRef(url, true);
        }
        ResourceManager.RemoveRef("ui/pet", true);
        ResourceManager.RemoveRef("ui/skillicon", true);//进阶图标
    }
}
