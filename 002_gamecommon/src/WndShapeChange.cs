/*
 * Shows a four-tab window in which each tab turns on one of four sub panels (wing, magic weapon,
 * artifact, matrix) and each tab is gated by a player level. Tab i, _subList[i], _toggleTexts[i]
 * and red-dot key i all refer to the same feature, so their order must stay in step. SetParam
 * picks the starting tab. OnShow registers red-dot listeners, then either opens that tab or shows
 * the level message and closes. HandleTabChange recolours the toggle labels and sets exactly one
 * sub panel active. OnHide unregisters the listeners, deactivates every panel and marks the tab as
 * -1.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.UI;
using BRIBETEC.Base.Utils;

public class WndShapeChange : WndBase
{
    private Button _closeBtn;
    
    /// <summary>
    /// Set to -1 by OnHide and reset to 0, or to the passed value, by SetParam.
    /// </summary>
    private int _tabIndex;
    
    private int _subTabIndex;
    
    /// <summary>
    /// Filled in InitUI in the order wing, magic, artifact, matrix; index i is shown for tab i.
    /// </summary>
    private List<BaseSubView> _subList = new List<BaseSubView>();
    
    private List<ButtonHelper> _tabBtns = new List<ButtonHelper>();
    /// <summary>
    /// Red-dot object for each tab, keyed 0 to 3 in the same order as _subList.
    /// </summary>
    private Dictionary<int, GameObject> _tabRedDotDic = new Dictionary<int, GameObject>();
    private List<Text> _toggleTexts;
    private List<Outline> _toggleOutlines;

    private WingModel _wingModel;
    private MagicWeaponModel _magicWeaponModel;
    private ArtifactModel _artifactModel;
    private MatrixModel _matrixModel;
    
    public override void Init()
    {
        base.Init();
        _disposeOnSceneDispose = false;
        wndType = WndType.NeedBg;
    }
    
    protected override void InitUI()
    {
        _closeBtn = UGUITools.GetComponent<Button>(_go, "closeBtn");
        _closeBtn.onClick.AddListener(() =>
        {
            IsVisible = false;
        });

        // 翻界内容
        GameObject wingPanel = UGUITools.Find(_go, "wingPanel");
        // The order in which panels are added decides which tab shows them.
        ShapeWingChangePanel wingSubPanel = new ShapeWingChangePanel(wingPanel);
        _subList.Add(wingSubPanel);
        
        GameObject magicPanel = UGUITools.Find(_go, "magicPanel");
        ShapeMagicWeaponChangePanel magicSubPanel = new ShapeMagicWeaponChangePanel(magicPanel);
        _subList.Add(magicSubPanel);
        
        GameObject artifactPanel = UGUITools.Find(_go, "artifactPanel");
        ShapeArtifactChangePanel artifactSubPanel = new ShapeArtifactChangePanel(artifactPanel);
        _subList.Add(artifactSubPanel);
        
        GameObject matrixPanel = UGUITools.Find(_go, "matrixPanel");
        ShapeMatrixChangePanel matrixSubPanel = new ShapeMatrixChangePanel(matrixPanel);
        _subList.Add(matrixSubPanel);
        
        // Tab
        _toggleTexts = new List<Text>();
        _toggleOutlines = new List<Outline>();
        // Builds Toggle0 to Toggle3; the count must match the four sub panels.
        for (int i = 0; i < 4; i++)
        {
            ButtonHelper buttonHelper = new ButtonHelper(GetGameObject("toggles/Toggle" + i));
            _tabBtns.Add(buttonHelper);
            // A for-loop variable is a single variable shared by all iterations, so each click
            // lambda needs its own copy of the index.
            int index = i;
            buttonHelper.SetClickEvent(() =>
            {                
                // Clicking the tab that is already shown does nothing.
                if(_tabIndex != index)
                    HandleClickTab(index);
                
            });

            GameObject tagRedDot = GetGameObject("toggles/Toggle" + i + "/tip");
            Util.SetActiveExt(tagRedDot, false);
            _tabRedDotDic.Add(i, tagRedDot);
            
            Text toggleText = UGUITools.GetComponent<Text>(_go, "toggles/Toggle" + i + "/Text");
            toggleText.color = GlobalDefine.Normal_Color;
            _toggleTexts.Add(toggleText);

            Outline toggleOutline = UGUITools.GetComponent<Outline>(_go, "toggles/Toggle" + i + "/Text");
            toggleOutline.effectColor = GlobalDefine.Normal_Border_Color;
            _toggleOutlines.Add(toggleOutline);
        }

        _wingModel = ModelManager.Get<WingModel>();
        _magicWeaponModel = ModelManager.Get<MagicWeaponModel>();
        _artifactModel = ModelManager.Get<ArtifactModel>();
        _matrixModel = ModelManager.Get<MatrixModel>();
    }
    
    /// <summary>
    /// Tab 0 has no limit (0). Tabs 1 to 3 read ConstValue from a config constant entry and cast it
    /// to int, and any other index also returns 0.
    /// </summary>
    private int GetTabLevelLimit(int index)
    {
        int levelLimit = 0;
        if (index == 0)
        {
        }
        else if (index == 1)
        {
            ConfigConstconfig wingConstCfg = ConfigManager.GetConfig<ConfigConstconfig>(1402);
            levelLimit = (int)wingConstCfg.ConstValue;
        }
        else if (index == 2)
        {
            ConfigConstconfig magicConstCfg = ConfigManager.GetConfig<ConfigConstconfig>(140011);
            levelLimit = (int)magicConstCfg.ConstValue;
        }
        else if (index == 3)
        {
            ConfigConstconfig marcixConstCfg = ConfigManager.GetConfig<ConfigConstconfig>(7101);
            levelLimit = (int)marcixConstCfg.ConstValue;
        }
        
        return levelLimit;
    }

    /// <summary>
    /// A tab is open when its limit is at or below the player's level, so a limit of 0 is always
    /// open.
    /// </summary>
    private bool IsOpen(int index)
    {
        bool isOpen = false;
        
        int levelLimit = GetTabLevelLimit(index);
        if (levelLimit <= RoleControl.SelfData._level)
            isOpen = true;
        
        return isOpen;
    }
    
    /// <summary>
    /// If the level is too low, shows the formatted message with the limit and leaves the current
    /// tab unchanged.
    /// </summary>
    private void HandleClickTab(int index)
    {
        int levelLimit = GetTabLevelLimit(index);
        if (levelLimit <= RoleControl.SelfData._level)
        {
            HandleTabChange(index);
            return;
        }

        QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1000263), levelLimit));
    }
    
    private void HandleTabChange(int index)
    {
        // Negative indices are ignored, so the -1 marker set by OnHide never selects a tab.
        if (index < 0)
            return;

        _tabIndex = index;
        _tabBtns.Selected(_tabIndex);

        for (int i = 0; i < _toggleTexts.Count; i++)
        {
            if (i == _tabIndex)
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

        // Leaves exactly one sub panel active, the one at _tabIndex.
        for (int i = 0; i < _subList.Count; ++i)
        {
            if (i == _tabIndex)
                _subList[i].isActive = true;
            else
                _subList[i].isActive = false;
        }
        
    }
    
    /// <summary>
    /// The obj argument is ignored so that these methods can serve as event handlers and also be
    /// called directly from OnShow.
    /// </summary>
    private void UpdateWingRedDot(object obj = null)
    {
        bool isShow = _wingModel.IsCanHuaXing();
        Util.SetActiveExt(_tabRedDotDic[0], isShow);
    }
    private void UpdateMagicWeaponRedDot(object obj = null)
    {
        bool isShow = _magicWeaponModel.IsCanHuaXing();
        Util.SetActiveExt(_tabRedDotDic[1], isShow);
    }
    private void UpdateArtifactRedDot(object obj = null)
    {
        bool isShow = _artifactModel.IsCanTrans();
        Util.SetActiveExt(_tabRedDotDic[2], isShow);
    }

    private void UpdateMatrixRedDot(object obj = null)
    {
        bool isShow = _matrixModel.IsCanHuaXing();
        Util.SetActiveExt(_tabRedDotDic[3], isShow);
    }

    /// <summary>
    /// bagUpdate refreshes all four red dots, while OnChangeMyLevel refreshes only the wing and
    /// magic weapon dots.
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
        
        EventManager.Regist(EventEnum.bagUpdate, UpdateArtifactRedDot);

        EventManager.Regist(EventEnum.OnMatrixDetailUpdate, UpdateMatrixRedDot);
        EventManager.Regist(EventEnum.bagUpdate, UpdateMatrixRedDot);
    }

    /// <summary>
    /// Must mirror AddListener with the same event/method pairs, or handlers stay registered after
    /// hide.
    /// </summary>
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
        
        EventManager.UnRegist(EventEnum.bagUpdate, UpdateArtifactRedDot);
        
        EventManager.UnRegist(EventEnum.OnMatrixDetailUpdate, UpdateMatrixRedDot);
        EventManager.UnRegist(EventEnum.bagUpdate, UpdateMatrixRedDot);
    }
    
    /// <summary>
    /// Each parameter must be a boxed int, since the unboxing cast throws on any other type. With
    /// no parameters the window opens on tab 0.
    /// </summary>
    protected override void SetParam(params object[] paramlist)
    {
        base.SetParam(paramlist);
        _tabIndex = 0;
        _subTabIndex = 0;
        if (paramlist.Length >= 1)
            _tabIndex = (int)paramlist[0];
        if (paramlist.Length >= 2)
            _subTabIndex = (int)paramlist[1];
    }
    
    protected override void OnShow()
    {
        AddListener();
        
        // Maps the -1 hide marker to tab 0.
        if (_tabIndex == -1)
            _tabIndex = 0;
        
        // When the starting tab is locked, the window shows the level message and closes instead
        // of opening.
        if (IsOpen(_tabIndex))
            HandleClickTab(_tabIndex);
        else
        {
            int levelLimit = GetTabLevelLimit(_tabIndex);
            QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1000263), levelLimit));
            IsVisible = false;
            return;
        }

        // The red dots are refreshed only when a tab was actually opened.
        UpdateWingRedDot();
        UpdateMagicWeaponRedDot();
        UpdateArtifactRedDot();
        UpdateMatrixRedDot();
    }
    
    protected override void OnHide()
    {
        RemoveListener();
        base.OnHide();
        // Deactivates every sub panel so that the next show starts with none active until a tab is
        // chosen.
        for (int i = 0; i < _subList.Count; ++i)
        {
            _subList[i].isActive = false;
        }

        _tabIndex = -1;
    }
    
    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
    }
    
    /// <summary>
    /// Disposes the sub panels and tab buttons and empties the lists built in InitUI.
    /// </summary>
    public override void Dispose()
    {
        base.Dispose();
        for (int i = 0; i < _subList.Count; ++i)
        {
            _subList[i].OnDispose();
        }
        _subList.Clear();

        for (int i = 0; i < _tabBtns.Count; ++i)
        {
            _tabBtns[i].Dispose();
        }
        _tabBtns.Clear();
        
        _toggleTexts.Clear();
        _toggleOutlines.Clear();
    }
}
