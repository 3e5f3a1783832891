/*
 * Runs the coloring window, which has two tabs, a role preview and a red dot on the first tab. Tab
 * 0 shows the fashion list and the cloth-coloring panel, and tab 1 shows the hair-and-wear panel.
 * The FashionModel's current selection supplies the model path that the DyeRoleDisplay preview
 * loads. The preview is rebuilt on every show and is disposed and recreated when the client
 * changes fashion. It is disposed again on hide, and the selection is then reset. Registered
 * events refresh the preview and the red dot.
 */
using game_common.net_msg;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

// 染色界面
public class WndColoring : WndBase
{
    // 染色红点
    private Image _imgColoringClothRedPoint;
    /// <summary>
    /// Kept so that a new DyeRoleDisplay can be built on the same object after DisposeUIModel sets
    /// _roleDisplay to null.
    /// </summary>
    private GameObject _roleDisplayGo;
    // 角色显示类
    private DyeRoleDisplay _roleDisplay;
    // 时装列表面板
    private FashionListPanel _fashionListPanel;
    // 时装染色面板
    private ColoringClothPanel _coloringClothPanel;
    // 发型和服饰染色面板
    private ColoringHairAndWearPanel _coloringHairAndWearPanel;
    // 用于Showing界面选索引
    private int _curIndex;
    /// <summary>
    /// These three lists are filled in the same loop, so one index refers to the same tab in each.
    /// TabBtnClickHandler turns a clicked GameObject back into that index.
    /// </summary>
    private List<Toggle> _tabBtnList = new List<Toggle>();
    private List<Text> _tabBtnTextList = new List<Text>();
    private List<GameObject> _tabBtnGoList = new List<GameObject>();

    /// <summary>
    /// Its curSelectFashionItemInfo decides which fashion model the preview loads and which fashion
    /// counts as selected.
    /// </summary>
    private FashionModel _model = null;

    public override void Init()
    {
        // The handlers are registered once here and are never removed by this class. "ui/dye" is
        // added to DependentList as a resource this window depends on.
        base.Init();

        wndType = WndType.NeedBg;
        _model = ModelManager.Get<FashionModel>();

        InitEvent();

        DependentList.Add("ui/dye");
    }

    protected override void InitUI()
    {
        base.InitUI();

        var commonCloseBtn = GetGameObject("CommonWnd/CommonCloseBtn");
        var uibtn = UIButton.Get(commonCloseBtn);
        // Closing only sets IsVisible to false, which leads to OnHide disposing the preview.
        uibtn._onClick = ClickCloseBtnHandler;
        _imgColoringClothRedPoint = GetComponent<Image>("CommonTabBtns/btn1/imgRedpoint");

        // Only two tab paths exist, so a click can produce index 0 or 1.
        string[] tabList = new string[] { "CommonTabBtns/btn1", "CommonTabBtns/btn2" };
        int i = 0;
        for (i = 0; i < tabList.Length; ++i)
        {
            var tabBtn = GetComponent<Toggle>(tabList[i]);
            var tabBtnText = GetComponent<Text>(tabList[i] + "/Text");
            var go = tabBtn.gameObject;
            var uiEvent = UIEventListener.Get(go);
            uiEvent._onClick = TabBtnClickHandler;
            _tabBtnGoList.Add(go);
            _tabBtnList.Add(tabBtn);
            _tabBtnTextList.Add(tabBtnText);
        }
        _roleDisplayGo = GetGameObject("left/rawImage");
        _roleDisplay = new DyeRoleDisplay(_roleDisplayGo);
        // Loads the selected fashion's model with the main role's wing and weapon. The callback is
        // null, so no dye is applied here; OnShow rebuilds and dyes the preview again.
        _roleDisplay.ReAddModelThenDye(null, _model.curSelectFashionItemInfo.fashionCfg.modelPath, RoleControl.MainRole.RoleBaseData.WingId, (int)AnimatorActionConcat.Show, null, 650, 488, Vector3.zero, 1f, true, RoleControl.MainRole.RoleBaseData.weaponId);

        var fashionListView = GetGameObject("left/fashionListView");
        _fashionListPanel = new FashionListPanel(fashionListView);
        _fashionListPanel.Show();

        var colorClothView = GetGameObject("right/colorCloth");
        _coloringClothPanel = new ColoringClothPanel(colorClothView);
        _coloringClothPanel.Show();

        // _curIndex is set to 0 only here. SetIndex stores every later choice, so OnShow reapplies
        // the tab that was selected most recently.
        _curIndex = 0;

        var colorHairView = GetGameObject("right/colorHairAndAdornment");
        _coloringHairAndWearPanel = new ColoringHairAndWearPanel(colorHairView);
        // The hair panel starts hidden to match the tab 0 layout shown above.
        _coloringHairAndWearPanel.Hide();
    }

    /// <summary>
    /// OnFashionDataUpdate and OnBagUpdate do nothing while the window is hidden.
    /// OnClientChangeFashion has no such check.
    /// </summary>
    private void InitEvent()
    {
        // 染色数据改变
        EventManager.Regist(EventEnum.onSelfColoringDataChange, OnFashionDataUpdate);
        EventManager.Regist(EventEnum.onClientChangeFashion, OnClientChangeFashion);
        EventManager.Regist(EventEnum.bagUpdate, OnBagUpdate);
    }

    protected override void OnShow()
    {
        base.OnShow();

        // Must run before UpdateRoleDisplay. OnHide disposed the preview, and this call recreates
        // it so the dye step has a display to work on.
        ReUpdateRoleImage();
        UpdateRoleDisplay();

        // 每次打开界面，自动选择 时装列表
        SetIndex(_curIndex);
        SetColoringClothRedPoint();
    }

    private void TabBtnClickHandler(GameObject go)
    {
        // IndexOf gives -1 for a GameObject that is not a tab, and SetIndex is then skipped.
        var index = _tabBtnGoList.IndexOf(go);
        if (index != -1)
        {
            SetIndex(index);
        }

        // When returning to tab 0, the role's own saved coloring is applied to the preview again.
        if (index == 0)
        {
            ColoringUtil.UpdateRoleSelfColoringDisplayView(_roleDisplay);
        }
    }

    /// <summary>
    /// Each branch shows its own panels and hides the rest. Index 2 shows the hair-and-wear panel
    /// in Wear mode. An index outside 0–2 only updates _curIndex.
    /// </summary>
    private void SetIndex(int index)
    {
        _curIndex = index;
        if (index == 0)
        {
            _coloringClothPanel.Show();
            _fashionListPanel.Show();
            _coloringHairAndWearPanel.Hide();
        }
        else if (index == 1)
        {
            _coloringHairAndWearPanel.Show(ShowColoringType.Hair);
            _coloringClothPanel.Hide();
            _fashionListPanel.Hide();
        }
        else if (index == 2)
        {
            _coloringHairAndWearPanel.Show(ShowColoringType.Wear);
            _coloringClothPanel.Hide();
            _fashionListPanel.Hide();
        }
    }

    #region 小红点
    /// <summary>
    /// 染色红点
    /// </summary>
    private void SetColoringClothRedPoint()
    {
        if (_imgColoringClothRedPoint != null && _imgColoringClothRedPoint.gameObject != null)
        {
            // The dot is shown only while the model reports a cloth that can be colored.
            var isHave = _model.CheckHasClothCanColoring();
            _imgColoringClothRedPoint.gameObject.SetActive(isHave);
        }
    }
    #endregion

    #region 角色模型显示
    /// <summary>
    /// Uses the same arguments as InitUI. The display is recreated only when DisposeUIModel has
    /// cleared it.
    /// </summary>
    private void ReUpdateRoleImage()
    {
        if(_roleDisplay == null)
        {
            _roleDisplay = new DyeRoleDisplay(_roleDisplayGo);
        }
        _roleDisplay.ReAddModelThenDye(null, _model.curSelectFashionItemInfo.fashionCfg.modelPath, RoleControl.MainRole.RoleBaseData.WingId, (int)AnimatorActionConcat.Show, null, 650, 488, Vector3.zero, 1f, true, RoleControl.MainRole.RoleBaseData.weaponId);
    }

    /// <summary>
    /// 根据当前选中时装判断如何染色显示
    /// </summary>
    private void UpdateRoleDisplay()
    {
        // 判断是不是自己穿着的时装
        var usingFashionData = RoleControl.MainRole.RoleBaseData.CurUsingFashionData;
        // If the worn fashion_id equals the selected fashionId (for example both are 1001), the
        // role's own coloring is shown. Any other selection gets only the role's own hair and wear
        // coloring.
        if (usingFashionData.fashion_id == _model.curSelectFashionItemInfo.fashionId)
        {
            ColoringUtil.UpdateRoleSelfColoringDisplayView(_roleDisplay);
        }
        else
        {
            // 角色取自身的发型和装饰穿戴，其他则取表配置的
            ColoringUtil.ColoringSelfHairAndWear(_roleDisplay);
        }
    }
    #endregion


    #region 数据改变
    /// <summary>
    /// 时装数据改变
    /// </summary>
    /// <param name="data"></param>
    private void OnFashionDataUpdate(object data)
    {
        // Updates sent while the window is hidden are dropped. OnShow redoes both steps, so
        // nothing is lost.
        if(IsVisible)
        {
            UpdateRoleDisplay();
            SetColoringClothRedPoint();
        }
    }

    /// <summary>
    /// 背包数据改变
    /// </summary>
    /// <param name="obj"></param>
    private void OnBagUpdate(object obj)
    {
        if (IsVisible)
        {
            SetColoringClothRedPoint();
        }
    }
    #endregion

    /// <summary>
    /// 根据洗点值替换角色身上相应的服装颜色值
    /// </summary>
    /// <param name="data">洗点数据</param>
    public void ChangeRoleCloth(List<string> data)
    {
        // Each of these three methods stages one part's values with ChangeRole. LoadColor then
        // applies them to the model.
        _roleDisplay.ChangeRole(DyeType.Clothes, "Blue", data);
        _roleDisplay.LoadColor(null);
    }

    /// <summary>
    /// 根据洗点值替换角色身上相应的发型颜色值
    /// </summary>
    /// <param name="data">洗点数据</param>
    public void ChangeRoleHair(List<string> data)
    {
        _roleDisplay.ChangeRole(DyeType.Hair, "Red", data);
        _roleDisplay.LoadColor(null);
    }

    /// <summary>
    /// 根据洗点值替换角色身上相应的服饰颜色值
    /// </summary>
    /// <param name="data">洗点数据</param>
    public void ChangeRoleWear(List<string> data)
    {
        // Wear values are staged under DyeType.Green with the "Green" name.
        _roleDisplay.ChangeRole(DyeType.Green, "Green", data);
        _roleDisplay.LoadColor(null);
    }

    #region 时装客户端操作
    /// <summary>
    /// c-换装
    /// 主要处理换不同角色，需要替换的逻辑
    /// </summary>
    /// <param name="data"></param>
    private void OnClientChangeFashion(object data)
    {
        // Unboxes the payload. A null payload throws NullReferenceException, and a boxed non-int
        // throws InvalidCastException.
        var fashionId = (int)data;
        var usingFashionData = RoleControl.MainRole.RoleBaseData.CurUsingFashionData;
        // 当前身上穿着的时装Id
        var curUsingFashionId = usingFashionData.fashion_id;
        // 换装
        var fashionCfg = ConfigManager.GetConfig<ConfigFashiondress>(fashionId);
        // If the fashion id has no config entry, the current preview is left unchanged.
        if (fashionCfg != null)
        {
            var modelPath = fashionCfg.modelPath;
            // The old display is disposed first, so only one model exists on _roleDisplayGo at a
            // time.
            DisposeUIModel();
            _roleDisplay = new DyeRoleDisplay(_roleDisplayGo);
            // The lambda picks the dye. The worn fashion gets the role's saved coloring. Any other
            // fashion is dyed with its first dressID entry together with the role's own hair and
            // ornament.
            _roleDisplay.ReAddModelThenDye(null, modelPath, RoleControl.MainRole.RoleBaseData.WingId, (int)AnimatorActionConcat.Show, () =>
            {
                // 判断是不是自己穿着的时装
                if (fashionId == curUsingFashionId)
                {

                    // 染色显示
                    ColoringUtil.UpdateRoleSelfColoringDisplayView(_roleDisplay);
                }
                else
                {
                    // 角色取自身的发型和装饰穿戴，其他则取表配置的
                    ColoringUtil.ColoringAllBody(_roleDisplay, fashionId, fashionCfg.dressID[0], usingFashionData.hair, usingFashionData.ornament);
                }

            }, 650, 488, Vector3.zero, 1f, true, RoleControl.MainRole.RoleBaseData.weaponId);
        }
    }
    #endregion

    #region 功能方法
    private void ClickCloseBtnHandler(GameObject go)
    {
        IsVisible = false;
    }

    private void DisposeUIModel()
    {
        if (_roleDisplay != null)
        {
            _roleDisplay.Dispose();
            _roleDisplay = null;
        }
    }
    #endregion

    #region 父类方法
    protected override void OnHide()
    {
        base.OnHide();

        // The preview is disposed and all three panels are hidden. Resetting the model's default
        // selection means the next ReUpdateRoleImage loads the default fashion.
        DisposeUIModel();

        _fashionListPanel.Hide();
        _coloringClothPanel.Hide();
        _coloringHairAndWearPanel.Hide();
        _model.ResetFashionDefaultSelectInfo();
    }

    public override void Dispose()
    {
        base.Dispose();
    }
    #endregion
}
