/*
 * Builds and runs the rune screen: sixteen socket cells and six set-bonus icons on the left, and
 * on the right a hint panel plus five sub-panels. Each Show method makes one of these visible and
 * hides the rest. The constructor wires buttons, cells, sub-panels and the two top toggles once.
 * Clicking a cell selects it and, depending on its hole state, shows an unlock hint, opens the
 * rune bag window or opens the upgrade view. InsertRune and UpgradeRuneLv send requests for the
 * selected hole. Each Show call records the previous panel type, which TOGGLE_XIANQIAN uses to
 * restore the view.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class RunePanel
{
    /// <summary>
    /// This is the number of toggles under right/TopToggleList. TOGGLE_XIANQIAN and TOGGLE_FENJIE
    /// are their positions in _topToggleList.
    /// </summary>
    private const int TOP_TOGGLE_LENGTH = 2;
    private const int TOGGLE_XIANQIAN = 0;
    private const int TOGGLE_FENJIE = 1;
    private GameObject _gameObject;
    private GameObject _leftGo;
    private GameObject _rightGo;
    private GameObject _freeGetRedDot;
    private List<RuneHoleItemCell> _holeItemCellList = new List<RuneHoleItemCell>();
    private RuneHoleItemCell _curSelectHoleItemCell;

    private GameObject _tipPanel;
    private RuneAllAttriPanel _runeAllAttriPanel;
    private AllRunesBagPanel _allRunsBagPanel;
    private RuneBagPanel _runeBagPanel;
    private RuneUpgradeAndChangePanel _runeUpgradeAndChangePanel;
    private RuneResolvePanel _runeResolvePanel;
    private List<RunePassiveSkillIcon> _runePassiveSkillIconList = new List<RunePassiveSkillIcon>();

    /// <summary>
    /// The type of the right-side view currently shown. _LastRunePanelType holds the one before the
    /// latest Show call; going from tip to upgrade, for example, leaves it as TipPanel.
    /// </summary>
    private RunePanelType _curRunePanelType;
    private RunePanelType _LastRunePanelType;
    private RuneModel _runeModel;
    private ShanHaiZhiModel _shanhaizhiModel;

    private List<NormalToggleView> _topToggleList;
    private NormalToggleView _currentToggle;
    public RunePanel(GameObject gameObject) {
        _gameObject = gameObject;
        _runeModel = ModelManager.Get<RuneModel>();
        _shanhaizhiModel = ModelManager.Get<ShanHaiZhiModel>();
        InitView();
    }

    private void InitView() {
        _holeItemCellList.Clear();

        _leftGo = GetGameObject("left");
        _rightGo = GetGameObject("right");

        GameObject btnGetGo = GetGameObject("left/btnget");
        UIButton.Get(btnGetGo)._onClick = RuneGetBtnClickHandler;

        GameObject btnComposeGo = GetGameObject("left/btncompose");
        UIButton.Get(btnComposeGo)._onClick = RuneComposeBtnClickHandler;

         // Unlike the other buttons, this uses a standard UI Button listener, which opens the
         // catalogue window.
         var btnCatalogue = Util.GetComponent<UnityEngine.UI.Button>(_gameObject, "left/btnCatalogue");
        btnCatalogue.onClick.AddListener(
            () =>
            {
                UIManager.Instance.ShowWnd<WndRuneCatalogue>();
            }
        );


        _freeGetRedDot = GetGameObject("left/btnget/tip");
        Util.SetActiveExt(_freeGetRedDot, false);
        
        GameObject btnUnloadGo = GetGameObject("left/btnunload");
        UIButton.Get(btnUnloadGo)._onClick = OneKeyUnloadBtnClickHandler;
        
        // Cells are item1 to item16, so list slot i-1 holds hole i, and UpdateItemCellView relies
        // on that mapping.
        for (int i = 1; i <= 16; i++) {
            GameObject itemGo = GetGameObject("left/runeList/item" + i );
            RuneHoleItemCell holeItemCell = new RuneHoleItemCell(itemGo);
            holeItemCell.holeCellClickCallback = HoleItemCellClickHandler;
            _holeItemCellList.Add(holeItemCell);
        }

        _tipPanel = GetGameObject("right/tipPanel");
        // The tip panel starts visible with a matching type, and each sub-panel is hidden right
        // after it is built.
        _tipPanel.SetActive(true);
        _curRunePanelType = RunePanelType.TipPanel;

        GameObject runeAllAttriGo = GetGameObject("right/tabAllAttrPanel");
        // Each sub-panel receives this panel as its owner.
        _runeAllAttriPanel = new RuneAllAttriPanel(runeAllAttriGo, this);
        _runeAllAttriPanel.Hide();

        GameObject allRunesBagGo = GetGameObject("right/allRunesBagPanel");
        _allRunsBagPanel = new AllRunesBagPanel(allRunesBagGo, this);
        _allRunsBagPanel.Hide();

        GameObject runeBagGo = GetGameObject("right/tabBagPanel");
        _runeBagPanel = new RuneBagPanel(runeBagGo, this);
        _runeBagPanel.Hide();

        GameObject runeUpgradeAndChangeGo = GetGameObject("right/upgradeAndChangePanel");
        _runeUpgradeAndChangePanel = new RuneUpgradeAndChangePanel(runeUpgradeAndChangeGo, this);
        _runeUpgradeAndChangePanel.Hide();

        GameObject runeResolveGo = GetGameObject("right/resolvePanel");
        _runeResolvePanel = new RuneResolvePanel(runeResolveGo, this);
        _runeResolvePanel.Hide();

        _runePassiveSkillIconList.Clear();
        for (int i = 1; i <= 6; i++) {
            GameObject runePassiveSkillGo = GetGameObject("left/skillList/grid/skillCell" + i);
            RunePassiveSkillIcon runePassiveSkillIcon = new RunePassiveSkillIcon(runePassiveSkillGo);
            // Set-bonus configs are fetched by ids 1 to 6 to match skillCell1 to skillCell6.
            // Assigning info makes each icon work out its unlocked state.
            ConfigRunesuit configRuneSuit = ConfigManager.GetConfig<ConfigRunesuit>(i);
            runePassiveSkillIcon.info = configRuneSuit;
            _runePassiveSkillIconList.Add(runePassiveSkillIcon);
        }


        _topToggleList = new List<NormalToggleView>();
        for (int i = 0; i != TOP_TOGGLE_LENGTH; ++i)
        {
            string name = "TopToggleList/Toggle" + i;
            GameObject toggleObj = UGUITools.Find(this._rightGo, name);
            NormalToggleView view = new NormalToggleView(ToggleChangedHandler, toggleObj);
            view.SetColor(GlobalDefine.COLOR_BROWN, GlobalDefine.COLOR_BROWN);
            _topToggleList.Add(view);

            // Toggle0 starts on and becomes _currentToggle.
            if (i == TOGGLE_XIANQIAN)
            {
                _currentToggle = view;
                _currentToggle.IsOn = true;
            }
        }
        InitEvent();
    }

    private void InitEvent() {

        EventManager.Regist(EventEnum.OnRuneHoleItemInfoUpdate, OnRuneHoleDataUpdate);

    }

    private void RemoveEvent() {
        EventManager.UnRegist(EventEnum.OnRuneHoleItemInfoUpdate, OnRuneHoleDataUpdate);
    }
    /// <summary>
    /// This runs only while the panel is active and a cell is selected. If the selected hole no
    /// longer holds a rune and the upgrade view is open, the panel falls back to the tip panel. If
    /// it still holds one, the upgrade view is shown again with the rune's current data.
    /// </summary>
    private void OnRuneHoleDataUpdate(object obj) 
    {
        if (!_gameObject.activeSelf || _curSelectHoleItemCell == null)
        {
            return;
        }
        if (_curSelectHoleItemCell.info.runeHoleState != RuneHoleState.Insert)
        {
            if (_curRunePanelType == RunePanelType.RuneUpgradeAndChangePanel) ShowTipPanel();
            return;
        }
        ShowRuneUpgradeAndChangeView();
    }

    private void ToggleChangedHandler(NormalToggleView obj)
    {
        // A click on the toggle that is already current is ignored. Otherwise the old toggle is
        // switched off and the new one's list position picks the view.
        if (_currentToggle == obj) return;
        if (_currentToggle != null) _currentToggle.IsOn = false;
        _currentToggle = obj;
        _currentToggle.IsOn = true;
        UpdateViewByToggleIndex(_topToggleList.IndexOf(obj));
}
    /// <summary>
    /// 左边的背包的每一个item的选中框都消失
    /// </summary>
    private void backLeftToOriginView() {
        for (int i = 0; i < _holeItemCellList.Count; i++) {
            RuneHoleItemCell cell = _holeItemCellList[i];
            cell.ImgSelect.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Going back to the inlay tab reopens the upgrade or all-attribute view if that showed before;
    /// otherwise it shows the hint panel.
    /// </summary>
    private void UpdateViewByToggleIndex(int index)
    {
        switch (index)
        {
            case TOGGLE_XIANQIAN:
                // Last is the view shown before the resolve view: upgrade, then TOGGLE_FENJIE,
                // then TOGGLE_XIANQIAN brings the upgrade view back.
                if (_LastRunePanelType == RunePanelType.RuneUpgradeAndChangePanel) ShowRuneUpgradeAndChangeView();
                else if (_LastRunePanelType == RunePanelType.RuneAllAttriPanel) ShowRuneAllAttrPanel();
                else ShowTipPanel();
                break;
            case TOGGLE_FENJIE:
                ShowRuneResloveView();
                break;
        }
    }

    #region wing panel
    private void RuneGetBtnClickHandler(GameObject go) {
        ShowTipPanel();
        // This hides the selection frames only; _curSelectHoleItemCell still points at the last
        // selected cell.
        backLeftToOriginView();
        UIManager.Instance.ShowWnd<WndWingStoneBuy>();
    }

    private void RuneComposeBtnClickHandler(GameObject go)
    {
        ConfigConstconfig configConst = ConfigManager.GetConfig<ConfigConstconfig>(4055);
        int curLevel = RoleControl.SelfData._level;
        // Constant config 4055's value, truncated to int, is the opening level. With a value of 60
        // and a role level of 59, the message is shown and the bag is not opened.
        int openLevel = (int)(configConst.ConstValue);
        if (curLevel < openLevel)
        {
            QuickTips.ShowMsg("等级不足"+openLevel+"级开启");
            return;
        }
        ViewManager.Get<WndBag>().Open(3,1);
    }
    #endregion

    #region rune panel

    private void OneKeyUnloadBtnClickHandler(GameObject go) {
        _runeModel.MsgRequestAllUnloadRune();
    }

    private void HoleItemCellClickHandler(RuneHoleItemCell itemCell) {
        // Clicking a locked hole leaves the current selection unchanged; any other state moves the
        // frame to the clicked cell first.
        if (itemCell.info.runeHoleState != RuneHoleState.Lock) {
            if (_curSelectHoleItemCell != null) {
                _curSelectHoleItemCell.Select(false);
            }
            _curSelectHoleItemCell = itemCell;
            _curSelectHoleItemCell.Select(true);
        }
        if (itemCell.info.runeHoleState == RuneHoleState.Lock)
        {
            ConfigRuneholeconfig cfg = ConfigManager.GetConfig<ConfigRuneholeconfig>(itemCell.info.runeHoleData.hole_index);
            if (cfg != null)
            {
                // The tip shows the requirement and the shortfall: OpenCondition 5000 with
                // AllFightValue 3200 gives 1800. The shortfall goes negative if the value already
                // exceeds the requirement.
                int needYuanli = cfg.OpenCondition - _shanhaizhiModel.AllFightValue;
                QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1001917), cfg.OpenCondition, needYuanli) );
            }
        }
        else if (itemCell.info.runeHoleState == RuneHoleState.Unlock) {
            ShowTipPanel();
            // The rune bag window is opened with this panel passed in.
            UIManager.Instance.GetWndIntance<WndRuneBag>().Show(this);
        }
        else if (itemCell.info.runeHoleState == RuneHoleState.Insert) {
            ShowRuneUpgradeAndChangeView();
        }
    }
    /// <summary>
    /// 背包呈现之前先把toggle都选中到强化上 并把分解的item隐藏掉
    /// </summary>
    void switchToggleToXIANQIAN()
    {
        // _currentToggle is set directly, so a later click on TOGGLE_XIANQIAN hits the same-toggle
        // check in ToggleChangedHandler and is ignored.
        _currentToggle = _topToggleList[TOGGLE_XIANQIAN];
        _currentToggle.IsOn = true;
        _topToggleList[TOGGLE_FENJIE].IsOn = false;
    }

    public void ShowTipPanel() {
        switchToggleToXIANQIAN();
        _tipPanel.SetActive(true);
        _runeAllAttriPanel.Hide();
        _allRunsBagPanel.Hide();
        _runeBagPanel.Hide();
        _runeUpgradeAndChangePanel.Hide();
        _runeResolvePanel.Hide();
        // The old type is saved before _curRunePanelType is overwritten; in the reverse order both
        // fields would hold TipPanel.
        _LastRunePanelType =  _curRunePanelType;
        _curRunePanelType = RunePanelType.TipPanel;
    }

    public void ShowRuneAllAttrPanel() {
        switchToggleToXIANQIAN();
        backLeftToOriginView();
        _tipPanel.SetActive(false);
        _runeAllAttriPanel.Show();
        _allRunsBagPanel.Hide();
        _runeBagPanel.Hide();
        _runeUpgradeAndChangePanel.Hide();
        _runeResolvePanel.Hide();
        _LastRunePanelType =  _curRunePanelType;
        _curRunePanelType  = RunePanelType.RuneAllAttriPanel;
    }

    public void ShowAllRunesBagView() {
        switchToggleToXIANQIAN();
        _tipPanel.SetActive(false);
        _runeAllAttriPanel.Hide();
        _runeUpgradeAndChangePanel.Hide();
        _runeBagPanel.Hide();
        _runeResolvePanel.Hide();
        _allRunsBagPanel.Show();
        _LastRunePanelType =  _curRunePanelType;
        _curRunePanelType = RunePanelType.AllRunesBagPanel;
    }

    public void ShowRuneBagView() {
        switchToggleToXIANQIAN();
        _tipPanel.SetActive(false);
        _runeAllAttriPanel.Hide();
        _runeUpgradeAndChangePanel.Hide();
        _allRunsBagPanel.Hide();
        _runeResolvePanel.Hide();
        _runeBagPanel.Show();
        _LastRunePanelType = _curRunePanelType;
        _curRunePanelType = RunePanelType.RuneBagPanel;
    }

    public void ShowRuneResloveView() {
        // This leaves the toggles alone; switchToggleToXIANQIAN would switch TOGGLE_FENJIE back
        // off.
        _tipPanel.SetActive(false);
        _runeAllAttriPanel.Hide();
        _runeUpgradeAndChangePanel.Hide();
        _allRunsBagPanel.Hide();
        _runeBagPanel.Hide();
        _runeResolvePanel.Show();
        _LastRunePanelType = _curRunePanelType;
        _curRunePanelType = RunePanelType.RuneResolvePanel;
    }

    public void ShowRuneUpgradeAndChangeView() {
        switchToggleToXIANQIAN();
        _tipPanel.SetActive(false);
        // This needs a selected cell whose hole holds a rune, because the indexer throws if the
        // uid is not in getRuneItemInfoDic.
        RuneItemInfo runeItemInfo = _runeModel.getRuneItemInfoDic[_curSelectHoleItemCell.info.runeHoleData.uid];
        _runeUpgradeAndChangePanel.Show(runeItemInfo);
        _runeAllAttriPanel.Hide();
        _allRunsBagPanel.Hide();
        _runeBagPanel.Hide();
        _runeResolvePanel.Hide();
        _LastRunePanelType = _curRunePanelType;
        _curRunePanelType = RunePanelType.RuneUpgradeAndChangePanel;
    }

    public void InsertRune(RuneItemInfo runeItemInfo) 
    {
        if (_curSelectHoleItemCell != null) {
            // Sends the selected hole's index with the chosen rune's uid, then hides the bag
            // window if it is open. Without a selection nothing happens.
            _runeModel.MsgRequestUseRune(_curSelectHoleItemCell.info.runeHoleData.hole_index, runeItemInfo.uid);
            WndRuneBag wnd = UIManager.Instance.GetWndIntance<WndRuneBag>();
            if (wnd.IsVisible)
                wnd.IsVisible = false;
        }
    }

    public void UpgradeRuneLv() {
        if (_curSelectHoleItemCell != null) {
            // The strengthen request is keyed by the uid stored on the selected hole.
            _runeModel.MsgRequestRuneStrength(_curSelectHoleItemCell.info.runeHoleData.uid);
        }
    }

    private void UpdateRuneFreeRedDot(object obj)
    {
        // Show calls this with null so that the dot is set immediately, not only on the next
        // event.
        bool canFreeGet = ModelManager.Get<WingModel>().IsCanFreeGetWingStone();
        Util.SetActiveExt(_freeGetRedDot, canFreeGet);
    }

    public void Show() {
        // Registered here and removed in Hide, so the dot only listens while the panel is shown.
        EventManager.Regist(EventEnum.WingStoneBuyDataUpdate, UpdateRuneFreeRedDot);
        EventManager.Regist(EventEnum.bagUpdate, UpdateRuneFreeRedDot);
        if (_gameObject != null) {
            _gameObject.SetActive(true);
            ShowTipPanel();
            backLeftToOriginView();
        }
        // Pushes every model hole into its cell, even when _gameObject is null.
        UpdateItemCellView();
        UpdateRuneFreeRedDot(null);
    }

    public void Hide() {
        if (_gameObject != null) {
            _gameObject.SetActive(false);
        }
        EventManager.UnRegist(EventEnum.WingStoneBuyDataUpdate, UpdateRuneFreeRedDot);
        EventManager.UnRegist(EventEnum.bagUpdate, UpdateRuneFreeRedDot);
    }

    private void UpdateItemCellView() {
        Dictionary<int, RuneHoleItemInfo> dic = _runeModel.runeHoleItemInfoDic;
        var enumerator = dic.GetEnumerator();
        while (enumerator.MoveNext()) {
            int holdeIndex = enumerator.Current.Key;
            RuneHoleItemInfo itemInfo = enumerator.Current.Value;
            // Keys are 1-based hole indices, so key 3 goes to slot 2. The check skips keys above
            // the cell count and only bounds the top.
            if (_holeItemCellList.Count >= holdeIndex) {
                _holeItemCellList[holdeIndex - 1].info = itemInfo;
            }
        }
    }
    #endregion

    public RunePanelType curRunePanelType {
        get { return _curRunePanelType; }
    }

    public RuneHoleItemCell curSelectHoleItemCell {
        get { return _curSelectHoleItemCell; }
    }

    /// <summary>
    /// Disposes the set bonus icons, removes this panel's hole listener and the break-down list's
    /// listeners. The socket cells keep their event registrations.
    /// </summary>
    public void ClearOnChangeRole() 
    {
        // Resets the current type without changing visibility or _LastRunePanelType.
        _curRunePanelType = RunePanelType.TipPanel;
        if (_runePassiveSkillIconList != null) 
        {
            for (int i = 0; i < _runePassiveSkillIconList.Count; i++) 
            {
                RunePassiveSkillIcon icon = _runePassiveSkillIconList[i];
                icon.Dispose();
                icon = null;
            }
            // The list stays empty afterwards, because InitView, which builds the icons, runs only
            // from the constructor.
            _runePassiveSkillIconList.Clear();
        }
        _runeResolvePanel.ClearOnChangeRole();
        RemoveEvent();
    }

    private T GetComponent<T>(string path) where T : Component {
        return UGUITools.GetComponent<T>(_gameObject, path);
    }
    private GameObject GetGameObject(string path) {
        return UGUITools.Find(_gameObject, path);
    }
}
