/*
 * Shows image-wall competitors eight per page in fixed item slots. The input field switches one
 * button between refresh, which re-requests the list from BeautyModel, and search, which shows
 * only the found competitor. Model events are subscribed in OnVisible and removed in OnInvisible.
 */
using System.Collections.Generic;
using game_common.net_msg;
using UnityEngine;
using UnityEngine.UI;

public class WangKaPanel : BaseSubView {
    /// <summary>
    /// Must match the number of itemTemplate slots built in InitView; UpdatePageData indexes
    /// _imgItemList by it.
    /// </summary>
    private const int PAGE_SIZE = 8;
    private List<BeautyImageItem> _imgItemList = new List<BeautyImageItem>();

    private InputFieldII _input;
    private Text _pageText;
    private GameObject _refreshBtnGo;
    private Image _leftBtn;
    private Image _rightBtn;
    private Text _refreshTxt;
    private GameObject _searchGo;

    private BeautyModel _model;
    private List<BeautyCompetitorInfo> _dataList;

    private int _totalPage;
    private int _page;
    private RefreshState _refreshState;

    private RefreshState refreshState {
        get {
            return _refreshState;
        }
        set {
            if (value == _refreshState) return;
            _refreshState = value;
            UpdateRefreshState();
        }
    }

    private void UpdateRefreshState() {
        if (_refreshState == RefreshState.refresh) {
            _refreshTxt.text = LanguageManager.GetWord(1000303);
        } else {
            _refreshTxt.text = LanguageManager.GetWord(1000304);
        }
        _searchGo.SetActive(!(_refreshState == RefreshState.search));
    }

    /// <summary>
    /// Values are clamped to 0.._totalPage-1 after the equality check; e.g. with 3 pages, moving
    /// right from index 2 sets 3, which clamps back to 2 and redraws.
    /// </summary>
    private int page {
        get {
            return _page;
        }
        set {
            if (value == _page) return;
            _page = value;
            if (_page <= 0) _page = 0;
            if (_page >= _totalPage) _page = _totalPage - 1;
            UpdatePageData();
        }
    }

    private void UpdatePageData() {
        // The label is 1-based: index 0 of 3 pages shows 1/3.
        _pageText.text = string.Format("{0}/{1}", _page + 1, _totalPage);
        _leftBtn.gameObject.SetActive((_page > 0));
        _rightBtn.gameObject.SetActive((_page < _totalPage - 1));
        HideAllItems();
        for (int i = 0; i < PAGE_SIZE; i++) {
            // Slot i shows entry i + page*8, e.g. slot 3 on page 1 shows entry 11; slots past the
            // end stay hidden.
            int index = i + page * PAGE_SIZE;
            if (index < _dataList.Count) {
                // A slot already holding the same info object is only shown again, so its content
                // is not reloaded.
                if (_dataList[index] == _imgItemList[i].info) {
                    _imgItemList[i].isActive = true;
                } else {
                    _imgItemList[i].Clear();
                    _imgItemList[i].isActive = true;
                    _imgItemList[i].SetInfo(_dataList[index]);
                }
            }
        }
    }

    private void HideAllItems() {
        for (int i = 0; i < PAGE_SIZE; i++) {
            _imgItemList[i].isActive = false;
        }
    }

    /// <summary>
    /// Writes the field, not the property, so no redraw happens.
    /// </summary>
    public void Hide() {
        _page = 0;
        for (int i = 0; i < _imgItemList.Count; i++) {
            _imgItemList[i].Clear();
        }
    }

    protected override void InitView() {
        base.InitView();
        _model = ModelManager.Get<BeautyModel>();

        _input = UGUITools.AddMissingComponent<InputFieldII>(GetGameObject("InputField"));
        _input.onValueChange.AddListener(OnInputValueChange);
        _input.textComponent = GetComponent<Text>("InputField/Text");
        _input.placeholder = GetComponent<Text>("InputField/Placeholder");
        _input.characterLimit = 6;

        _refreshBtnGo = GetGameObject("refreshBtn");
        UIButton.Get(_refreshBtnGo)._onClick = SearchBtnClickHandler;
        _refreshTxt = GetComponent<Text>("refreshBtn/Text");
        _searchGo = GetGameObject("InputField/Placeholder/Image");
        _leftBtn = GetComponent<Image>("leftBtn");
        _rightBtn = GetComponent<Image>("rightBtn");
        _pageText = GetComponent<Text>("pageText");

        for (int i = 0; i < PAGE_SIZE; i++) {
            GameObject item = GetGameObject("grid/itemTemplate" + i);
            BeautyImageItem imgItem = new BeautyImageItem();
            imgItem.gameObject = item;
            _imgItemList.Add(imgItem);
        }

        UIButton.Get(_leftBtn.gameObject)._onClick = OnLeftBtnClickHandler;
        UIButton.Get(_rightBtn.gameObject)._onClick = OnRightBtnClickHandler;
        // A click stores a callback in InputFieldII._callback that opens the SDK editor box with
        // the current text at full width and a ninth of screen height.
        UIEventListener.Get(_input.gameObject)._onClick = (gameObject) => {
            InputFieldII._callback = () => {
                int _height = Screen.height / 9;
                int _width = Screen.width;
                SDK.ShowEditorBox(_input.text, "6", "0", "0", "30", _width.ToString(), _height.ToString());
            };
        };
    }

    private void OnLeftBtnClickHandler(GameObject go) {
        page -= 1;
    }

    private void OnRightBtnClickHandler(GameObject go) {
        page += 1;
    }

    private void SearchBtnClickHandler(GameObject go) {
        if (_refreshState == RefreshState.refresh) {
            // When CheckOptionIsInCd returns a positive time, tip 1000306 shows it and nothing is
            // sent.
            int time = OptionCDManager.CheckOptionIsInCd(OptionCDType.SingRefresh, 0u);
            if (time > 0) {
                QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1000306), time));
                return;
            }
            _model.MsgBeautyShowCompetitorListTotalNumRequest(BeautyModel.ImageWall);
            // Reset through the field, so slots change only when list events arrive.
            this._page = 0;
        } else {
            // If _dataList still refers to the model's image-wall list, this also empties that
            // list, so the next OnVisible requests it again.
            _dataList.Clear();
            _page = 0;
            _totalPage = 1;
            UpdatePageData();
            _model.MsgBeautyFindCompetitorRequest(_input.text);
        }
    }

    private void OnInputValueChange(string value) {
        if (_input.text.Length > 0) {
            refreshState = RefreshState.search;
        } else {
            refreshState = RefreshState.refresh;
        }
    }

    protected override void OnInvisible() {
        base.OnInvisible();
        EventManager.UnRegist(EventEnum.OnBeautyListDataReturn, OnDataListReturn);
        EventManager.UnRegist(EventEnum.OnBeautyImageWallTotalNumReturn, OnNumReturn);
        EventManager.UnRegist(EventEnum.OnBeautyFindReturn, OnFindReturn);
    }

    protected override void OnVisible() {
        base.OnVisible();
        EventManager.Regist(EventEnum.OnBeautyListDataReturn, OnDataListReturn);
        EventManager.Regist(EventEnum.OnBeautyImageWallTotalNumReturn, OnNumReturn);
        EventManager.Regist(EventEnum.OnBeautyFindReturn, OnFindReturn);
        // Re-requested only when the model holds no image-wall entries.
        if (_model.competitorDic[BeautyModel.ImageWall].Count == 0) {
            _model.MsgBeautyShowCompetitorListTotalNumRequest(BeautyModel.ImageWall);
        }
        // Both handlers run at once so cached data shows before any reply.
        OnNumReturn(null);
        OnDataListReturn(null);
    }

    private void OnFindReturn(object obj) {
        // A reply arriving after the input was emptied is ignored.
        if (_input.text != string.Empty) {
            // A fresh list, so the model's list is untouched; no result gives one empty page.
            _dataList = new List<BeautyCompetitorInfo>();
            if (_model.findCompetitorInfo != null) {
                _dataList.Add(_model.findCompetitorInfo);
            }
            _totalPage = 1;
            _page = 0;
            UpdatePageData();
        }
    }

    private void OnNumReturn(object obj) {
        // E.g. 17 competitors give ceil(17/8)=3 pages; 0 gives 0, raised to 1.
        _totalPage = Mathf.CeilToInt(_model.ImageWallTotoalCount / (float)PAGE_SIZE);
        if (_totalPage <= 0) _totalPage = 1;
        _pageText.text = string.Format("{0}/{1}", _page + 1, _totalPage);
    }

    private void OnDataListReturn(object obj) {
        // Holds the model's list itself, so later appends show on the next redraw.
        _dataList = _model.competitorDic[BeautyModel.ImageWall];
        UpdatePageData();
    }
}
