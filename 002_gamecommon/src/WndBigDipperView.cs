/*
 * Two-tab window for the Big Dipper feature: tab 0 shows the equipment sub-view and tab 1 the
 * strengthening sub-view, and each tab button carries a red point computed by BigDipperModel. Open
 * records the requested tab and an optional item UID. If the window is hidden, Open only makes it
 * visible and OnShow applies the stored tab; otherwise the tab switches at once. OnShow registers
 * six events that refresh the red points, and OnHide removes the same handlers and resets the tab
 * to 0 and the UID to -1.
 */
using UnityEngine;
using BRIBETEC.Base.Utils;
using BRIBETEC.UI;
using game_common.net_msg;
using UnityEngine.UI;
using DG.Tweening;
using BRIBETEC;


public class WndBigDipperView : WndBase 
{
    private BigDipperSubEquipView _equipView;
    private BigDipperSubStrengthView _strengthView;

    private ButtonHelper _btnBigDipper;
    private ButtonHelper _btnStrength;

    private GameObject _mask;

    /// <summary>
    /// -1 means no equipment is preselected; any other value is passed to the strength view as an
    /// item UID.
    /// </summary>
    private int _param = -1; 
    private int _tab; 

    public override void Init()
    {
        base.Init();
        wndType = WndType.NeedBg;
    }


    #region 重写函数

    protected override void InitUI()
    {

        _go.RaycastEnabled("CommonWnd", "mask");
        GameObject _btnClose = _go.SearchIncludeChildren("CommonCloseBtn");
        _btnClose.RaycastEnabled();
        UIUtil.SetClickFunc(_btnClose, go =>
        {
            IsVisible = false;
            //关闭
        }, null);

        _mask = _go.Search("mask");
        _mask.RaycastEnabled();
        UIUtil.SetClickFunc(_mask, go =>
        {
            OnMaskClickHandler();
        }, null);

        GameObject equipview = _go.Search("equipview");
        _equipView = new BigDipperSubEquipView(equipview);
        // Starts inactive; SelectTab decides which view becomes active when the window shows.
        _equipView.isActive = false;

        GameObject strengthview = _go.Search("strengthview");
        _strengthView = new BigDipperSubStrengthView(strengthview);

        _btnBigDipper = new ButtonHelper(_go.Search("btnDipper"));
        _btnStrength = new ButtonHelper(_go.Search("btnStrength"));

        _btnBigDipper.SetClickEvent(OnBigDipperButtonClicked);
        _btnStrength.SetClickEvent(OnStrengthButtonClicked);
    }

    protected override void RegistEvents()
    {
        base.RegistEvents();
    }

    #endregion
        
    /// <summary>
    /// Any tab other than 0 or 1 changes nothing. Selecting tab 1 clears the model's
    /// StrengthRedFlag before recomputing the strength red point, so opening that tab dismisses the
    /// flag. It then preselects the item given by _param when one was passed.
    /// </summary>
    private void SelectTab(int tab)
    {
        if (tab == 0)//北斗星宿
        {
            _btnBigDipper.Selected();
            _btnStrength.UnSelected();
            _equipView.isActive = true;
            _strengthView.isActive = false;
        }
        else if (tab == 1)//装备强化
        {
            _btnBigDipper.UnSelected();
            _btnStrength.Selected();
            _equipView.isActive = false;
            _strengthView.isActive = true;

            BigDipperModel model = ModelManager.Get<BigDipperModel>();
            if( model != null )
            {
                model.StrengthRedFlag = false;
            }
            UpdateStrengthRedPoint();

            if (_param != -1)
            {
                _strengthView.SelectStrengthItemByUID(_param); //选择特定的装备
            }
        }
    }

    private void OnBigDipperButtonClicked()
    {
        SelectTab(0);
    }

    private void OnStrengthButtonClicked()
    {
        SelectTab(1);
    }

    public void Open(int tab, int param = -1)
    {
        _tab = tab;
        _param = param;
        // When hidden, the stored _tab and _param are read later by OnShow's SelectTab call; for
        // example, Open(1, 5) on a hidden window selects the strength tab and item 5 once it
        // shows.
        if (IsVisible == false)
        {
            IsVisible = true;
        }
        else
        {
            SelectTab(tab);
        }
    }

    private void OnMaskClickHandler()
    {
        // Mask clicks only matter in the strength tab, where they close its quality selection
        // panel.
        if (_strengthView.isActive)
        {
            //点击外部关闭
            _strengthView.CloseQulititySelectPanel();
        }
    }

    protected override void OnShow()
    {
        base.OnShow();
        SelectTab(_tab);

        EventManager.Regist(EventEnum.OnDipperBagItemAdd, OnBagItemUpdateHandler);
        EventManager.Regist(EventEnum.OnDipperBagItemRemove, OnBagItemUpdateHandler);
        EventManager.Regist(EventEnum.OnDipperBagItemUpdate, OnBagItemUpdateHandler);
        EventManager.Regist(EventEnum.OnBigDipperChanged, OnEquipItemUpdateHandler);
        EventManager.Regist(EventEnum.OnBattleNumChanged, OnBattleNumUpdateHandler);
        EventManager.Regist(EventEnum.OnGetNewBigDipperItem, OnGetNewItemHandler);
        UpEquipdateRedPoint();
        UpdateStrengthRedPoint();
    }

    protected override void OnHide()
    {
        base.OnHide();
        _equipView.isActive = false;
        _strengthView.isActive = false;
        // Because of this reset, a later show without Open starts on tab 0 with no item
        // preselected.
        _tab = 0;
        _param = -1;

        EventManager.UnRegist(EventEnum.OnDipperBagItemAdd, OnBagItemUpdateHandler);
        EventManager.UnRegist(EventEnum.OnDipperBagItemRemove, OnBagItemUpdateHandler);
        EventManager.UnRegist(EventEnum.OnDipperBagItemUpdate, OnBagItemUpdateHandler);
        EventManager.UnRegist(EventEnum.OnBigDipperChanged, OnEquipItemUpdateHandler);
        EventManager.UnRegist(EventEnum.OnBattleNumChanged, OnBattleNumUpdateHandler);
        EventManager.UnRegist(EventEnum.OnGetNewBigDipperItem, OnGetNewItemHandler);
    }

    public override void Dispose()
    {
        base.Dispose();
        _btnBigDipper.Dispose();
        _btnStrength.Dispose();
    }

    public void UpEquipdateRedPoint()
    {
        BigDipperModel model = ModelManager.Get<BigDipperModel>();
        // Both red-point updates return without change when the model is not available.
        if( model == null )
        {
            return;
        }

        // The equipment red point follows HasRedFlagInBigDipperList and is refreshed on bag,
        // equipment and battle-number events.
        _btnBigDipper.SetRedPointVisible(model.HasRedFlagInBigDipperList(), 0.2f, 0.4f);
    }

    private void UpdateStrengthRedPoint()
    {
        BigDipperModel model = ModelManager.Get<BigDipperModel>();
        if(model == null )
        {
            return;
        }

        var hasFlag = model.CheckStrengthRedPointNeedVisible();
        _btnStrength.SetRedPointVisible(hasFlag, 0.2f, 0.4f);
    }

    private void OnBagItemUpdateHandler(object obj)
    {
        UpEquipdateRedPoint();
        UpdateStrengthRedPoint();
    }

    private void OnEquipItemUpdateHandler(object obj)
    {
        UpEquipdateRedPoint();
        UpdateStrengthRedPoint();
    }

    /// <summary>
    /// A battle number change only refreshes the equipment red point.
    /// </summary>
    private void OnBattleNumUpdateHandler(object obj)
    {
        UpEquipdateRedPoint();
    }

    /// <summary>
    /// A new item only refreshes the strength red point.
    /// </summary>
    private void OnGetNewItemHandler(object obj)
    {
        UpdateStrengthRedPoint();
    }
}
