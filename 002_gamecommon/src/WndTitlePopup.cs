/*
 * Shows a two-tab popup of obtained and not-obtained titles, with a recycling grid listing the
 * tab's titles and a detail pane for the selected one. A toggle click runs SetIndex. It picks the
 * model list for the tab, chooses the selection, resizes the grid, scrolls to the selection and
 * fills the detail pane. The grid calls OnScrollChange to bind each recycled row, highlighting the
 * row whose info is the selection. Per-tab last selections survive tab switches but are cleared on
 * hide, while the tab index is kept. The use and hide buttons send wear and cancel requests to
 * TitleModel, whose update event refreshes the view.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC;

public class WndTitlePopup : WndBase {
	
    private Button _closeBtn;          //关闭按钮
    private GameObject _itemGo;        //称号GameObject
    private GameObject _gridGo;        //称号列表GameObject
    private GameObject _hideBtn;
    private GameObject _useBtn;           //使用称号按钮
    private Text _desTxt;              //称号描述Text
    private Text _timeTxt;             //称号过期时间Text
    private Text _noTitleItemTxt;      //称号列表空提示文本
    private Text _noTitleInfoTxt;      //称号详细信息空提示文本
    private ScrollRect _scroll;          //称号滑动列表

    private List<NormalToggleView> _toggleList = new List<NormalToggleView>();   //已获得与未获得TitleToggle
    /// <summary>
    /// One TitleItem wrapper per recycled row transform, created the first time the grid binds that
    /// transform and reused afterwards.
    /// </summary>
    private Dictionary<Transform, TitleItem> _showItemDic = new Dictionary<Transform, TitleItem>();  //加载出来物体与ihTitleItem字典

    private NormalToggleView _currentToggle; //当前选择TitleToggle
    private TitleItem _currentTitleItem;     //当前选择TitleItem
    private TitleInfo _currentTitleInfo;     //当前选择titleInfo
    private TitleInfo _lastHasNotGotInfo;    //未获得最后一次选择的Info
    private TitleInfo _lastHasGotInfo;       //已获得最后一次选择的Info

    private GridScroller _gridScroll;        //网格滚动组件
    private List<TitleInfo> _dataList;       //列表数据
    private GameObject _notitleGo;           //没有称号物体

    private TitleModel _model;               //称号数据层

    /// <summary>
    /// Also the position in _toggleList, compared against E_ViewIndex values; it is not reset on
    /// hide, so reopening returns to the last tab.
    /// </summary>
    private int _viewIndex;                  //当前页签索引
	
    public override void Init() {
        base.Init();
        this._disposeOnSceneDispose = true;
    }

    protected override void InitUI() {
        base.InitUI();
        _itemGo = this.GetGameObject("titleTypeView/contentItem");
        _itemGo.SetActive(false);
        _gridGo = this.GetGameObject("titleTypeView/scroll/grid");

        _hideBtn = this.GetGameObject("hideBtn");
        UIButton.Get(_hideBtn)._onClick = this.OnHideBtnClickHandler;

        _useBtn = this.GetGameObject("useBtn");
        UIButton.Get(_useBtn)._onClick = this.OnUseBtnClickHandler;

        _desTxt = this.GetComponent<Text>("titleInfoView/scroll/des");
        _desTxt.text = "";
        _timeTxt = this.GetComponent<Text>("titleInfoView/time");
        _timeTxt.text = "";
        _noTitleItemTxt = this.GetComponent<Text>("titleTypeView/noTitleTxt");
        _noTitleItemTxt.text = string.Empty;
        _noTitleInfoTxt = this.GetComponent<Text>("titleInfoView/noTeamIcon/noTitleText");
        _noTitleInfoTxt.text = LanguageManager.GetWord(1002167);
        _scroll = this.GetComponent<ScrollRect>("titleInfoView/scroll");
        // Detail scrolling starts off; UpdateTitleInfoView enables it only when the text overflows
        // the viewport.
        _scroll.enabled = false;
        _notitleGo = this.GetGameObject("titleInfoView/noTeamIcon");

        _closeBtn = this.GetComponent<Button>("CommonPopupWnd2/CommonCloseBtn");
        _closeBtn.onClick.AddListener(() => {
            IsVisible = false;
        });

        // Two toggles come from toggles/btn0 and toggles/btn1; their position in the list becomes
        // _viewIndex, so their order must match E_ViewIndex.
        for (int i = 0; i < 2; i++) {
            NormalToggleView toggle = new NormalToggleView(this.OnToggleClick);
            toggle.gameObject = GetGameObject("toggles/btn" + i);
            toggle.SetColor(GlobalDefine.COLOR_BROWN, GlobalDefine.COLOR_BROWN);
            this._toggleList.Add(toggle);
        }
        this.InitGridScroller();

        _model = ModelManager.Get<TitleModel>();
    }

    private void InitGridScroller() {
        this._gridScroll = UGUITools.AddMissingComponent<GridScroller>(GetGameObject("titleTypeView/scroll"));
        this._gridScroll.MoveType = UIPageViewScrollType.Vertical;
        // The hidden contentItem serves as the row template, and OnScrollChange is the grid
        // scroller's callback for each row transform and index.
        this._gridScroll._itemPrefab = this._itemGo;
        this._gridScroll._grid = this._gridGo.GetComponent<RectTransform>();
        this._gridScroll.Init(OnScrollChange, 0);
    }

    protected override void OnShow() {
        base.OnShow();
        EventManager.Regist(EventEnum.OnTitleInfoUpdate, OnTitleInfoUpdate);
        // Reselects the remembered tab; because OnHide cleared _currentToggle, the same-toggle
        // guard in OnToggleClick does not skip it and the view is rebuilt.
        this.OnToggleClick(_toggleList[_viewIndex]);
    }

    protected override void OnHide() {
        base.OnHide();

        // Per-tab selections are forgotten on hide, so the next show falls back to the worn or
        // first title again.
        _lastHasGotInfo = null;
        _lastHasNotGotInfo = null;
        _currentTitleInfo = null;
        _currentToggle = null;
        EventManager.UnRegist(EventEnum.OnTitleInfoUpdate, OnTitleInfoUpdate);
    }

    public override void Dispose() {
        base.Dispose();
        _currentToggle = null;
        _currentTitleItem = null;
        _toggleList.Clear();
        _showItemDic.Clear();
        _dataList = null;
    }

    private void OnTitleInfoUpdate(object obj) {
        this.UpdateView();
    }

    /// <summary>
    /// 刷新界面，当界面显示或者称号信息有刷新时调用
    /// </summary>
    private void UpdateView() {
        // The old row is unhighlighted before rebinding, since recycled rows may now show other
        // titles; OnScrollChange records the selected row again.
        if (_currentTitleItem != null) {
            _currentTitleItem.IsOn = false;
            _currentTitleItem = null;
        }
        if (_viewIndex == (int)E_ViewIndex.HAS_GOT) {
            _dataList = _model.hasGetTitleList;
        }
        else {
            _dataList = _model.hasNotGetTitleList;
        }
        // The selection is chosen before the grid is resized, so rows bound afterwards can be
        // highlighted against it.
        UpdateCurrentInfo();
        this._gridScroll.UpdateItemCount(_dataList.Count, false);
        UpdateNoTitleState();
        // Scrolling and the detail pane both read the selection chosen above.
        UpdateSelectPos();
        UpdateTitleInfoView();
    }

    /// <summary>
    /// 没有称号时的界面显示
    /// </summary>
    private void UpdateNoTitleState() {
        // An empty tab shows the no-title placeholder and blanks the detail texts.
        if (_dataList.Count == 0) {
            _notitleGo.gameObject.SetActive(true);
            _desTxt.text = "";
            _timeTxt.text = "";
        }
        else {
            _notitleGo.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 滚动到当前选择的titleInfo对应的titleItem处
    /// </summary>
    private void UpdateSelectPos() {
        if (null == this._currentTitleInfo) {
            return;
        }
        int index = _dataList.IndexOf(_currentTitleInfo);
        float cellHeight = _gridGo.GetComponent<GridLayoutGroup>().cellSize.y;
        float spaceHeight = _gridGo.GetComponent<GridLayoutGroup>().spacing.y;
        // Scrolls just far enough for the selected row's bottom to meet the viewport's bottom.
        // With index 3, cell height 80, spacing 10 and a 300 viewport, this gives 3*90+80-300 =
        // 50. Rows that already fit give a negative value, clamped to 0, as does an info missing
        // from the list (IndexOf -1).
        float height = (index) * (cellHeight + spaceHeight) + cellHeight - _scroll.GetComponent<RectTransform>().rect.height;
        if (height < 0) { height = 0; }
        RectTransform rt = _gridGo.GetComponent<RectTransform>();
        UIUtil.SetY(rt, height);
        // Reports a scroll change to the grid scroller after the grid has been moved directly.
        _gridScroll.OnScrollValueChanged(Vector2.zero);
    }

    private void SetIndex(int index) {
        this._viewIndex = index;
        this.UpdateView();
        this.UpdateButton();
    }

    // 更新当前选择的titleInfo
    private void UpdateCurrentInfo() {
        // On the obtained tab, the last clicked title wins, then the worn title, then the first
        // entry.
        if (_viewIndex == (int)E_ViewIndex.HAS_GOT) {  //已获得称号
            if (_dataList.Count == 0) {       //没有获得称号
                _currentTitleInfo = null;
                return;
            }
            if (_lastHasGotInfo != null) {
                _currentTitleInfo = _lastHasGotInfo;
                return;
            }
            _currentTitleInfo = this._model.UsingTitle == null ? _dataList[0] : this._model.UsingTitle;  //选择当前称号或指定第一个
        }
        if (_viewIndex == (int)E_ViewIndex.NOT_GOT) {  //未获得称号
            if (_dataList.Count == 0) {        //没有未获得称号
                _currentTitleInfo = null;
                return;
            }
            _currentTitleInfo = this._lastHasNotGotInfo == null ? _dataList[0] : _lastHasNotGotInfo;  //_lastHasNotGotInfo == null?指定第一个:指定最后选择的
        }
    }

    //更新按钮状态
    private void UpdateButton() {
        // Use and hide act on obtained titles, so both buttons appear only on that tab.
        _useBtn.gameObject.SetActive(_viewIndex == (int)E_ViewIndex.HAS_GOT);
        _hideBtn.gameObject.SetActive(_viewIndex == (int)E_ViewIndex.HAS_GOT);
    }

    //TitleToggle响应事件
    private void OnToggleClick(NormalToggleView toggle) {
        // Clicking the active tab does nothing.
        if (toggle == _currentToggle) {
            return;
        }
        if (_currentToggle != null) {
            _currentToggle.IsOn = false;
        }
        _currentToggle = toggle;
        _currentToggle.IsOn = true;
        // The tab index is the toggle's position in _toggleList.
        SetIndex(this._toggleList.IndexOf(_currentToggle));
    }

    //TitleItem点击响应事件
    private void OnTitleItemClick(NormalToggleView item) {
        TitleInfo titleInfo = (item as TitleItem).info;  //获取TitleItem 对应 的 TitleInfo
        if (_currentTitleInfo == titleInfo) {   //如果选择称号等于当前称号则return
            return;
        }
        _currentTitleInfo = titleInfo;
        if (_viewIndex == (int)E_ViewIndex.HAS_GOT) {  //修改最后选择的TitleInfo
            _lastHasGotInfo = titleInfo;
        }
        else {
            _lastHasNotGotInfo = titleInfo;
        }
        if (_currentTitleItem != null) {
            _currentTitleItem.IsOn = false;
        }
        // The clicked row becomes the highlighted one, after the previous row has been
        // unhighlighted.
        _currentTitleItem = item as TitleItem;
        _currentTitleItem.IsOn = true;
        UpdateTitleInfoView();
    }

    //更新称号信息界面
    private void UpdateTitleInfoView() {
        if (null == _currentTitleInfo) { return; }
        StringBuilder str = new StringBuilder();
        str.Append(_currentTitleInfo.cfg.Des);
        str.Append("\n");
        str.Append(LanguageManager.GetWord(1002168));
        str.Append(_currentTitleInfo.cfg.GetWay);
        // Progress shows only on the not-obtained tab. The format gets process as {0} and
        // GivenCondition[2] as {1}, so fewer than three entries logs an error and leaves it out.
        // For example, process 2 with GivenCondition [a, b, 5] fills the two slots with 2 and 5.
        if (!string.IsNullOrEmpty(_currentTitleInfo.cfg.Progress) && _viewIndex == (int)E_ViewIndex.NOT_GOT) {
            if (_currentTitleInfo.cfg.GivenCondition.Count < 3) {
                Log.LogError("title表 GivenCondition 配置错误 id == " + _currentTitleInfo.cfg.ID);
            }
            else {
                str.Append("\n");
                str.Append(string.Format(_currentTitleInfo.cfg.Progress, _currentTitleInfo.process, _currentTitleInfo.cfg.GivenCondition[2]));
            }
        }
        _desTxt.text = str.ToString();
        // The text is made at least as tall as the viewport, and scrolling is enabled only when it
        // is taller. A preferred height of 420 over a 300 viewport gives 420 with scrolling on,
        // while 200 gives 300 with scrolling off. Setting Y to 0 returns the text to its top.
        UIUtil.SetHeight(_desTxt.rectTransform, Mathf.Max(_desTxt.preferredHeight, this._scroll.GetComponent<RectTransform>().rect.height));
        _scroll.enabled = _desTxt.rectTransform.rect.height > this._scroll.GetComponent<RectTransform>().rect.height;
        UIUtil.SetY(_desTxt.rectTransform, 0);
        _timeTxt.text = _currentTitleInfo.endTime;
    }


    private void OnUseBtnClickHandler(GameObject go) {
        // Wears the selected title; with no selection, nothing happens.
        if (_currentTitleInfo != null) { _model.ReqUseTitle(_currentTitleInfo.titleId); }
    }

    private void OnHideBtnClickHandler(GameObject go) {
        // Hide cancels the worn title regardless of which title is selected; with none worn, a tip
        // is shown.
        if (_model.UsingTitle == null) {
            QuickTips.ShowMsg(LanguageManager.GetWord(1002169));
            return;
        }
        _model.ReqCancelTitle(_model.UsingTitle.titleId);
    }

    //滚动列表回调
    private void OnScrollChange(Transform trans, int index) {
        if (!_showItemDic.ContainsKey(trans)) {
            TitleItem item = new TitleItem(OnTitleItemClick, trans.gameObject);
            item.SetColor(GlobalDefine.Color_DARK_BLUE_1, GlobalDefine.COLOR_BROWN);
            _showItemDic.Add(trans, item);
        }
        // The index comes from the grid, which UpdateView sizes to _dataList.Count.
        TitleInfo data = _dataList[index];
        TitleItem titleItem = _showItemDic[trans];
        titleItem.info = data;
        titleItem.value = data.Name;   //设置item显示 标题名
        // Rows are reset and matched only when there is a selection; the matching row is stored as
        // _currentTitleItem so a later click or UpdateView can unhighlight it.
        if (_currentTitleInfo != null) {
            titleItem.IsOn = false;
            if (_currentTitleInfo == titleItem.info) {
                titleItem.IsOn = true;
                _currentTitleInfo = titleItem.info;
                _currentTitleItem = titleItem;
            }
        }

    }
}
