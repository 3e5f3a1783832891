/*
 * Hosts the pet equipment window: five toggle buttons switch among the sub-views in _viewList, and
 * the first three toggles carry red dots driven by PetEquipModel checks. SetParam picks the
 * opening tab, which InitUI and OnShow apply through OnToggleChangeHandler. OnToggleChangeHandler
 * turns the selected toggle into an index and activates the matching sub-view in
 * SetTabViewFromIndex. While the window is shown, bag and pet-equipment events recompute the red
 * dots. OnHide deactivates the views, removes the events and disposes the window.
 */
using System.Collections.Generic;
using UnityEngine;

public class WndPetNewEquip : WndBase
{
    private List<NormalToggleView> _toggleList = new List<NormalToggleView>();
    /// <summary>
    /// The views are ordered bag, strengthen, enchant, matching toggle indices 0, 1 and 2 and the
    /// red-dot paths btn0 to btn2.
    /// </summary>
    private List<PetNewSubView> _viewList = new List<PetNewSubView>();

    private PetNewEquipBagView m_bagView;

    private PetNewEquipEnchantingView m_enchantingView;

    private PetNewEquipStrengView m_strengView;

    private NormalToggleView _currentItem;

    private GameObject m_objBagRedPoint;
    private GameObject m_objStrengRedPoint;
    private GameObject m_objEnchantingRedPoint;

    PetEquipModel m_petEquipModel;

    /// <summary>
    /// 打开按钮下标
    /// </summary>
    private int _TabIndex;

    public override void Init()
    {
        base.Init();
        // The window is disposed together with the scene.
        _disposeOnSceneDispose = true;
        wndType = WndType.NeedBg;
        m_petEquipModel = ModelManager.Get<PetEquipModel>();
    }

    protected override void InitUI()
    {
        base.InitUI();

        //添加5个菜单按钮方法
        for (int i = 0; i < 5; i++)
        {
            NormalToggleView subToggle = new NormalToggleView(OnToggleChangeHandler, GetGameObject("toggles/btn" + i));
            // Uses the same color for both toggle states.
            subToggle.SetColor(ColorUtil.Colors32[8], ColorUtil.Colors32[8]);
            _toggleList.Add(subToggle);
        }
        //添加子按钮内容操作
        m_bagView = new PetNewEquipBagView();
        m_enchantingView = new PetNewEquipEnchantingView();
        m_strengView = new PetNewEquipStrengView();

        m_bagView.gameObject = GetGameObject("bagView");
        m_enchantingView.gameObject = GetGameObject("enchantingView");
        m_strengView.gameObject = GetGameObject("strengView");

        // The add order defines which toggle opens which view, so it must follow the toggle order.
        _viewList.Add(m_bagView);
        _viewList.Add(m_strengView);
        _viewList.Add(m_enchantingView);
        //红点
        m_objBagRedPoint = GetGameObject("toggles/btn0/redPoint0");
        m_objStrengRedPoint = GetGameObject("toggles/btn1/redPoint0");
        m_objEnchantingRedPoint = GetGameObject("toggles/btn2/redPoint0");

        // _TabIndex is 0 unless SetParam set it earlier.
        OnToggleChangeHandler(_toggleList[_TabIndex]);
    }

    protected override void SetParam(params object[] paramlist)
    {
        base.SetParam(paramlist);
        _TabIndex = 0;
        if (paramlist.Length >= 1)
        {
            // The first parameter must be a boxed int; any other type makes this cast throw
            // InvalidCastException.
            _TabIndex = (int)paramlist[0];
        }
    }

    protected override void OnShow()
    {
        base.OnShow();
        // Does nothing if this toggle is already current.
        OnToggleChangeHandler(_toggleList[_TabIndex]);

        UpdateRedPoint();
        AddEvent();
    }

    private void AddEvent()
    {
        EventManager.Regist(EventEnum.bagUpdate, OnBagUpdate);
        //宠物装备更新
        EventManager.Regist(EventEnum.OnPetEquipGridDataChange, this.OnBagUpdate);
        EventManager.Regist(EventEnum.OnPetEquipDressOrUnDress, this.OnBagUpdate);
        EventManager.Regist(EventEnum.OnPetEquipGridList, this.OnBagUpdate);
        UIButton.Get(GetGameObject("CommonCloseBtn"))._onClick = ClosePanel;
    }

    private void RemoveEvent(){
        EventManager.UnRegist(EventEnum.bagUpdate, OnBagUpdate);
        //宠物装备更新
        EventManager.UnRegist(EventEnum.OnPetEquipGridDataChange, this.OnBagUpdate);
        EventManager.UnRegist(EventEnum.OnPetEquipDressOrUnDress, this.OnBagUpdate);
        EventManager.UnRegist(EventEnum.OnPetEquipGridList, this.OnBagUpdate);
        UIButton.Get(GetGameObject("CommonCloseBtn"))._onClick = null;
    }

    protected override void OnHide()
    {
        base.OnHide();
        foreach (PetNewSubView subView in _viewList)
        {
            subView.isActive = false;
        }

        RemoveEvent();
        // Dispose clears the view and toggle lists. Resetting _TabIndex makes an open without
        // parameters start on tab 0.
        this.Dispose();
        _TabIndex = 0;
    }

    public override void Dispose()
    {
        base.Dispose();
        foreach (PetNewSubView subView in _viewList)
        {
            subView.OnDispose();
        }
        _viewList.Clear();
        _toggleList.Clear();
    }

    private void OnBagUpdate(object obj)
    {
        UpdateRedPoint();
    }

    private void UpdateRedPoint()
    {
        m_objBagRedPoint.SetActive(m_petEquipModel.HasBetterPetEquip());
        m_objStrengRedPoint.SetActive(m_petEquipModel.HasPetEquipCanStreng());
        m_objEnchantingRedPoint.SetActive(m_petEquipModel.HasPetEquipCanEnchanting());
    }

    private void ClosePanel(GameObject go)
    {
        IsVisible = false;
    }

    private void OnToggleChangeHandler(NormalToggleView item)
    {
        // A second click on the active toggle is ignored, so the view is not refreshed again.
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

        // The toggle's position in _toggleList is the view index.
        _TabIndex = _toggleList.IndexOf(_currentItem);
        SetTabViewFromIndex(_TabIndex);
    }

    public void SetTabViewFromIndex(int index)
    {
        // Toggles 3 and 4 have no view: an error is logged and the views keep their state.
        if (index >= _viewList.Count)
        {
            Debug.LogError("错误的打开编号:" + index + "最大值只能到:" + _viewList.Count);
            return;
        }
        // Turns every view off and then one on, so only the chosen view stays active and is
        // refreshed.
        for (int i = 0; i < _viewList.Count; i++)
        {
            _viewList[i].isActive = false;
        }
        _viewList[index].isActive = true;
        _viewList[index].RefreshView();
    }

}
