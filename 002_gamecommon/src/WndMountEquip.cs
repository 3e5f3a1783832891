/*
 * Hosts the three mount-equipment tabs, which are bag, strengthen and enchant, each as a sub-view
 * switched by a toggle. The toggle list and the view list share indices, so toggle btn1 opens the
 * strengthen view. SetParam can pick the starting tab, and OnShow selects it, refreshes the three
 * tab red points from model checks and registers the events that refresh them again. OnHide
 * deactivates and disposes the sub-views and resets the tab to 0.
 */
using game_common.net_msg;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;

/// <summary>
/// 坐骑装备
/// </summary>
public class WndMountEquip : WndBase 
{
    #region 变量

    List<NormalToggleView> _toggleList = new List<NormalToggleView>();

    /// <summary>
    /// Added in the order bag, strengthen, enchant, so index i matches toggle "btn" + i and red
    /// point i.
    /// </summary>
    List<MountSubView> _viewList = new List<MountSubView>();
    /// <summary>
    /// 包裹界面
    /// </summary>
    MountEquipBagView m_bagView;
    /// <summary>
    /// 附魔界面
    /// </summary>
    MountEquipEnchantingView m_enchantingView;
    /// <summary>
    ///强化界面
    /// </summary>
    MountEquipStrengView m_strengView;

    NormalToggleView _currentItem;

    GameObject m_objBagRedPoint;
    GameObject m_objStrengRedPoint;
    GameObject m_objEnchantingRedPoint;

    MountEquipModel m_mountEquipModel;

    /// <summary>
    /// The selected tab index. It is kept in step with the toggle in OnToggleChangeHandler and
    /// reset to 0 in SetParam and OnHide.
    /// </summary>
    int _TabIndex = 0;

    #endregion

    public override void Init()
    {
        base.Init();
        _disposeOnSceneDispose = true;
        wndType = WndType.NeedBg;
     
        m_mountEquipModel = ModelManager.Get<MountEquipModel>();
    }

    protected override void InitUI()
    {
        base.InitUI();

        int i;
        // Creates three toggles that all report to OnToggleChangeHandler, which maps a toggle back
        // to its position in _toggleList.
        for (i = 0; i < 3; i++)
        {
            NormalToggleView view = new NormalToggleView(OnToggleChangeHandler, GetGameObject("toggles/btn" + i));
            view.SetColor(ColorUtil.Colors32[8], ColorUtil.Colors32[8]);
            _toggleList.Add(view);
        }

        m_bagView = new MountEquipBagView();
        m_enchantingView = new MountEquipEnchantingView();
        m_strengView = new MountEquipStrengView();

        m_bagView.gameObject = GetGameObject("bagView");
        m_enchantingView.gameObject = GetGameObject("enchantingView");
        m_strengView.gameObject = GetGameObject("strengView");

        _viewList.Add(m_bagView);
        _viewList.Add(m_strengView);
        _viewList.Add(m_enchantingView);

        m_objBagRedPoint = GetGameObject("toggles/btn0/redPoint0");
        m_objStrengRedPoint = GetGameObject("toggles/btn1/redPoint0");
        m_objEnchantingRedPoint = GetGameObject("toggles/btn2/redPoint0");

      
        // Opens the starting tab. When OnShow calls the handler again with the same toggle, that
        // call returns at once.
        OnToggleChangeHandler(_toggleList[_TabIndex]);
    }

    /// <summary>
    /// The optional first parameter is the tab index and is cast straight to int. Without
    /// parameters, tab 0 (bag) opens.
    /// </summary>
    protected override void SetParam(params object[] paramlist)
    {
        base.SetParam(paramlist);

        _TabIndex = 0;

        if (paramlist.Length >= 1)
            _TabIndex = (int)paramlist[0];
    }
    #region 生命周期方法
    protected override void OnShow()
    {
        base.OnShow();

        // The tab is selected before the red points and events, so the chosen view is active
        // first.
        OnToggleChangeHandler(_toggleList[_TabIndex]);
        UpdateRedPoint();
        AddEvent();
    }

    void AddEvent()
    {
        EventManager.Regist(EventEnum.bagUpdate, OnBagUpdate);
        EventManager.Regist(EventEnum.OnMountEquipGridDataChange, OnBagUpdate);
        EventManager.Regist(EventEnum.OnMountEquipDressOrUnDress, OnBagUpdate);
        EventManager.Regist(EventEnum.OnMountEquipGridList, OnBagUpdate);
        UIButton.Get(GetGameObject("CommonCloseBtn"))._onClick = ClosePanel;
    }

    void RemoveEvent()
    {
        EventManager.UnRegist(EventEnum.bagUpdate, OnBagUpdate);
        EventManager.UnRegist(EventEnum.OnMountEquipGridDataChange, OnBagUpdate);
        EventManager.UnRegist(EventEnum.OnMountEquipDressOrUnDress, OnBagUpdate);
        EventManager.UnRegist(EventEnum.OnMountEquipGridList, OnBagUpdate);
        UIButton.Get(GetGameObject("CommonCloseBtn"))._onClick = null;
       
    }
    /// <summary>
    /// Every sub-view is deactivated before the events are removed and Dispose runs.
    /// </summary>
    protected override void OnHide()
    {
        base.OnHide();
       
        foreach (var item in _viewList)
        {
            item.isActive = false;
        }

        RemoveEvent();
        Dispose();
        _TabIndex = 0;
    }

    /// <summary>
    /// Each sub-view gets OnDispose, and then both lists are emptied.
    /// </summary>
    public override void Dispose()
    {
        base.Dispose();

        foreach (var item in _viewList)
        {
            item.OnDispose();
        }
        _viewList.Clear();
        _toggleList.Clear();
      
    }
    #endregion


    #region 监听事件

    /// <summary>
    /// Any of the four registered events only refreshes the red points and does not rebuild the
    /// active view.
    /// </summary>
    void OnBagUpdate(object obj)
    {
      
      
        UpdateRedPoint();
    }

    /// <summary>
    /// 更新红点
    /// </summary>
    void UpdateRedPoint()
    {
        // Each tab's red point mirrors one model query: a better equip, a possible strengthen or a
        // possible enchant.
        m_objBagRedPoint.SetActive(m_mountEquipModel.HasBetterMountEquip());
        m_objStrengRedPoint.SetActive(m_mountEquipModel.HasMountEquipCanStreng());
        m_objEnchantingRedPoint.SetActive(m_mountEquipModel.HasMountEquipCanEnchanting());
    }



   

    void ClosePanel(GameObject go)
    {
        IsVisible = false;
    }
    #endregion
    #region 方法
    /// <summary>
    /// Clicking the already current toggle does nothing. Otherwise the old toggle is switched off
    /// and the view at the new toggle's position opens.
    /// </summary>
    void OnToggleChangeHandler(NormalToggleView item)
    {

        if (_currentItem == item)
            return;

        if (_currentItem != null)
        {
            _currentItem.IsOn = false;
        }

        _currentItem = item;
        _currentItem.IsOn = true;
        _TabIndex = _toggleList.IndexOf(_currentItem);
        SetTabViewFromIndex(_TabIndex);
    }

    /// <summary>
    /// An index equal to or above the view count is logged and ignored. Otherwise every view is
    /// deactivated, the chosen one is activated and refreshed.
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

        _viewList[index].isActive = true ;
        _viewList[index].RefreshView();

    }
    #endregion
}
