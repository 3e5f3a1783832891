/*
 * Lists beauty-contest competitors in a recycled vertical grid and shows the selected one's name,
 * level, career, guild, intro, voice and either an uploaded picture or a 3D role model. Setting
 * type picks the BeautyModel list behind the grid (1 uses competitorDic key 1, 2 uses key 3) and
 * requests data when that list is empty; list-data events then re-read it and redraw. Selection
 * lives in _currentInfo and _currentItem and is reapplied as rows recycle. Text in the input turns
 * the refresh button into a search whose reply shows a single entry. Events are registered only
 * while visible, and hiding also drops the list and the selection.
 */
using System;
using System.Collections.Generic;
using game_common.net_msg;
using UnityEngine;
using UnityEngine.UI;

public class AthletePanel : BaseSubView
{
    private Image _photo;
    private Text _nameText;
    private Text _levelText;
    private Text _careerText;
    private Text _clubText;
    private Text _refreshTxt;
    private GameObject _searchGo;
    private GameObject _reportBtnGo;
    private Text _declare;
    private SingPlayView _singView;
    private InputFieldII _input;
    private GameObject _voteBtnGo;
    private GameObject _sendFlowerBtnGo;
    private GameObject _declareBtnGo;
    private GameObject _refreshBtnGo;
    private GridScroller _gridScroll;
    private GameObject _itemGo;
    private GameObject _gridGo;
    private GameObject _roleBgGo;
    private BeautyModel _model;
    private List<BeautyCompetitorInfo> _dataList;
    private GameObject _roleGo;
    private DyeRoleDisplay _uiModel;
    private Text _rankTxt;
    private int _type;
    /// <summary>
    /// Chooses what the refresh button does: refresh reloads list 1, search sends the input text as
    /// a find request. It follows whether the input holds text.
    /// </summary>
    private RefreshState _refreshState;

    public int type
    {
        get { return _type; }
        // Setting type, even to its current value, clears the selection and the input and rebinds
        // the grid.
        set
        {
            _type = value;
            UpdateType();
        }
    }

    private void UpdateType()
    {
        ClearCurrentItem();
        _input.text = string.Empty;
        switch (_type)
        {
            case 1:
                // An empty list triggers a total-count request. The grid is bound to the
                // still-empty list now and is redrawn when OnDataListReturn fires.
                if (_model.competitorDic[1].Count == 0)
                {
                    _model.MsgBeautyShowCompetitorListTotalNumRequest(1);
                }
                // _dataList holds the model's own list object, not a copy, so later changes to it
                // are shared, including the Clear in OnRefreshClickHandler.
                _dataList = _model.competitorDic[1];
                _rankTxt.text = LanguageManager.GetWord(1000301);
                break;
            case 2:
                if (_model.competitorDic[3].Count == 0)
                {
                    _model.MsgBeautyShowCompetitorListTotalNumRequest(3);
                }
                _dataList = _model.competitorDic[3];
                _rankTxt.text = LanguageManager.GetWord(1000302);
                break;
        }
        _gridScroll.UpdateItemCount(_dataList.Count, false, false);
    }


    /// <summary>
    /// Maps each recycled row Transform to its BeautyItem, so each row view gets one wrapper that
    /// is reused for whatever index scrolls into it.
    /// </summary>
    private Dictionary<Transform, BeautyItem> _showItemDic = new Dictionary<Transform, BeautyItem>();
    /// <summary>
    /// _currentItem is the highlighted row, and _currentInfo is the selected competitor's data that
    /// drives the detail area.
    /// </summary>
    private BeautyItem _currentItem;
    private BeautyCompetitorInfo _currentInfo;
    public AthletePanel(GameObject go = null) : base(go)
    {
    }

    private RefreshState refreshState
    {
        get { return _refreshState; }
        set
        {
            if (value == _refreshState) return;

            _refreshState = value;
            UpdateRefreshState();
        }
    }

    private void UpdateRefreshState()
    {
        if (_refreshState == RefreshState.refresh)
            _refreshTxt.text = LanguageManager.GetWord(1000303);
        else
            _refreshTxt.text = LanguageManager.GetWord(1000304);

        // The search icon inside the placeholder is hidden only in search state, that is, while
        // the input holds text.
        _searchGo.SetActive(_refreshState != RefreshState.search);
    }

    protected override void InitView()
    {
        base.InitView();
        _model = ModelManager.Get<BeautyModel>();
        _photo = GetComponent<Image>("photo");
        _photo.gameObject.SetActive(false);
        UIButton.Get(_photo.gameObject)._onClick = OnPhotoClick;

        _nameText = GetComponent<Text>("nameText");
        _levelText = GetComponent<Text>("levelText");
        _careerText = GetComponent<Text>("carrerText");
        _clubText = GetComponent<Text>("clubText");
        _declare = GetComponent<Text>("t5");
        _rankTxt = GetComponent<Text>("t6");
        _refreshTxt = GetComponent<Text>("refreshBtn/Text");

        _reportBtnGo = GetGameObject("reportBtn");
        UIButton.Get(_reportBtnGo)._onClick = OnReportClickHandler;

        _voteBtnGo = GetGameObject("voteBtn");
        UIButton.Get(_voteBtnGo)._onClick = OnVoteBtnClickHandler;

        _sendFlowerBtnGo = GetGameObject("sendFlowerBtn");
        UIButton.Get(_sendFlowerBtnGo)._onClick = OnSendFlowerBtnClickHandler;

        _declareBtnGo = GetGameObject("declareBtn");
        UIButton.Get(_declareBtnGo)._onClick = OnDeclareBtnClickHandler;

        _refreshBtnGo = GetGameObject("refreshBtn");
        UIButton.Get(_refreshBtnGo)._onClick = OnRefreshClickHandler;

        _singView = new SingPlayView();
        _singView.gameObject = GetGameObject("singView");


        _input = UGUITools.AddMissingComponent<InputFieldII>(GetGameObject("InputField"));
        _input.onValueChange.AddListener(OnInputValueChange);
        _input.textComponent = GetComponent<Text>("InputField/Text");
        _input.placeholder = GetComponent<Text>("InputField/Placeholder");
        _input.characterLimit = 6;

        _roleBgGo = GetGameObject("roleBg");
        _roleGo = GetGameObject("roleGo");

        _itemGo = GetGameObject("contentScroll/grid/contentItem");
        _gridGo = GetGameObject("contentScroll/grid");
        _itemGo.SetActive(false);

        _searchGo = GetGameObject("InputField/Placeholder/Image");

        InitGridScroller();
        _gridScroll.UpdateItemCount(0, false, false);
        // Tapping the input installs a static callback that opens the SDK's native edit box with
        // the current text, the full screen width and a ninth of the screen height. On a 1920x1080
        // screen that is 1920 by 120, using integer division.
        UIEventListener.Get(_input.gameObject)._onClick = delegate(GameObject gameObject)
        {
            InputFieldII._callback = delegate()
            {
                var height = Screen.height / 9;
                var width = Screen.width;
                SDK.ShowEditorBox(_input.text, "6", "0", "0", "30", width.ToString(), height.ToString());
            };
        };
    }

    private void InitGridScroller()
    {
        _gridScroll = UGUITools.AddMissingComponent<GridScroller>(GetGameObject("contentScroll"));
        _gridScroll.MoveType = UIPageViewScrollType.Vertical;

        _gridScroll._itemPrefab = _itemGo;
        _gridScroll._grid = _gridGo.GetComponent<RectTransform>();

        // The template row hidden in InitView serves as the prefab. Init registers OnScrollChange,
        // which the scroller calls with a row Transform and the data index it should show.
        _gridScroll.Init(OnScrollChange);
    }

    private void OnScrollChange(Transform trans, int index)
    {
        BeautyItem item;

        if (!_showItemDic.ContainsKey(trans))
        {
            item = new BeautyItem();
            item.gameObject = trans.gameObject;
            _showItemDic.Add(trans, item);
        }

        var itemCtrl = _showItemDic[trans];

        itemCtrl.gameObject = trans.gameObject;
        // The highlight is reset before binding because the recycled row may last have shown the
        // selected competitor.
        itemCtrl.IsSelect = false;
        if (_dataList.Count <= index)
        {
            Log.LogError("_dataList.count   " + _dataList.Count + "     " + index);
        }
        // The type is passed on because numbering differs: type 1 rows show the competitor id,
        // while other types show index + 1.
        itemCtrl.SetInfo(_dataList[index], type, index);
        itemCtrl.callback = ItemClickHandler;

        // The row showing the selected competitor is highlighted again after scrolling or a
        // redraw. _currentItem is taken from that row only when no item is recorded yet.
        if (itemCtrl.info == _currentInfo)
        {
            if (_currentItem == null)
                _currentItem = itemCtrl;

            itemCtrl.IsSelect = true;
        }
    }

    protected override void OnInvisible()
    {
        base.OnInvisible();
        EventManager.UnRegist(EventEnum.OnBeautyListDataReturn, OnDataListReturn);
        EventManager.UnRegist(EventEnum.OnBeautyFindReturn, OnFindReturn);
        EventManager.UnRegist(EventEnum.OnBeautyVoteNunChange, OnVoteNumChange);
        if (_uiModel != null)
        {
            _uiModel.Dispose();
            _uiModel = null;
        }
        // _dataList stays null from here until type is set again or a list or find reply assigns
        // it.
        _dataList = null;
        _pic = null;
        if (_currentItem != null)
        {
            _currentItem.IsSelect = false;
            _currentItem = null;
        }
        // _currentInfo is nulled before UpdatePlayerInfo, so that call takes its empty branch and
        // blanks every field and the voice view.
        _currentInfo = null;
        UpdatePlayerInfo();
        _input.text = string.Empty;
        _gridScroll.Clear();
    }

    protected override void OnVisible()
    {
        base.OnVisible();
        EventManager.Regist(EventEnum.OnBeautyListDataReturn, OnDataListReturn);
        EventManager.Regist(EventEnum.OnBeautyFindReturn, OnFindReturn);
        EventManager.Regist(EventEnum.OnBeautyVoteNunChange, OnVoteNumChange);
    }

    private void OnPhotoClick(GameObject go)
    {
        if (_currentInfo != null)
        {
            WndBeautyCampaign.isSelf = false;
            _model.MsgBeautyShowCompetitorRequest(_currentInfo.competitor_id);
        }
    }

    private void OnVoteNumChange(object obj)
    {
        // Only the visible rows are redrawn. The item count and the list stay as they are.
        _gridScroll.RefreshCurrent();
    }

    private void OnFindReturn(object obj)
    {
        // Search results apply only to type 1, and OnRefreshClickHandler never sends a find
        // request for type 2.
        if (type == 2) return;

        // A reply that arrives after the input was emptied is dropped.
        if (_refreshState == RefreshState.refresh) return;

        // A fresh list is built so that the model's competitor lists are left untouched. The grid
        // then shows exactly one row.
        _dataList = new List<BeautyCompetitorInfo>();
        _dataList.Add(_model.findCompetitorInfo);
        _gridScroll.UpdateItemCount(_dataList.Count, false, false);
    }

    private void OnDataListReturn(object obj)
    {
        // Re-reading picks up whatever list object the model now holds under the key for the
        // current type.
        GetDataList();
        _gridScroll.UpdateItemCount(_dataList.Count, true, false);
    }

    private void GetDataList()
    {
        // Uses the same mapping as UpdateType. Any other type value leaves _dataList as it was.
        switch (type)
        {
            case 1:
                _dataList = _model.competitorDic[1];
                break;
            case 2:
                _dataList = _model.competitorDic[3];
                break;
        }
    }

    private void ShowDisplay()
    {
        // The previous role display is always disposed first, so at most one DyeRoleDisplay is
        // alive, and none when nothing is selected.
        if (_uiModel != null)
        {
            _uiModel.Dispose();
            _uiModel = null;
        }

        if (_currentInfo == null) return;
        _uiModel = new DyeRoleDisplay(_roleGo);
        // The player's own entry uses the local role model. Other competitors are rebuilt from the
        // career config looked up by competitor_model_id.
        if (_currentInfo.competitor_id == RoleModel.PlayerId)
        {
            _uiModel.LoadSelfModel(null, 400, 300, new Vector3(0, 0, 0), true);
        }
        else
        {
            var cfg = ConfigManager.GetConfig<ConfigCareerconfig>(_currentInfo.competitor_model_id);
            var modelId = cfg.ModelId;
            var clothes = 15;
            _uiModel.ReAddModelThenDye(null, modelId, 0, clothes, null, 241, 206, Vector3.zero, 1f);
        }
        UIEventListener.Get(_roleGo).enable = false;
    }

    private void ItemClickHandler(BeautyItem item)
    {
        // Re-clicking the selected competitor does nothing, so its voice and picture are not
        // reloaded.
        if (item.info == _currentInfo)
            return;

        if (_currentItem != null)
            _currentItem.IsSelect = false;

        _currentItem = item;
        _currentItem.IsSelect = true;

        _currentInfo = item.info;
        // The voice view, the photo and _pic are cleared first, so a late image reply for the
        // previous competitor no longer matches in OnImgLoaded.
        _singView.Clear();
        _photo.gameObject.SetActive(false);

        _pic = null;
        UpdatePlayerInfo();
    }

    private void UpdatePlayerInfo()
    {
        if (_currentInfo == null)
        {
            _nameText.text = string.Empty;
            _levelText.text = string.Empty;
            _careerText.text = string.Empty;
            _clubText.text = string.Empty;
            _declare.text = string.Empty;
            _photo.gameObject.SetActive(false);
            _pic = null;
            if (_uiModel != null)
            {
                _uiModel.Dispose();
                _uiModel = null;
            }
            _singView.SetInfo(string.Empty, 0, playChecker);
            return;
        }
        _nameText.text = _currentInfo.competitor_name;
        _levelText.text = _currentInfo.competitor_level;
        _careerText.text = CareerUtil.GetCareerName(_currentInfo.competitor_career);
        _clubText.text = _currentInfo.guild_name;
        _declare.text = _currentInfo.intro;

        // The voice value is the first entry of details, or 0 when details is null or empty.
        var voice = _currentInfo.details == null || _currentInfo.details.Count == 0 ? 0 : _currentInfo.details[0];

        _singView.SetInfo(_currentInfo.web_uid, voice, playChecker);

        // Only checked pictures count. With none, the role model is shown; otherwise the role area
        // is hidden and the first picture is downloaded.
        var pics = BeautyUtil.GetCheckedBeautyPics(_currentInfo);

        if (pics.Count == 0)
        {
            _roleGo.SetActive(true);
            _roleBgGo.SetActive(true);
            ShowDisplay();
            return;
        }

        _roleGo.SetActive(false);
        _roleBgGo.SetActive(false);
        _pic = pics[0];
        LoadImage();
    }

    /// <summary>
    /// This is the picture wanted for the selected competitor. OnImgLoaded compares its picture_uid
    /// with each reply's url.
    /// </summary>
    private BeautyPicture _pic;

    private void LoadImage()
    {
        // The player's own pictures are read from the upload output folder, and everyone else's
        // from the beauty image folder.
        var floder = _currentInfo.competitor_id == RoleModel.PlayerId ? BeautyUtil.OutputFilePath : BeautyUtil.BeautyImgSavePath;
        var info = DownImgInfo.Get(floder, _pic.picture_uid);
        info.onLoaded = OnImgLoaded;
        ImgDownloadManager.Instance.LoadImg(info);
    }

    private Texture2D _texture;

    private void ClearTexture()
    {
        // The sprite is destroyed immediately and the texture by Destroy. Both references are
        // nulled, so a repeated call does nothing.
        if (null != _photo && null != _photo.sprite)
        {
            UnityEngine.Object.DestroyImmediate(_photo.sprite);
            _photo.sprite = null;
        }

        if (null != _texture)
        {
            UnityEngine.Object.Destroy(_texture);
            _texture = null;
        }
    }



    public void Hide()
    {
        ClearTexture();
    }

    private void OnImgLoaded(DownImgInfo info)
    {
        // Drops replies that are null, that arrive while no picture is wanted or that belong to a
        // different picture.
        if (info == null || _pic == null || info.url != _pic.picture_uid)
            return;

        if (info.bytes == null) return;

        ClearTexture();
        // The 2x2 size is only a starting size, because Texture2D.LoadImage resizes the texture to
        // the decoded image. A failed decode releases the texture and leaves the photo hidden.
        _texture = new Texture2D(2, 2, TextureFormat.RGB24, false);
        _texture.name = info.url;
        var result = _texture.LoadImage(info.bytes);
        if (!result)
        {
            ClearTexture();
            return;
        }
        _photo.sprite = UGUITools.CreateSprite(_texture);
        _photo.gameObject.SetActive(true);
    }

    private bool playChecker()
    {
        // Because && binds tighter than ||, this returns false when the list window is hidden and
        // this panel is inactive, or when there is no sing view. Otherwise it starts the sing
        // view's timer and allows playback.
        if (!ViewManager.Get<WndBeautyList>().IsVisible && !isActive || _singView == null)
            return false;
        _singView.PlayTimer();
        return true;
    }

    private void OnInputValueChange(string value)
    {
        if (_input.text.Length > 0)
        {
            refreshState = RefreshState.search;
        }
        else
        {
            refreshState = RefreshState.refresh;
        }
    }

    private void OnReportClickHandler(GameObject go)
    {
        if (_currentInfo != null)
        {
            ViewManager.Get<WndReport>().Show(_currentInfo.competitor_id, _currentInfo.competitor_name, ReportType.Beauty, _currentInfo.web_uid);
        }
    }
    private void OnVoteBtnClickHandler(GameObject go)
    {
        if (_currentInfo == null)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000305));
            return;
        }

        // While the application activity is open, a vote is sent only if CheckVoteStartState
        // passes. Otherwise it is sent without that check.
        if (GameActivityManager.IsOpen(BeautyUtil.BeautyApplyActivityId))
        {   // 资格赛
            if (!BeautyUtil.CheckVoteStartState())
            {
                return;
            }
        }
        _model.MsgBeautyVoteRequest(_currentInfo.competitor_id);
    }
    private void OnSendFlowerBtnClickHandler(GameObject go)
    {
        if (_currentInfo == null)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000305));
            return;
        }
        if (!BeautyUtil.CheckVoteStartState())
        {   // 是否已经开始
            return;
        }
        ViewManager.Get<WndSendFlower>().Show(_currentInfo.competitor_id, SpecialActivityType.Beauty);
    }
    private void OnDeclareBtnClickHandler(GameObject go)
    {
        if (_currentInfo == null)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000305));
            return;
        }
        if (_currentInfo != null)
        {
            WndBeautyCampaign.isSelf = false;
            _model.MsgBeautyShowCompetitorRequest(_currentInfo.competitor_id);
        }
    }
    private void OnRefreshClickHandler(GameObject go)
    {
        if (type == 2) return;

        if (_refreshState == RefreshState.refresh)
        {   // 刷新
            // A positive result means the refresh is still cooling down, and that value is
            // formatted into the message.
            var result = OptionCDManager.CheckOptionIsInCd(OptionCDType.SingRefresh);
            if (result > 0)
            {
                QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1000306), result));
                return;
            }
            // The grid is emptied before requesting and stays empty until OnDataListReturn refills
            // it. When _dataList is the model's key-1 list, that list is emptied as well.
            ClearCurrentItem();
            _dataList.Clear();
            _gridScroll.UpdateItemCount(_dataList.Count, false, false);
            _model.MsgBeautyShowCompetitorListTotalNumRequest(1);
        }
        else
        {

            _model.MsgBeautyFindCompetitorRequest(_input.text);
        }
    }

    private void ClearCurrentItem()
    {
        if (_currentInfo != null) _currentInfo = null;
        if (_currentItem != null)
        {
            _currentItem.IsSelect = false;
            _currentItem = null;
        }
        _singView.Clear();
        // Through UpdatePlayerInfo this also blanks the detail area and releases the role display.
        UpdatePlayerInfo();
    }
}
