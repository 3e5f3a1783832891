/*
 * A tabbed window with four sub-panels, indexed by their position in _subList: wing 0, magic
 * weapon 1, artifact 2 and matrix 3. SetParam stores the tab and sub-tab indices. OnShow then
 * opens that tab through HandleClickTab, or shows a level tip and hides the window.
 * HandleTabChange is the single place that switches the active sub-panel, title sprite and tab
 * colours. Each tab's red dot is refreshed once on show and afterwards by events that are
 * registered only while the window is visible.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC;
using BRIBETEC.Base.Utils;

// 形象界面
public class WndShape : WndBase
{
    // 部件列表
    private List<BaseSubView> _subList = new List<BaseSubView>();
    // 标题
    private Image _titleImg;
    /// <summary>
    /// Holds title sprite names by tab index. Its Count (4) also sets how many Toggle0..Toggle3
    /// buttons InitUI wires up, so it must stay aligned with _subList.
    /// </summary>
    private List<string> _titleUrlList;
    // 关闭按钮
    private Button _closeBtn;
    // 分页按钮组
    private List<BRIBETEC.UI.ButtonHelper> _tabBtns = new List<BRIBETEC.UI.ButtonHelper>();
    // 分页按钮红点
    private Dictionary<int, GameObject> _tabRedDotDic = new Dictionary<int, GameObject>();
    // 分页索引
    private int _tabIndex;
    // 子分页索引
    private int _subTabIndex;
    /// <summary>
    /// Parallel to the tab index and recoloured by HandleTabChange.
    /// </summary>
    private List<Text> _toggleTexts;
    private List<Outline> _toggleOutlines;
    private WingControl _wingControl;
    private MagicWeaponControl _magicWeaponControl;
    private WingModel _wingModel;
    private MagicWeaponModel _magicWeaponModel;
    /// <summary>
    /// Used only by UpdateMatrixRedDot.
    /// </summary>
    MatrixModel _matrixModel;

    public override void Init()
    {
        base.Init();
        _disposeOnSceneDispose = false;
        wndType = WndType.NeedBg;

        // Declares the bundle from which HandleTabChange loads the title sprites.
        DependentList.Add("ui/arttitle");
    }

    protected override void InitUI()
    {
        _closeBtn = _go.GetComponent<Button>("closeBtn");
        _closeBtn.onClick.AddListener(() =>
        {
            IsVisible = false;
        });

        // The order of the Add calls defines the tab indices. HandleTabChange casts _subList[i] by
        // index, so reordering these calls would break those casts.
        GameObject paneWing = _go.Find("wingPanel");
        ShapeWingPanel wing = new ShapeWingPanel(paneWing);
        _subList.Add(wing);

        GameObject paneFabao = _go.Find("magicPanel");
        ShapeMagicWeaponPanel magicWeapon = new ShapeMagicWeaponPanel(paneFabao);
        _subList.Add(magicWeapon);

        GameObject paneArtifact = _go.Find("artifactPanel");
        ShapeArtifactPanel artifact = new ShapeArtifactPanel(paneArtifact);
        _subList.Add(artifact);

        GameObject matrixPanel = _go.Find("matrixPanel");
        ShapeMatrixPanel shapeMatrixPanel = new ShapeMatrixPanel(matrixPanel);
        _subList.Add(shapeMatrixPanel);

        _titleImg = this.GetComponent<Image>("CommonWnd/TitleImg");
        _titleUrlList = new List<string>() { "yuyi", "fabao", "shenbing", "zhendao" };

        _toggleTexts = new List<Text>();
        _toggleOutlines = new List<Outline>();
        for (int i = 0; i < _titleUrlList.Count; i++)
        {
            var tabBtn = new BRIBETEC.UI.ButtonHelper(GetGameObject("toggles/Toggle" + i));
            _tabBtns.Add(tabBtn);
            _uiTab.AddTab(tabBtn);
            // The loop variable is copied so that each click closure keeps its own tab index.
            int index = i;
            tabBtn.SetClickEvent(() =>
            {
                // Clicking the tab that is already current does nothing.
                if (_tabIndex != index)
                {
                   HandleClickTab(index);
                }
            });

            GameObject tip = GetGameObject("toggles/Toggle" + i + "/tip");
            Util.SetActiveExt(tip, false);
            // Keyed by tab index. The four red-dot updaters write to keys 0-3.
            _tabRedDotDic.Add(i, tip);

            Text text = _go.GetComponent<Text>("toggles/Toggle" + i + "/Text");
            text.color = GlobalDefine.Normal_Color;
            _toggleTexts.Add(text);

            Outline Outline = _go.GetComponent<Outline>("toggles/Toggle" + i + "/Text");
            Outline.effectColor = GlobalDefine.Normal_Border_Color;
            _toggleOutlines.Add(Outline);
        }

        _wingControl = ControlManager.Get<WingControl>();
        _magicWeaponControl = ControlManager.Get<MagicWeaponControl>();
        _wingModel = ModelManager.Get<WingModel>();
        _magicWeaponModel = ModelManager.Get<MagicWeaponModel>();
        _matrixModel = ModelManager.Get<MatrixModel>();
    }
    /// <summary>
    /// Tab 0 and any unknown index give 0, so they are always open. Tabs 1-3 read ConstValue from
    /// const configs 1402, 140011 and 7101, truncated to int.
    /// </summary>
    private int GetTabLevelLimit(int index)
    {
        int levelLimit = 0;
        if (index == 0)
        {

        }
        else if (index == 1)
        {
            ConfigConstconfig config = ConfigManager.GetConfig<ConfigConstconfig>(1402);
            levelLimit = (int)config.ConstValue;
        }
        else if (index == 2)
        {
            ConfigConstconfig config = ConfigManager.GetConfig<ConfigConstconfig>(140011);
            levelLimit = (int)config.ConstValue;
        }
        else if (index == 3)
        {
            ConfigConstconfig config = ConfigManager.GetConfig<ConfigConstconfig>(7101);
            levelLimit = (int)config.ConstValue;
        }

        return levelLimit;
    }

    /// <summary>
    /// A tab is open when its limit is less than or equal to the role's level. For example, limit
    /// 30 at level 30 counts as open.
    /// </summary>
    private bool IsOpen(int index)
    {
        bool isOpen = false;
        int levelLimit = GetTabLevelLimit(index);
        if (levelLimit <= RoleControl.SelfData._level)
        {
            isOpen = true;
        }
        return isOpen;
    }

    /// <summary>
    /// The Lua hook is consulted first. A result of 1 stops everything, a result of 2 runs the
    /// "HandleTabChangeed" hook after the normal handling, and any other value just continues. The
    /// level check then either switches the tab or shows the limit tip.
    /// </summary>
    private void HandleClickTab(int index)
    {
        int isFuncOpen = _uiTab.CheckLuaFunc("HandleTabChange", index.ToString());
        if (isFuncOpen == 1)
        {
            return;
        }
        int levelLimit = GetTabLevelLimit(index);
        if (levelLimit <= RoleControl.SelfData._level)
        {
            HandleTabChange(index);
        }
        else
        {
            QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1000263),levelLimit));
        }    
        if (isFuncOpen == 2)
        {
            isFuncOpen = _uiTab.CheckLuaFunc("HandleTabChangeed", index.ToString());
        }
    }
    // 选择标签页
    private void HandleTabChange(int index)
    {
        // A negative index returns before any state changes.
        if (index < 0)
        {
            return;
        }

        _tabIndex = index;


        _tabBtns.Selected(_tabIndex);
        for (int i = 0; i < _toggleTexts.Count; i++)
        {
            if(i == _tabIndex)
            {
                _toggleTexts[i].color = GlobalDefine.Selected_Color;
                _toggleOutlines[i].effectColor = GlobalDefine.Selected_Border_Color;
            }
            else
            {
                _toggleTexts[i].color = GlobalDefine.Normal_Color;
                _toggleOutlines[i].effectColor = GlobalDefine.Normal_Border_Color;
            }
        }

        Sprite sprite = ResourceManager.GetAsset("ui/arttitle", _titleUrlList[index]) as Sprite;
        _titleImg.sprite = sprite;

        // Only the sub-panel at _tabIndex is activated and all others are deactivated. Wing, magic
        // weapon and matrix receive the stored sub-tab index as DefaultTab before activation. The
        // artifact panel at index 2 receives none.
        for (int i = 0; i < _subList.Count; ++i)
        {
            // 子部件初始化
            if (i == _tabIndex)
            {
                if (_tabIndex == 0)
                {
                    (_subList[i] as ShapeWingPanel).DefaultTab = _subTabIndex;
                }
                else if (_tabIndex == 1)
                {
                    (_subList[i] as ShapeMagicWeaponPanel).DefaultTab = _subTabIndex;
                }
                else if (_tabIndex == 3)
                {
                    (_subList[i] as ShapeMatrixPanel).DefaultTab = _subTabIndex;
                }
                _subList[i].isActive = true;
            }
            // 子部件关闭
            else
            {
                _subList[i].isActive = false;
            }
        }
    }

    /// <summary>
    /// bagUpdate drives all four red dots. RemoveListener must mirror this list exactly, because
    /// registration happens on every show.
    /// </summary>
    private void AddListener()
    {
        EventManager.Regist(EventEnum.bagUpdate, UpdateWingRedDot);
        EventManager.Regist(EventEnum.OnWingDetailUpdate, UpdateWingRedDot);
        EventManager.Regist(EventEnum.OnWingItemUseCntUpdate, UpdateWingRedDot);
        EventManager.Regist(EventEnum.OnChangeMyLevel, UpdateWingRedDot);
        EventManager.Regist(EventEnum.bagUpdate, UpdateMagicWeaponRedDot);
        EventManager.Regist(EventEnum.OnMagicWeaponInfoUpdate, UpdateMagicWeaponRedDot);
        EventManager.Regist(EventEnum.OnMagicWeaponItemUseUpdate, UpdateMagicWeaponRedDot);
        EventManager.Regist(EventEnum.OnChangeMyLevel, UpdateMagicWeaponRedDot);
        EventManager.Regist(EventEnum.OnReceiveArtifactInfo, UpdateArtifactRedDot);
        EventManager.Regist(EventEnum.OnReceiveArtifactUpProp, UpdateArtifactRedDot);
        EventManager.Regist(EventEnum.bagUpdate, UpdateArtifactRedDot);
        EventManager.Regist(EventEnum.OnMatrixDetailUpdate, UpdateMatrixRedDot);
        EventManager.Regist(EventEnum.bagUpdate, UpdateMatrixRedDot);
        EventManager.Regist(EventEnum.MoneyUpdate, UpdateMatrixRedDot);
    }

    private void RemoveListener()
    {
        EventManager.UnRegist(EventEnum.bagUpdate, UpdateWingRedDot);
        EventManager.UnRegist(EventEnum.OnWingDetailUpdate, UpdateWingRedDot);
        EventManager.UnRegist(EventEnum.OnWingItemUseCntUpdate, UpdateWingRedDot);
        EventManager.UnRegist(EventEnum.OnChangeMyLevel, UpdateWingRedDot);
        EventManager.UnRegist(EventEnum.bagUpdate, UpdateMagicWeaponRedDot);
        EventManager.UnRegist(EventEnum.OnMagicWeaponInfoUpdate, UpdateMagicWeaponRedDot);
        EventManager.UnRegist(EventEnum.OnMagicWeaponItemUseUpdate, UpdateMagicWeaponRedDot);
        EventManager.UnRegist(EventEnum.OnChangeMyLevel, UpdateMagicWeaponRedDot);
        EventManager.UnRegist(EventEnum.OnReceiveArtifactInfo, UpdateArtifactRedDot);
        EventManager.UnRegist(EventEnum.OnReceiveArtifactUpProp, UpdateArtifactRedDot);
        EventManager.UnRegist(EventEnum.bagUpdate, UpdateArtifactRedDot);
        EventManager.UnRegist(EventEnum.OnMatrixDetailUpdate, UpdateMatrixRedDot);
        EventManager.UnRegist(EventEnum.bagUpdate, UpdateMatrixRedDot);
        EventManager.UnRegist(EventEnum.MoneyUpdate, UpdateMatrixRedDot);
    }

    /// <summary>
    /// Both indices are reset to 0, then taken from the parameters, which must be boxed ints. For
    /// example, (3, 1) opens the matrix tab on sub-tab 1, and no parameters opens tab 0 on sub-tab
    /// 0.
    /// </summary>
    protected override void SetParam(params object[] paramlist)
    {
        base.SetParam(paramlist);
        _tabIndex = 0;
        _subTabIndex = 0;
        if (paramlist.Length >= 1)
        {
            _tabIndex = (int)paramlist[0];
        }
        if (paramlist.Length >= 2)
        {
            _subTabIndex = (int)paramlist[1];
        }
    }

    protected override void OnShow()
    {
        // OnHide leaves -1, so a reopen with no new SetParam call starts at tab 0.
        if (_tabIndex == -1)
        {
            _tabIndex = 0;
        }

        AddListener();

        // When the role's level is too low, the window shows the tip, hides itself and returns
        // before the info request and the red-dot refresh. This path calls HandleClickTab
        // directly, which skips the same-tab check in the click handler.
        if (IsOpen(_tabIndex))
        {
            HandleClickTab(_tabIndex);
        }
        else
        {
            int levelLimit = GetTabLevelLimit(_tabIndex);
            QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1000263),levelLimit));
            IsVisible = false;
            return;
        }

        // Magic weapon info is requested on every successful show.
        _magicWeaponControl.RequestMagicWeaponInfo();

        // All four dots are computed once here, because the events only report later changes.
        UpdateWingRedDot();
        UpdateMagicWeaponRedDot();
        UpdateArtifactRedDot();
        UpdateMatrixRedDot();
    }

    /// <summary>
    /// Every sub-panel is deactivated, and -1 is stored to mark that no tab is chosen.
    /// </summary>
    protected override void OnHide()
    {
        RemoveListener();
        base.OnHide();
        for (int i = 0; i < _subList.Count; ++i)
        {
            _subList[i].isActive = false;
        }
        _tabIndex = -1;
    }

    /// <summary>
    /// obj defaults to null so the method works both as an event handler and as a plain call. The
    /// dot shows when any of the three checks is true.
    /// </summary>
    private void UpdateWingRedDot(object obj = null)
    {
        bool bCanUpgrade = _wingModel.IsCanUpgrade(1);
        bool bCanHuaLing = _wingModel.IsCanHuaLing();
        bool bCanHuaXing = _wingModel.IsCanHuaXing();
        bool isTabCanUpgrade = bCanUpgrade || bCanHuaLing || bCanHuaXing;

        Util.SetActiveExt(_tabRedDotDic[0], isTabCanUpgrade);
    }

    private void UpdateMagicWeaponRedDot(object obj = null)
    {
        bool bCanUpgrade = _magicWeaponModel.IsCanUpgrade(1);
        bool bCanHuaLing = _magicWeaponModel.IsCanHuaLing();
        bool bCanHuaXing = _magicWeaponModel.IsCanHuaXing();
        bool isTabCanUpgrade = bCanUpgrade || bCanHuaLing || bCanHuaXing;

        Util.SetActiveExt(_tabRedDotDic[1], isTabCanUpgrade);
    }

    private void UpdateArtifactRedDot(object obj = null)
    {
        // Unlike the other models, this one is fetched on each call rather than cached in InitUI.
        ArtifactModel artifactModel = ModelManager.Get<ArtifactModel>();
        bool bCanUpgrade = artifactModel.IsCanUpgrade();
        bool bCanUpsection = artifactModel.IsCanUpsection();
        bool bCanTrans = artifactModel.IsCanTrans();
        bool isTabCanUpgrade = bCanUpgrade || bCanUpsection || bCanTrans;

        Util.SetActiveExt(_tabRedDotDic[2], isTabCanUpgrade);
    }

    private void UpdateMatrixRedDot(object obj = null)
    {
        bool bCanUpgrade = _matrixModel.IsCanUpgrade();
        bool bCanHuaLing = _matrixModel.IsCanHuaLing();
        bool bCanHuaXing = _matrixModel.IsCanHuaXing();
        bool isTabCanUpgrade = bCanUpgrade || bCanHuaLing || bCanHuaXing;

        Util.SetActiveExt(_tabRedDotDic[3], isTabCanUpgrade);
    }

    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
    }

    /// <summary>
    /// Each sub-panel gets OnDispose, then every list and the dictionary are cleared. The tab
    /// buttons are disposed one by one before their list is emptied.
    /// </summary>
    public override void Dispose()
    {
        base.Dispose();
        for (int i = 0; i < _subList.Count; ++i)
        {
            _subList[i].OnDispose();
        }
        _subList.Clear();
        _tabRedDotDic.Clear();

        _toggleTexts.Clear();
        _toggleOutlines.Clear();
        for (int i = 0; i < _tabBtns.Count; ++i)
        {
            _tabBtns[i].Dispose();
        }
        _tabBtns.Clear();
    }
}
