/*
 * Lets the player build an entry from a caption of up to 30 characters, a voice clip of 5 to 15
 * seconds, and either their own character model or previously uploaded photos. Holding the record
 * button shows the shared WndRecordCanceler, whose per-second callback counts time. Releasing, or
 * reaching the time limit, saves the recording to BeautyRecordPath, while releasing with the
 * canceler's SongKai display showing throws it away. BeautyModel.recordState is the shared state
 * that gates delete, submit and playback (Checker), and the record-state event refreshes the
 * playback view. Submitting uploads the voice file, then sends the caption, voice id, photo URLs
 * and time to the model, hides the window and deletes the local file.
 */
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;
using game_common.net_msg;
using System.Collections.Generic;

public class WndBeautyUpload : WndBase
{
    private Button _closeBtn;
    private GameObject _submitBtn;
    private GameObject _recordBtn;
    private GameObject _delBtn;
    private GameObject _uploadBtn;
    private GameObject _roleDisplayGo;
    private InputFieldII _input;
    private DyeRoleDisplay _uiModel;
    private GameObject _roleViewGo;
    private SingPlayView _singView;
    private WndRecordCanceler _canceler;
    private GameObject _infoBtn;

    private BeautyModel _model;

    private BeautyPhotoView _photoView;

    /// <summary>
    /// Recording length in whole seconds, counted by the canceler's per-second callback and sent on
    /// submit.
    /// </summary>
    int time = 0;

    private int RecordLength;

    /// <summary>
    /// True while an upload is waiting for its callback. Submit refuses to start a second upload in
    /// that time.
    /// </summary>
    private bool _isUploading;

    public override void Init()
    {
        base.Init();

        this.wndType = WndType.NeedBg;

        this._disposeOnSceneDispose = true;

        _model = ModelManager.Get<BeautyModel>();
    }

    protected override void InitUI()
    {
        base.InitUI();

        _closeBtn = this.GetComponent<Button>("CommonWnd/CommonCloseBtn");
        _closeBtn.onClick.AddListener(this.OnCloseBtnClick);

        // The input component is added at runtime onto the "input" object and wired to its
        // existing text and placeholder.
        _input = GetGameObject("input").AddComponent<InputFieldII>();
        _input.textComponent = this.GetComponent<Text>("input/Text");
        _input.placeholder = this.GetComponent<Text>("input/Placeholder");
        _input.lineType = InputFieldII.LineType.MultiLineSubmit;
        _input.characterLimit = 30;

        // A click only stores a static callback on InputFieldII. When that callback runs, it opens
        // the SDK edit box with the current text, the full screen width and a ninth of the screen
        // height, for example 1920 and 120 on a 1920x1080 screen.
        UIEventListener.Get(_input.gameObject)._onClick = (GameObject gameObject) =>
        {
            InputFieldII._callback = () =>
            {
                int height = Screen.height / 9;
                int widt = Screen.width;

                SDK.ShowEditorBox(_input.text, "30", "0", "0", "30", widt.ToString(), height.ToString());
            };
        };

        _recordBtn = GetGameObject("recordBtn");

        // Pointer down starts a recording and pointer up finishes it. Leaving and re-entering the
        // button switches the canceler between its two displays, and pointer up reads that display
        // to decide whether to save.
        UIButton btn = UIButton.Get(_recordBtn);
        btn._onDown = OnRecordDown;
        btn._onUp = OnRecordUp;
        btn._onEnter = OnRecordEnter;
        btn._onExit = OnRecordExit;

        _delBtn = GetGameObject("delBtn");
        UIButton.Get(_delBtn)._onClick = OnDelBtnClick;

        _submitBtn = GetGameObject("submitBtn");
        UIButton.Get(_submitBtn)._onClick = OnSubmitBtnClick;

        _uploadBtn = GetGameObject("uploadImgBtn");
        UIButton.Get(_uploadBtn)._onClick = OnUploadBtnClick;

        _roleDisplayGo = GetGameObject("roleDisplay");
        _roleViewGo = GetGameObject("roleDisplay/roleView");

        _photoView = new BeautyPhotoView();
        _photoView.gameObject = GetGameObject("photoView");

        _singView = new SingPlayView();
        _singView.gameObject = GetGameObject("singView");
        // Playback starts with length 0 and uses Checker, so it plays only when a recording
        // exists.
        _singView.SetInfoLocal(BeautyUtil.BeautyRecordPath,SpecialActivityType.Beauty,0, Checker);

        _canceler = ViewManager.Get<WndRecordCanceler>();

        _infoBtn = GetGameObject("infoBtn");
        UIButton.Get(_infoBtn)._onClick = OnInfoBtnClick;
    }

    void ShowDisplay()
    {
        // Any previous model is disposed before a new one is built, so only one display holds the
        // role view.
        if (_uiModel != null)
        {
            _uiModel.Dispose();
            _uiModel = null;
        }
        _uiModel = new DyeRoleDisplay(_roleViewGo);
        _uiModel.LoadSelfModel(null, 496, 370, new Vector3(0f, 0f, 0f), true);

        UIEventListener.Get(_roleViewGo).enable = false;
    }

    /// <summary>
    /// Runs once per canceler tick, so time equals the seconds recorded so far.
    /// </summary>
    void SecondUpdateHandler()
    {
        time++;
    }

    /// <summary>
    /// The canceler has reached its limit, so the clip is saved the same way as a normal release of
    /// 5 seconds or more.
    /// </summary>
    void TimeUpHandler()
    {
        RecordLength = time;
        RecordUtility.StopAndSaveRecord(BeautyUtil.BeautyTempPath, BeautyUtil.BeautyRecordPath);
        SingModel.IsSingPlaying = false;
        _model.recordState = SingRecordState.recording;
    }

    void OnInfoBtnClick(GameObject go)
    {
        ViewManager.Get<WndTip>().Show(LanguageManager.GetWord(140024));
    }


    void OnRecordDown(GameObject go)
    {
        time = 0;
        // The canceler counts down and calls back each second and at the end, while RecordUtility
        // records for at most 15 seconds.
        _canceler.Show(15, SecondUpdateHandler, TimeUpHandler);

        SDK.StopSound();
        RecordUtility.Start(15, SpecialActivityType.Beauty);
        SingModel.IsSingPlaying = true;
        _model.recordState = SingRecordState.recording;
    }

    void OnRecordUp(GameObject go)
    {
        // The canceler hides itself after the time-up save, so a release after that must not save
        // or reset a second time.
        if (!_canceler.IsVisible)
        {
            return;
        }
        if (_canceler.voiceDisplayState == VoiceDisplayState.SongKai)
        {
            time = 0;
            RecordUtility.Reset();

            SingModel.IsSingPlaying = false;
            _model.recordState = SingRecordState.noRecord;
        }
        else
        {
            // Clips shorter than 5 seconds are discarded with a tip. For example, releasing after
            // 4 ticks resets the recording, while releasing after 5 saves it.
            if (time < 5)
            {
                RecordUtility.Reset();
                time = 0;
                QuickTips.ShowMsg(110020);
                SingModel.IsSingPlaying = false;
                _model.recordState = SingRecordState.noRecord;
                _canceler.IsVisible = false;
                return;
            }
            RecordLength = time;
            RecordUtility.StopAndSaveRecord(BeautyUtil.BeautyTempPath, BeautyUtil.BeautyRecordPath);
            SingModel.IsSingPlaying = false;
            _model.recordState = SingRecordState.recording;
        }
        _canceler.IsVisible = false;
    }

    void OnRecordEnter(GameObject go)
    {
        if (_canceler.IsVisible)
        {
            _canceler.SetDisplay(VoiceDisplayState.LuYing);
        }
    }

    void OnRecordExit(GameObject go)
    {
        if (_canceler.IsVisible)
        {
            _canceler.SetDisplay(VoiceDisplayState.SongKai);
        }
    }

    void OnDelBtnClick(GameObject go)
    {
        // A delete during saving is refused. Only a finished recording is deleted, and any other
        // state shows a tip.
        if (_model.recordState == SingRecordState.saving)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000321));
            return;
        }
        if (_model.recordState == SingRecordState.recorded)
        {
            RecordUtility.DeleteLocalSong(BeautyUtil.BeautyRecordPath, SpecialActivityType.Beauty);
            _model.recordState = SingRecordState.noRecord;
        }
        else
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000322));
        }
    }

    /// <summary>
    /// The checks run in order: a finished recording, non-empty caption, no filtered words, and no
    /// upload in progress. The confirm dialog then runs SubmitAction.
    /// </summary>
    void OnSubmitBtnClick(GameObject go)
    {
        if (_model.recordState != SingRecordState.recorded)
        {
            QuickTips.ShowErrorMsg(620004);
            return;
        }
        if (string.IsNullOrEmpty(_input.text))
        {
            QuickTips.ShowErrorMsg(620002);
            return;
        }

        if (ModelManager.Get<ChatModel>().ContainsFilter(_input.text))
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000323));
            return;
        }

        if (_isUploading)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000318));
            return;
        }

        ViewManager.Get<WndCommonConfirm>().SetInfo(LanguageManager.GetWord(1000042), LanguageManager.GetWord(140006), SubmitAction);
    }

    void SubmitAction()
    {
        _singView.Clear();
        _isUploading = true;
        RecordUtility.UploadRecord(SpecialActivityType.Beauty, BeautyUtil.BeautyRecordPath, delegate(string voiceId)
        {
            // The flag is cleared before the result is checked, so a failed upload (empty voiceId)
            // allows a new submit. In that case the window stays open and the local recording is
            // kept.
            _isUploading = false;

            if (string.IsNullOrEmpty(voiceId))
            {
                return;
            }

            List<string> list = new List<string>();
            // Only photos that already have a web URL are sent. Entries without one are skipped.
            for (int i = 0; i < _model._selfUploadList.Count; i++)
            {
                if (!string.IsNullOrEmpty(_model._selfUploadList[i].webUrl))
                {
                    list.Add( _model._selfUploadList[i].webUrl);
                }
            }
            _model.MsgBeautySubmitRequest(_input.text, voiceId, list, time);

            IsVisible = false;

            DeleteLocalSong();
        });
    }

    void OnUploadBtnClick(GameObject go)
    {
        ViewManager.Get<WndBeautySelectImage>().IsVisible = true;

        IsVisible = false;
    }

    /// <summary>
    /// Closing throws away both the recording and the uploaded photo data, so reopening starts
    /// empty.
    /// </summary>
    void OnCloseBtnClick()
    {
        DeleteLocalSong();
        _model.ClearSelfUploadData();
        IsVisible = false;
    }

    /// <summary>
    /// Playback gate: it returns true only for a finished recording. Every other state shows its
    /// own tip and returns false.
    /// </summary>
    bool Checker()
    {
        if (_model.recordState == SingRecordState.recorded)
        {
            return true;
        }
        else if (_model.recordState == SingRecordState.noRecord)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000322));
            return false;
        }
        else if (_model.recordState == SingRecordState.recording)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000324));

            return false;
        }
        else if (_model.recordState == SingRecordState.saving)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000325));
            return false;
        }

        return false;
    }

    protected override void OnHide()
    {
        base.OnHide();

        // This matches the registration in OnShow, so a hidden window gets no record-state events.
        EventManager.UnRegist(EventEnum.OnBeautyRecordStateChange, OnRecordStateChange);

        if (_uiModel != null)
        {
            _uiModel.Dispose();
            _uiModel = null;
        }
        // The caption and photo sprite are cleared on every hide. The recording itself is deleted
        // only by close, submit or delete.
        _input.text = string.Empty;

        _photoView.Clear();
    }

    /// <summary>
    /// This resets time and recordState along with deleting the file, so a later playback or submit
    /// sees no recording.
    /// </summary>
    public void DeleteLocalSong()
    {
        if (_singView != null)
        {
            _singView.Clear();
        }

        time = 0;
        _model.recordState = SingRecordState.noRecord;
        RecordUtility.DeleteLocalSong(BeautyUtil.BeautyRecordPath, SpecialActivityType.Beauty);
    }

    void OnRecordStateChange(object obj)
    {
        // A finished recording is shown with its length in seconds. Any other state clears the
        // view and shows length 0.
        if (_model.recordState == SingRecordState.recorded)
        {
            _singView.SetInfoLocal(BeautyUtil.BeautyRecordPath, SpecialActivityType.Beauty, time, Checker);
        }
        else
        {
            _singView.Clear();
            _singView.SetInfoLocal(BeautyUtil.BeautyRecordPath, SpecialActivityType.Beauty, 0,Checker);
        }
    }

    protected override void OnShow()
    {
        base.OnShow();

        EventManager.Regist(EventEnum.OnBeautyRecordStateChange, OnRecordStateChange);

        UpdateView();
    }

    void UpdateView()
    {
        // With no uploaded photos, the player's own model is shown in place of the photo pager.
        if (_model._selfUploadList == null || _model._selfUploadList.Count == 0)
        {
            _roleDisplayGo.SetActive(true);
            ShowDisplay();
            _photoView.isActive = false;
        }
        else
        {
            _roleDisplayGo.SetActive(false);
            _photoView.isActive = true;
            _photoView.SetTotalPage(_model._selfUploadList);
        }
    }
}

/// <summary>
/// Pages through the uploaded images, one per page, with 1-based page numbers. Arrow buttons and a
/// "page/total" label are shown only when there is more than one page.
/// </summary>
public class BeautyPhotoView : BaseSubView
{
    Image _photo;

    GameObject _leftBtn;
    GameObject _rightBtn;

    Text _pageTxt;

    int _page;//当前页码

    int _totalPage;

    List<BeautyImageData> _dataList;

    public int page
    {
        get
        {
            return _page;
        }
        set
        {
            // Setting the current page again does nothing, so callers that need a redraw call
            // UpdatePage and UpdatePhoto directly, as SetTotalPage does.
            if (_page == value)
            {
                return;
            }
            // Values are clamped to 1..total. For example, with 3 pages, 4 becomes 3 and 0 becomes
            // 1. With 0 pages, any value of 1 or more becomes 0.
            if (value < 1)
            {
                _page = 1;
            }
            else if (value > _totalPage)
            {
                _page = _totalPage;
            }
            else
            {
                _page = value;
            }
            UpdatePage();
            UpdatePhoto();
        }
    }

    void UpdatePage()
    {
        // With one page or none, the label is emptied and both arrows are hidden.
        if (_totalPage <= 1)
        {
            _pageTxt.text = string.Empty;
            UpdateBtns(false, false);
            return;
        }

        UpdateBtns(_page > 1, _page < _totalPage);
        _pageTxt.text = string.Format("{0}/{1}", _page, _totalPage);
    }

    public void UpdatePhoto()
    {
        
        if (_totalPage == 0)
        {
            return;
        }

        // The 1-based page is turned into a 0-based index. A null texture leaves the previous
        // sprite in place, and a page past the list end clears it.
        if (_dataList != null && _dataList.Count > page - 1)
        {
            if (null != _dataList[page-1]._texture)
                _photo.sprite = UGUITools.CreateSprite(_dataList[page - 1]._texture);
        }
        else
        {
            _photo.sprite = null;
        }
    }

    public void Clear()
    {
        if (null != _photo && null != _photo.sprite)
        {
            GameObject.DestroyImmediate(_photo.sprite);

            _photo.sprite = null;
        }
    }

    void UpdateBtns(bool left, bool right)
    {
        _leftBtn.SetActive(left);
        _rightBtn.SetActive(right);
    }

    protected override void InitView()
    {
        base.InitView();

        _photo = this.GetComponent<Image>("photo");

        _leftBtn = GetGameObject("leftBtn");
        UIButton.Get(_leftBtn)._onClick = OnLeftBtnClick;

        _rightBtn = GetGameObject("rightBtn");
        UIButton.Get(_rightBtn)._onClick = OnRightBtnClick;

        _pageTxt = this.GetComponent<Text>("pageTxt");
    }

    /// <summary>
    /// 设置页码
    /// </summary>
    public void SetTotalPage(List<BeautyImageData> list)
    {
        _dataList = list;

        if (_dataList == null)
        {
            _totalPage = 0;
        }
        else
        {
            _totalPage = _dataList.Count;
        }
        // The explicit updates below are needed because this assignment returns early when the
        // page is already 1.
        page = 1;

        UpdatePage();
        UpdatePhoto();
    }

    void OnLeftBtnClick(GameObject go)
    {
        // The arrows rely on the page setter's clamping, and each arrow is hidden where it would
        // go past an end.
        page--;
    }

    void OnRightBtnClick(GameObject go)
    {
        page++;
    }
}
