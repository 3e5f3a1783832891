/*
 * Hosts the ShanHaiZhi window with three tabs: graphic identify, rune and boss graph. Each tab is
 * backed by a panel object created in InitUI over its child GameObject. The tab index, the list
 * position and the Shanhaizhi_PanelType value coincide, so SetParam or Show picks the starting tab
 * and OnShow activates it through TabBtnClickHandler. The rune and boss graph tabs are gated by
 * player level, read from constant configs with built-in fallbacks. Model events registered in
 * Init keep the three tab red points current.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// 山海志
/// </summary>
public class WndShanHaiZhi : WndBase
{
    //图鉴面板
    private GameObject _graphicIdentifyPanelGo;
    //符文面板
    private GameObject _runePanelGo;
    //图鉴详情面板
    private GameObject _graphicIdentifyDetailPanelGo;

    //记录点
    private Image _imgRecordRedPoint;
    //符文红点
    private Image _imgRuneRedPoint;
    //boss图鉴红点
    private Image _imgBossGraphRedPoint;

    // tab按钮
    private List<Toggle> _tabBtnList = new List<Toggle> ();
    /// <summary>
    /// The four tab lists are filled in the same loop, so one index refers to the same tab in each.
    /// </summary>
    private List<Text> _tabBtnTextList = new List<Text> ();
    private List<Outline> _tabBtnOutlineList = new List<Outline> ();
    private List<GameObject> _tabBtnGoList = new List<GameObject> ();

    // 当前的tabBtn
    private Toggle _curToggle;

    private GraphicIdentifyPanel _graphicIdentifyPanel;
    public GraphicIdentifyPanel graphicIdentifyPanel { get { return _graphicIdentifyPanel; } }
    private GraphicIdentifyDetailPanel _graphicIdentifyDetailPanel;
    public GraphicIdentifyDetailPanel graphicIdentifyDetailPanel { get { return _graphicIdentifyDetailPanel; } }
    private RunePanel _runePanel;
    public RunePanel runePanel { get { return _runePanel; } }

    // 银纪开启等级
    private int _yinjiOpenLv = 40;

    //boss图鉴开启等级
    private int _bossGraphOpenLv = 330;
    private BossGraphPanel _bossGraphPanel;
    public BossGraphPanel bossGraphPanel { get { return _bossGraphPanel; } }
    //默认选中的页签
    private int _curIndex;
    //符文数据类
    private RuneModel _runeModel;
    //图鉴数据类
    private WingModel _wingModel;
    //山海志数据类
    private ShanHaiZhiModel _shanHaiZhiModel;

    public override void Init()
    {
        base.Init();
        //是否需要背景图
        wndType = WndType.NeedBg;
        _runeModel = ModelManager.Get<RuneModel>();
        _wingModel = ModelManager.Get<WingModel>();
        _shanHaiZhiModel = ModelManager.Get<ShanHaiZhiModel>();
        // Constant config 4051 overrides the rune tab's level gate when present; otherwise the
        // field default of 40 stays.
        ConfigConstconfig yinjiOpenLvCfg = ConfigManager.GetConfig<ConfigConstconfig>(4051);
        if (yinjiOpenLvCfg != null)
        {
            _yinjiOpenLv = (int) yinjiOpenLvCfg.ConstValue;
        }
        // The boss graph gate works the same way: config 660004 if present, else 330.
        ConfigConstconfig bossGraphOpenLvCfg = ConfigManager.GetConfig<ConfigConstconfig>(660004);
        if (bossGraphOpenLvCfg != null)
        {
            _bossGraphOpenLv = (int)bossGraphOpenLvCfg.ConstValue;
        }
        DependentList.Add("ui/bossiconcircle");
        // Events are registered here, before InitUI assigns the red point images, which is why
        // each red point setter checks its image for null.
        AddEvent();
    }

    protected override void InitUI()
    {
        base.InitUI();
        _imgRuneRedPoint = GetComponent<Image>("CommonTabBtns/btn2/imgRedPoint");
        // Red points start hidden; OnShow sets their real state.
        _imgRuneRedPoint.gameObject.SetActive(false);

        _imgRecordRedPoint = GetComponent<Image>("CommonTabBtns/btn1/imgRedPoint");
        _imgRecordRedPoint.gameObject.SetActive(false);

        _imgBossGraphRedPoint = GetComponent<Image>("CommonTabBtns/btn3/imgRedPoint");
        _imgBossGraphRedPoint.gameObject.SetActive(false);

        UIButton.Get(GetGameObject("CommonWnd/CommonCloseBtn"))._onClick = ClickClose;

        // The path order fixes tab indices 0, 1 and 2 to match Shanhaizhi_PanelType.
        string[] btnTabName = new string[3];
        btnTabName[0] = "CommonTabBtns/btn1";
        btnTabName[1] = "CommonTabBtns/btn2";
        btnTabName[2] = "CommonTabBtns/btn3";

        for (int i = 0; i < btnTabName.Length; i++)
        {
            Toggle tog = GetComponent<Toggle>(btnTabName[i]);
            Text text = GetComponent<Text>(btnTabName[i] + "/Text");
            Outline outline = GetComponent<Outline>(btnTabName[i] + "/Text");
            GameObject btnGo = tog.gameObject;
            UIUtil.SetClickFunc(btnGo, (GameObject go) =>{
                // Maps the clicked button back to its tab index by its position in _tabBtnGoList.
                int index = _tabBtnGoList.IndexOf(go);
                TabBtnClickHandler(index);
            } , null);

            _tabBtnGoList.Add(btnGo);
            _tabBtnList.Add(tog);
            _tabBtnTextList.Add(text);
            _tabBtnOutlineList.Add(outline);
        }
        // _curToggle is set here to the first tab's toggle, and that toggle is switched off at the
        // start of each tab change.
        _curToggle = _tabBtnList[0];

        #region 自定义面板初始化

        _graphicIdentifyPanelGo = GetGameObject("grahicIdentifyPanel");
        _runePanelGo = GetGameObject("runePanel");
        _graphicIdentifyDetailPanelGo = GetGameObject("graphicIdentifyDetailPanel");

        _graphicIdentifyPanel = new GraphicIdentifyPanel(_graphicIdentifyPanelGo, this);
        _graphicIdentifyDetailPanel = new GraphicIdentifyDetailPanel(_graphicIdentifyDetailPanelGo, this);
        _runePanel = new RunePanel(_runePanelGo);
        GameObject goBossGraph = GetGameObject("bossGraphPanel");
        _bossGraphPanel = new BossGraphPanel(goBossGraph);
        // The boss graph panel starts hidden; the other panels are shown or hidden by
        // TabBtnClickHandler.
        _bossGraphPanel.Hide();
        #endregion
    }

    #region 事件

    /// <summary>
    /// Rune, money and wing stone events refresh the rune red point. The record feed event
    /// refreshes the record red point. Boss graph, group, record upgrade and bag events refresh the
    /// boss graph red point.
    /// </summary>
    private void AddEvent()
    {
        EventManager.Regist(EventEnum.OnRuneHoleItemInfoUpdate, RuneInfoUpdate);
        EventManager.Regist(EventEnum.OnRuneItemInfoUpdate, RuneInfoUpdate);
        EventManager.Regist(EventEnum.OnDeleteRuneItem, RuneInfoUpdate);
        EventManager.Regist(EventEnum.MoneyUpdate, OnMoneyUpdate);
        EventManager.Regist(EventEnum.WingStoneBuyDataUpdate, RuneInfoUpdate);
        EventManager.Regist(EventEnum.OnRecordCanFeed, SetRecordRedPointActive);
        EventManager.Regist(EventEnum.onActiveBossGraph, OnActiveBossGraph);
        EventManager.Regist(EventEnum.onActiveBossGraphGroup, OnActiveBossGraphGroup);
        EventManager.Regist(EventEnum.onShanHaiRecordUpgrade, OnShanHaiRecordUpgrade);
        EventManager.Regist(EventEnum.bagUpdate, OnBagUpdateShanHaiZhi);
    }

    private void RemoveEvent()
    {
        EventManager.UnRegist(EventEnum.OnRuneHoleItemInfoUpdate, RuneInfoUpdate);
        EventManager.UnRegist(EventEnum.OnRuneItemInfoUpdate, RuneInfoUpdate);
        EventManager.UnRegist(EventEnum.OnDeleteRuneItem, RuneInfoUpdate);
        EventManager.UnRegist(EventEnum.MoneyUpdate, OnMoneyUpdate);
        EventManager.UnRegist(EventEnum.WingStoneBuyDataUpdate, RuneInfoUpdate);
        EventManager.UnRegist(EventEnum.OnRecordCanFeed, SetRecordRedPointActive);
        EventManager.UnRegist(EventEnum.onActiveBossGraph, OnActiveBossGraph);
        EventManager.UnRegist(EventEnum.onActiveBossGraphGroup, OnActiveBossGraphGroup);
        EventManager.UnRegist(EventEnum.onShanHaiRecordUpgrade, OnShanHaiRecordUpgrade);
        EventManager.UnRegist(EventEnum.bagUpdate, OnBagUpdateShanHaiZhi);
    }

    #endregion

    protected override void SetParam(params object[] paramlist)
    {
        base.SetParam(paramlist);

        _curIndex = 0;
        // Without a parameter the window opens on tab 0; a first parameter must be a boxed int tab
        // index.
        if (paramlist.Length >= 1)
        {
            _curIndex = (int) paramlist[0];
        }
    }

    /// <summary>
    /// 接口
    /// </summary>
    /// <param name="index">0--图鉴   1--符文</param>
    public void Show(int index)
    {
        // Below the level gate, refuses to open the rune tab and shows a tip carrying the required
        // level, leaving _curIndex and visibility unchanged.
        if (index == (int)Shanhaizhi_PanelType.RunePanel && RoleControl.MainRole.RoleBaseData._level < _yinjiOpenLv)
        {
            QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1000263), _yinjiOpenLv));
            return;
        }
        _curIndex = index;
        // If the window is already visible, only _curIndex changes here.
        if (!IsVisible)
        {
            IsVisible = true;
        }
    }

    protected override void OnShow()
    {
        base.OnShow();
        // Refreshes all three red points, since rune and money events arriving while the window
        // was hidden were skipped.
        SetRunePageRedPointActive();
        SetRecordRedPointActive(null);
        SetBossGraphRedPointActive();
        TabBtnClickHandler(_curIndex);
    }

    private void OnMoneyUpdate(object obj)
    {
        if (IsVisible)
        {
            SetRunePageRedPointActive();
        }
    }

    private void RuneInfoUpdate(object obj)
    {
        if (IsVisible)
        {
            SetRunePageRedPointActive();
        }
    }

    #region TabBtn 管理

    private void TabBtnClickHandler(int index)
    {
        // Lua may take over the click. A result of 1 means Lua has handled everything and nothing
        // else runs here. A result of 2 means Lua wants to be called again after the toggle has
        // changed.
        int result = _uiTab.CheckLuaFunc("TabBtnClickHandler", index.ToString());
        if (result == 1)
        {
            return;
        }

        // 关闭 当前 tabBtn
        if (_curToggle != null)
        {
            _curToggle.isOn = false;
        }
        if (index != (int)Shanhaizhi_PanelType.None)
        {
            if (index == (int)Shanhaizhi_PanelType.GraphicIdentifyPanel)
            {
                // Hides the other panels, shows this one and swaps the selected and normal colours
                // between the first two tabs' labels.
                _bossGraphPanel.Hide();
                _runePanel.Hide();
                _graphicIdentifyDetailPanel.Hide();
                _graphicIdentifyPanel.Show();
                _tabBtnTextList[(int)Shanhaizhi_PanelType.GraphicIdentifyPanel].color = GlobalDefine.Selected_Color;
                _tabBtnOutlineList[(int)Shanhaizhi_PanelType.GraphicIdentifyPanel].effectColor = GlobalDefine.Selected_Border_Color;
                _tabBtnTextList[(int)Shanhaizhi_PanelType.RunePanel].color = GlobalDefine.Normal_Color;
                _tabBtnOutlineList[(int)Shanhaizhi_PanelType.RunePanel].effectColor = GlobalDefine.Normal_Border_Color;
            }

            else if (index == (int)Shanhaizhi_PanelType.RunePanel)
            {
                // Below the gate, the toggles are turned back to the graphic tab and the method
                // returns before _curIndex changes.
                if (RoleControl.MainRole.RoleBaseData._level < _yinjiOpenLv)
                {
                    QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1000263), _yinjiOpenLv));
                    _tabBtnList[(int)Shanhaizhi_PanelType.GraphicIdentifyPanel].isOn = true;
                    _tabBtnList[(int)Shanhaizhi_PanelType.RunePanel].isOn = false;
                    return;
                }
                _bossGraphPanel.Hide();
                _graphicIdentifyPanel.Hide();
                _graphicIdentifyDetailPanel.Hide();
                _runePanel.Show();
                _tabBtnTextList[(int)Shanhaizhi_PanelType.RunePanel].color = GlobalDefine.Selected_Color;
                _tabBtnOutlineList[(int)Shanhaizhi_PanelType.RunePanel].effectColor = GlobalDefine.Selected_Border_Color;
                _tabBtnTextList[(int)Shanhaizhi_PanelType.GraphicIdentifyPanel].color = GlobalDefine.Normal_Color;
                _tabBtnOutlineList[(int)Shanhaizhi_PanelType.GraphicIdentifyPanel].effectColor = GlobalDefine.Normal_Border_Color;
            }
            else if (index == (int)Shanhaizhi_PanelType.BossGraphPanel)
            {
                // Below the gate, the current tab's toggle is turned back on; _curIndex still
                // holds the previous tab at this point.
                if (RoleControl.MainRole.RoleBaseData._level < _bossGraphOpenLv)
                {
                    QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1000263), _bossGraphOpenLv));
                    _tabBtnList[_curIndex].isOn = true;
                    _tabBtnList[(int)Shanhaizhi_PanelType.BossGraphPanel].isOn = false;
                    return;
                }
                _bossGraphPanel.Show();
                _graphicIdentifyPanel.Hide();
                _graphicIdentifyDetailPanel.Hide();
                _runePanel.Hide();
            }
        }
        // Recorded only after all gates pass, so a refused tab leaves the previous index in place.
        _curIndex = index;

        // 选中 当前 tabBtn
        _tabBtnList[_curIndex].isOn = true;

        // toggle 发生变化之后 lua 端需要处理一次业务逻辑
        if (result == 2)
        {
            // This second Lua call sees the toggle already switched; its result is not used
            // further.
            result = _uiTab.CheckLuaFunc("TabBtnClickHandler", index.ToString());
        }
    }
    #endregion

    private void SetRunePageRedPointActive()
    {
        // 已经更换角色 且没释放窗口
        if (_imgRuneRedPoint == null) { return; }

        // Example: with the default gate of 40, a level-39 role never sees the rune red point,
        // even if a rune could be upgraded.
        bool yinjiCanOpen = RoleControl.MainRole.RoleBaseData._level >= _yinjiOpenLv;
        bool canActive = _runeModel.HadInsertRuneCanUpgrade() || _runeModel.HasBlankHoleCanInsert() || _wingModel.IsCanFreeGetWingStone();
        _imgRuneRedPoint.gameObject.SetActive(canActive && yinjiCanOpen);
    }

    private void SetRecordRedPointActive(object obj)
    {
        if (_imgRecordRedPoint == null) { return; }
        // The record red point follows the model's CanFeed alone, with no level gate.
        bool isActive = _shanHaiZhiModel.CanFeed();
        _imgRecordRedPoint.gameObject.SetActive(isActive);
    }

    /// <summary>
    /// Each boss-related handler ignores its argument and recomputes the whole boss graph red
    /// point, whether or not the window is visible.
    /// </summary>
    private void OnActiveBossGraph(object obj)
    {
        SetBossGraphRedPointActive();
    }

    private void OnActiveBossGraphGroup(object obj)
    {
        SetBossGraphRedPointActive();
    }

    private void OnShanHaiRecordUpgrade(object obj)
    {
        SetBossGraphRedPointActive();
    }

    private void OnBagUpdateShanHaiZhi(object obj)
    {
        SetBossGraphRedPointActive();
    }

    private void OnBossCountResponse(object obj)
    {
        SetBossGraphRedPointActive();
    }  

    private void SetBossGraphRedPointActive()
    {
        if (_imgBossGraphRedPoint == null) { return; }
        // Shown when any boss graph can be activated, any group can be activated, or a fragment
        // can go up one level.
        bool isActive = _shanHaiZhiModel.CheckBossGraphCanActive() || _shanHaiZhiModel.CheckBossGraphGroupCanActive() || _shanHaiZhiModel.CheckFragmentCanUpgradeOneLv();
        _imgBossGraphRedPoint.gameObject.SetActive(isActive);
    }

    

    private void ClickClose(GameObject go)
    {
        IsVisible = false;
    }

    protected override void OnHide()
    {
        base.OnHide();
        // Hiding the window also hides every panel, so none stays active for the next opening.
        _graphicIdentifyPanel.Hide();
        _graphicIdentifyDetailPanel.Hide();
        _runePanel.Hide();
        _bossGraphPanel.Hide();
    }

    /// <summary>
    /// Resets the window when the role changes. Each panel clears its role state, the tab lists are
    /// emptied, the panel references are dropped, and the window is disposed and hidden.
    /// </summary>
    public override void ClearOnChangeRole()
    {
        // Only a visible window is torn down; a hidden one keeps its panels.
        if (!IsVisible) { return; }

        if (_runePanel != null)
        {
            _runePanel.ClearOnChangeRole();
            _runePanel.Hide();
        }
        if (_graphicIdentifyPanel != null)
        {
            _graphicIdentifyPanel.ClearOnChangeRole();
            _graphicIdentifyPanel.Hide();
        }
        if (_graphicIdentifyDetailPanel != null)
        {
            _graphicIdentifyDetailPanel.ClearOnChangeRole();
            _graphicIdentifyDetailPanel = null;
        }

        if (_bossGraphPanel != null)
        {
            _bossGraphPanel.ClearOnChangeRole();
            _bossGraphPanel = null;
        }

        // Emptying the tab lists also empties what TabBtnClickHandler and the tab click mapping
        // index into.
        if (_tabBtnGoList != null)
        {
            _tabBtnGoList.Clear();
        }

        if (_tabBtnTextList != null)
        {
            _tabBtnTextList.Clear();
        }

        if (_tabBtnList != null)
        {
            _tabBtnList.Clear();
        }

        if (_tabBtnOutlineList != null)
        {
            _tabBtnOutlineList.Clear();
        }

        _runePanel = null;
        _graphicIdentifyPanel = null;
        _graphicIdentifyDetailPanel = null;
        Dispose();
        IsVisible = false;
    }
}

/// <summary>
/// The values double as tab indices and list positions in WndShanHaiZhi; None is -1 and matches no
/// tab.
/// </summary>
public enum Shanhaizhi_PanelType
{
    GraphicIdentifyPanel = 0,
    RunePanel = 1,
    BossGraphPanel =2,
    None = -1,

}
