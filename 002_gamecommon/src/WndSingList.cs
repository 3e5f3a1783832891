/*
 * Shows the competitors of a singing contest in three tabs and lets the player search for one by
 * the typed text, select one, hear their recording and act on them through four buttons. Selecting
 * a tab asks SingModel for that tab's list and points _dataList at the model's list in
 * competitorDic. OnSingListDataReturn and OnSingFindReturn then redraw the recycled grid, and
 * OnScrollChange fills its rows on demand. The selected competitor is held in _currentInfo and its
 * row in _currentItem, and UpdatePlayerInfo copies that selection into the header texts and the
 * SingPlayView. Model events are registered in OnShow and removed in OnHide, which also resets the
 * tab and the selection so the next OnShow starts again from the first tab.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;

public class WndSingList:WndBase
{
    private Button _closeBtn;
    private GameObject _refreshBtn;
    private Text _refreshTxt;
    private List<GameObject> _btnList;
    private Image _headImg;
    private Text _wordTxt;
    private Text _nameTxt;
    private Text _lvTxt;

    private InputFieldII _input;
    private SingPlayView _singView;

    private GridScroller _gridScroll;
    private GameObject _itemGo;
    private GameObject _gridGo;

    private List<CompetitorInfo> _dataList;
    private SingModel _model;
    private RefreshState _refreshState;

    private List<NormalToggleView> _toggles;

    private NormalToggleView _currentToggle;  

    private SingListItem _currentItem;
    private CompetitorInfo _currentInfo;

    /// <summary>
    /// Setting the same state again does nothing. A real change relabels the refresh button and
    /// updates the placeholder icon through UpdateRefreshState.
    /// </summary>
    private RefreshState refreshState
    {
        get { return _refreshState; }
        set
        {
            if (value == _refreshState)
            {
                return;
            }
            _refreshState = value;
            UpdateRefreshState();
        }
    }

    private void UpdateRefreshState()
    {
        if (_refreshState == RefreshState.refresh)
        {
            _refreshTxt.text = LanguageManager.GetWord(1000303);
        }
        else
        {
            _refreshTxt.text = LanguageManager.GetWord(1000304);
        }
        // The placeholder icon is hidden only in search mode, that is, while the input holds text.
        GetGameObject("InputField/Placeholder/Image").SetActive(_refreshState!=RefreshState.search);
    }

    public override void Init()
    {
        base.Init();
        _disposeOnSceneDispose = true;
        wndType = WndType.NeedBg;
        _model = ModelManager.Get<SingModel>();
    }

    protected override void InitUI()
    {
        base.InitUI();

        _closeBtn = this.GetComponent<Button>("CommonWnd/CommonCloseBtn");
        _closeBtn.onClick.AddListener(() => { IsVisible = false; });

        _headImg = this.GetComponent<Image>("headerIcon");


        _btnList = new List<GameObject>();

        _toggles = new List<NormalToggleView>();
        // Tab i maps to sing type i + 1 through GetSingType, so btn0 to btn2 give types 1 to 3.
        for (int i = 0; i < 3; i++)
        {
            NormalToggleView toggle = new NormalToggleView(OnToggleClick, null);
            toggle.gameObject = GetGameObject("buttons/btn" + i);
            toggle.SetColor(GlobalDefine.Second_NormalColor, GlobalDefine.Second_NormalColor);
            _toggles.Add(toggle);
        }

        List<Action<GameObject>> callbackList = new List<Action<GameObject>>
        {
            OnSendFlowerClick,
            OnShareBtnClick,
            OnReportBtnClick,
            OnLikeBtnClick
        };

        // The order of callbackList decides which handler each button gets: btn0 sends flowers,
        // btn1 shares, btn2 reports and btn3 likes.
        for (int i = 0; i < 4; i++)
        {
            _btnList.Add(GetGameObject("btn" + i));
            UIButton.Get(_btnList[i])._onClick = callbackList[i];
        }
        _refreshBtn = GetGameObject("refreshBtn");
        _refreshTxt = this.GetComponent<Text>("refreshBtn/Text");
        _refreshTxt.text = LanguageManager.GetWord(1000303);
        UIButton.Get(_refreshBtn)._onClick = OnRefreshClick;


        _wordTxt = this.GetComponent<Text>("txts/wordTxt");
        _nameTxt = this.GetComponent<Text>("txts/nameTxt");
        _lvTxt = this.GetComponent<Text>("txts/lvlTxt");

        _singView = new SingPlayView();
        _singView.gameObject = GetGameObject("singView");



        _input = GetGameObject("InputField").AddMissingComponent<InputFieldII>();
        _input.onValueChange.AddListener(OnInputValueChange);
        _input.textComponent = this.GetComponent<Text>("InputField/Text");
        _input.placeholder = this.GetComponent<Text>("InputField/Placeholder");
        // Six characters, the same as the "6" passed to the native editor box below.
        _input.characterLimit = 6;

        _itemGo = GetGameObject("contentItem");
        _gridGo = GetGameObject("contentScroll/grid");


        _itemGo.SetActive(false);

        _headImg.gameObject.SetActive(false);

        InitGridScroller();
        // The grid starts empty, and rows appear only once list data arrives.
        _gridScroll.UpdateItemCount(0, false, false);

        // Clicking the input only stores a callback in the static InputFieldII._callback. When
        // that callback runs, it opens the native editor box at full screen width and one ninth of
        // the screen height, so a 1920-pixel-high screen gives 213.
        UIEventListener.Get(_input.gameObject)._onClick = (GameObject gameObject) =>
        {
            InputFieldII._callback = () =>
            {
                int height = Screen.height / 9;
                int width = Screen.width;
                SDK.ShowEditorBox(_input.text, "6", "0", "0", "30", width.ToString(), height.ToString());
            };
        };
    }

    private void OnToggleClick(NormalToggleView toggle)
    {
        // Clicking the active tab again does nothing. This is why OnHide clears _currentToggle
        // before OnShow reselects tab 0.
        if (toggle == _currentToggle)
        {
            return;
        }
        if (_currentToggle != null)
        {
            _currentToggle.IsOn = false;
        }
        _currentToggle = toggle;
        _currentToggle.IsOn = true;

        int singType = GetSingType();
        // The list object is taken from the model's dictionary and emptied in place, so the grid
        // shows no rows until OnSingListDataReturn reads it again. competitorDic must hold an
        // entry for every type from 1 to 3.
        _model.ReqShowCompetitorListTotalNum(singType);
        _dataList = _model.competitorDic[singType];
        _dataList.Clear();
        _gridScroll.UpdateItemCount(_dataList.Count, false, false);
        ClearCurrentItem();

        // Type 3 has no refresh or search: the button, the input and its background are hidden,
        // and the header label changes.
        _refreshBtn.SetActive(singType != 3);
        _input.gameObject.SetActive(singType != 3);
        GetGameObject("bgs/inputBg").SetActive(singType != 3);
        this.GetComponent<Text>("txts/txt0").text = singType == 3 ? LanguageManager.GetWord(1000302) : LanguageManager.GetWord(1001605);
    }

    private void OnRefreshClick(GameObject go)
    {
        // In refresh mode the cooldown is checked first. With 5 seconds left, the player sees only
        // a tip showing 5 and nothing is requested.
        if (_refreshState == RefreshState.refresh)
        {
            int leftSeconds = OptionCDManager.CheckOptionIsInCd(OptionCDType.SingRefresh);
            if (leftSeconds > 0)
            {
                QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1000306), leftSeconds));
                return;
            }
            ClearCurrentItem();
            _dataList.Clear();
            _gridScroll.UpdateItemCount(_dataList.Count, false, false);
            _model.ReqShowCompetitorListTotalNum(GetSingType());
        }
        else
        {
            // In search mode the typed text is sent as the query, and the result is handled in
            // OnSingFindReturn.
            _model.ReqFindCompetitor(_input.text);
        }
    }

    /// <summary>
    /// Drops the selection, unhighlights its row, clears the play view and blanks the header
    /// through UpdatePlayerInfo.
    /// </summary>
    private void ClearCurrentItem()
    {
        if (_currentInfo != null)
        {
            _currentInfo = null;
        }
        if (_currentItem != null)
        {
            _currentItem.IsSelect = false;
            _currentItem  =null;
        }
        _singView.Clear();
        UpdatePlayerInfo();
    }

    /// <summary>
    /// Returns 1 when no tab is selected. Otherwise it returns the tab's position plus one, so
    /// types run from 1 to 3.
    /// </summary>
    public int GetSingType()
    {
        if (_currentToggle == null)
        {
            return 1;
        }
        int index = _toggles.IndexOf(_currentToggle);
        if (index < 0)
        {
            return 1;
        }
        return index + 1;
    }

    private void OnInputValueChange(string value)
    {
        // Any text switches the button to search, and clearing the input switches it back to
        // refresh.
        if (_input.text.Length > 0)
        {
            refreshState = RefreshState.search;
        }
        else
        {
            refreshState = RefreshState.refresh;
        }
    }

    private void OnSendFlowerClick(GameObject go)
    {
        if (_currentInfo == null)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000305));
            return;
        }
        // Sending flowers also needs SingUtil.CheckVoteStartState to pass; if it fails, the method
        // returns without a message.
        if (!SingUtil.CheckVoteStartState())
        {
            return;
        }
        if (_currentInfo != null)
        {
            ViewManager.Get<WndSendFlower>().Show(_currentInfo.competitor_id, SpecialActivityType.Sing);
        }
    }

    private void OnShareBtnClick(GameObject go)
    {
        if (_currentInfo == null)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000305));
            return;
        }
        if (_currentInfo != null)
        {
            // The static flag is set to false before requesting this competitor's details. The NPC
            // window sets it to true when the player opens their own entry.
            WndSingCampaign.isSelf = false;
            _model.MsgShowCompetitorRequest(_currentInfo.competitor_id);
        }
    }

    private void OnReportBtnClick(GameObject go)
    {
        if (_currentInfo == null)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000305));
            return;
        }
        if (_currentInfo != null)
        {
            ViewManager.Get<WndReport>().Show(_currentInfo.competitor_id, _currentInfo.competitor_name, ReportType.Sing, _currentInfo.web_voice_uid);
        }
    }

    private void OnLikeBtnClick(GameObject go)
    {
        if (_currentInfo == null)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000305));
            return;
        }

        // The vote state is checked only while activity 35 is open. When it is closed, the vote
        // request is sent without that check.
        if (GameActivityManager.IsOpen(35) && !SingUtil.CheckVoteStartState())
        {
            return;
        }
        _model.MsgVoteRequest(_currentInfo.competitor_id);
    }

    private void InitGridScroller()
    {
        _gridScroll = GetGameObject("contentScroll").AddMissingComponent<GridScroller>();
        _gridScroll.MoveType = UIPageViewScrollType.Vertical;
        _gridScroll._itemPrefab = _itemGo;
        _gridScroll._grid = _gridGo.GetComponent<RectTransform>();
        _gridScroll.Init(OnScrollChange);
    }

    /// <summary>
    /// The grid reuses row objects, so each Transform gets one SingListItem. The item is created
    /// the first time the Transform is seen and reused for whatever index the row shows next.
    /// </summary>
    private Dictionary<Transform, SingListItem> _showItemDic = new Dictionary<Transform, SingListItem>();

    private void OnScrollChange(Transform trans, int index)
    {
        if (!_showItemDic.ContainsKey(trans))
        {
            SingListItem item = new SingListItem();
            item.gameObject = trans.gameObject;
            _showItemDic.Add(trans, item);
        }
        SingListItem nowItem = _showItemDic[trans];
        nowItem.gameObject = trans.gameObject;
        // A recycled row is unhighlighted first. It is highlighted again only if its record is the
        // selected one, compared by reference.
        nowItem.IsSelect = false;
        if (_dataList.Count <= index)
        {
            Log.LogError("_dataList.count   "+_dataList.Count +"     "+index );
        }
        nowItem.SetInfo(_dataList[index], index, PlayClickCall, GetSingType());
        nowItem.callback = OnItemClick;

        if (nowItem.Info == _currentInfo)
        {
            // _currentItem is filled here only when it is empty. So when OnSingListDataReturn
            // auto-selects the first entry, the row that draws it becomes the selected row.
            if (_currentItem == null)
            {
                _currentItem = nowItem;
            }
            nowItem.IsSelect = true;
        }
    }

    private void PlayClickCall(CompetitorInfo info)
    {
        if (info == null)
        {
            return;
        }
        _singView.Play();
    }

    /// <summary>
    /// Handed to SingPlayView in UpdatePlayerInfo. It returns false once the window is hidden or
    /// the view is missing; otherwise it advances the play timer and returns true.
    /// </summary>
    private bool playChecker()
    {
        if (!IsVisible || _singView == null)
        {
            return false;
        }
        _singView.PlayTimer();
        return true;
    }

    private void OnItemClick(SingListItem item)
    {
        // Clicking the competitor that is already selected is ignored. Otherwise the highlight
        // moves to the new row and the play view is cleared before the header is refilled.
        if (item.Info == _currentInfo)
            return;
        if (_currentItem != null)
        {
            _currentItem.IsSelect = false;
        }
        _currentItem = item;
        _currentItem.IsSelect = true;
        _currentInfo = item.Info;
        _singView.Clear();
        UpdatePlayerInfo();
    }

    private void UpdatePlayerInfo()
    {
        // With no selection, the header is blanked and the play view gets an empty uid and 0.
        if (_currentInfo == null)
        {
            _headImg.gameObject.SetActive(false);
            _nameTxt.text = string.Empty;
            _lvTxt.text = string.Empty;
            _wordTxt.text = string.Empty;
            _singView.SetInfo(string.Empty, 0, playChecker);
        }
        else
        {
            _headImg.gameObject.SetActive(true);
            _lvTxt.text = "Lv." + _currentInfo.competitor_level;
            HeaderUtil.SetHeadIcon(_headImg, _currentInfo.competitor_model_id, ImageShape.Square);
            _wordTxt.text = _currentInfo.voice_intro;
            _nameTxt.text = _currentInfo.competitor_name;

            // Uses the first entry of voice_details, so a selected competitor must have at least
            // one.
            _singView.SetInfo(_currentInfo.web_voice_uid, _currentInfo.voice_details[0], playChecker);
        }
    }

    protected override void OnShow()
    {
        base.OnShow();
        EventManager.Regist(EventEnum.OnSingFindReturn, OnSingFindReturn);
        EventManager.Regist(EventEnum.OnSingListDataReturn, OnSingListDataReturn);
        EventManager.Regist(EventEnum.OnSingVoteNumChange, OnSingVoteChange);
        // The third tab is usable only while activity 35 is closed, and the four action buttons
        // are shown only while it is open.
        _toggles[2].isActive = !GameActivityManager.IsOpen(35);
        for (int i = 0; i < _btnList.Count; i++)
        {
            _btnList[i].SetActive(GameActivityManager.IsOpen(35));
        }
        UpdatePlayerInfo();
        // Selecting the first tab here sends the first list request.
        OnToggleClick(_toggles[0]);
    }

    private void OnSingFindReturn(object obj)
    {
        if (_model.findCompetitorInfo == null)
        {
            return;
        }
        // A result that arrives after the input was cleared is dropped.
        if (_refreshState == RefreshState.refresh)
        {
            return;
        }
        // The single result goes into a new list, so _dataList no longer refers to the model's
        // list until a tab click or OnSingListDataReturn assigns it again.
        _dataList = new List<CompetitorInfo>();
        _dataList.Add(_model.findCompetitorInfo);
        _gridScroll.UpdateItemCount(_dataList.Count, false, false);
    }

    private void OnSingListDataReturn(object obj)
    {
        if (_currentItem != null)
        {
            _currentItem.IsSelect = false;
        }
        // Always reads the current tab's list from the model again, which replaces any search
        // result list.
        _dataList = _model.competitorDic[GetSingType()];

        // If nothing is selected, the first competitor becomes the selection, and its row is
        // highlighted when OnScrollChange draws it.
        if (_currentInfo == null && _dataList.Count > 0)
        {
            _currentInfo = _dataList[0];
            UpdatePlayerInfo();
        }
        _gridScroll.UpdateItemCount(_dataList.Count, true, false);
    }

    private void OnSingVoteChange(object obj)
    {
        // Redraws the visible rows after a vote change event.
        _gridScroll.RefreshCurrent();
    }

    protected override void OnHide()
    {
        base.OnHide();
        EventManager.UnRegist(EventEnum.OnSingFindReturn, OnSingFindReturn);
        EventManager.UnRegist(EventEnum.OnSingListDataReturn, OnSingListDataReturn);
        EventManager.UnRegist(EventEnum.OnSingVoteNumChange, OnSingVoteChange);
        if (_singView != null)
        {
            _singView.Clear();
        }
        if (_currentToggle != null)
        {
            _currentToggle.IsOn = false;
            _currentToggle = null;
        }
        if (_currentItem != null)
        {
            _currentItem.IsSelect = false;
            _currentItem = null;
        }
        _input.text = string.Empty;
        _gridScroll.Clear();
        // The selection is cleared so that OnShow's UpdatePlayerInfo starts with a blank header.
        _currentInfo = null;
    }
}
