/*
 * Runs the compose screen for a new moment: up to 140 characters of text with emotion codes, up to
 * three photos, an optional voice recording and an optional location. Sending is a chain of
 * callbacks. OnSendBtnClick uploads the recording first when one exists. DoNext then starts each
 * photo item's upload, and every OnUploaded call counts uploadCount down until SendMsg posts the
 * moment. _isUploading blocks a second send while the chain runs. Handlers registered in OnVisible
 * and removed in OnInvisible keep the photo slots, location text and voice button in step with the
 * shared MomentControl and feu state.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

public class MomentSendView : BaseMonmentView
{

    /// <summary>
    /// Three slots, where slot i shows _control.uploadImgList[i]. UpdatePhotoItems relies on that
    /// list never holding more than three entries.
    /// </summary>
    private List<MomentSendPhotoItem> _photoItems = new List<MomentSendPhotoItem>();

    private InputFieldII _inputField;

    private GameObject _faceBtn;
    private GameObject _talkBtn;
    private GameObject _sendBtn;
    private GameObject _locationBtn;
    private Text _numTxt;
    private Text _locationTxt;
    private GameObject _voiceBtn;

    private NormalToggleView _toggle;

    private MomentControl _control;

    /// <summary>
    /// Number of photo uploads still pending. OnSendBtnClick sets it to the list count and
    /// OnUploaded counts it down.
    /// </summary>
    private int uploadCount;

    /// <summary>
    /// Id of the playback timer, where 0 means no local playback is running; StopPlayVoice only
    /// acts when it is non-zero.
    /// </summary>
    private int timeId;

    private WndRecordCanceler _canceler;

    /// <summary>
    /// Seconds counted by SecondUpdateHandler while recording. It is also the playback timer length
    /// and the voicetime sent with the post.
    /// </summary>
    private int recordTime;

    /// <summary>
    /// PicData gathered after every photo upload completes. It is cleared at the start of each send
    /// so an earlier send's pictures are not reused.
    /// </summary>
    private List<game_common.net_msg.PicData> _pics = new List<game_common.net_msg.PicData>();

    private bool _isUploading;

    /// <summary>
    /// Stays null unless the voice upload returns a non-empty id, so a post can go out without
    /// voice.
    /// </summary>
    private game_common.net_msg.ChatVoice _chatVoice;

    protected override void InitView()
    {
        base.InitView();

        _control = ControlManager.Get<MomentControl>();

        _faceBtn = GetGameObject("faceBtn");
        _talkBtn = GetGameObject("talkBtn");
        _sendBtn = GetGameObject("sendBtn");
        _locationBtn = GetGameObject("locationBtn");
        _numTxt = GetComponent<Text>("txts/numTxt");
        _locationTxt = GetComponent<Text>("txts/locationTxt");
        _toggle = new NormalToggleView(OnToggleClickHandler, null);
        _toggle.gameObject = GetGameObject("Toggle");
        _toggle.IsOn = false;
        _voiceBtn = GetGameObject("voiceBtn");
        UIButton.Get(_voiceBtn)._onClick = OnVoiceBtnClick;

        // The input component is added at runtime and wired to its child text and placeholder. Its
        // 140 limit matches the counter in OnInputValueChange.
        _inputField = GetGameObject("InputField").AddComponent<InputFieldII>();
        _inputField.textComponent = GetComponent<Text>("InputField/Text");
        _inputField.placeholder = GetComponent<Text>("InputField/Placeholder");
        _inputField.lineType = InputFieldII.LineType.MultiLineSubmit;
        _inputField.characterLimit = 140;

        _canceler = ViewManager.Get<WndRecordCanceler>();

        // Clicking the field sets a static callback that opens the native editor box, as wide as
        // the screen and a ninth of its height; a 1080-pixel-high screen gives 120.
        UIEventListener.Get(_inputField.gameObject)._onClick = (GameObject gameObject) =>
        {
            InputFieldII._callback = () =>
            {
                var globalHeight = Screen.height / 9;
                var globalWidth = Screen.width;

                SDK.ShowEditorBox(_inputField.text, "140", "0", "0", "30", globalWidth.ToString(), globalHeight.ToString());
            };
        };

        _toggle.autoSelect = false;
        _toggle.isActive = MomentModel.isLocationEnable;
        _locationTxt.gameObject.SetActive(MomentModel.isLocationEnable);

        // Only the first slot starts active. UpdatePhotoItems decides visibility from the upload
        // list once the view is shown.
        for (int i = 0; i < 3; ++i)
        {
            MomentSendPhotoItem item = new MomentSendPhotoItem();
            item.gameObject = GetGameObject("grid/photo" + i);
            item.onAddCallback = OnAddClick;
            item.onDelCallback = OnPhotoClickDelete;
            item.OnUpload = OnUploaded;
            item.OnPhotoCallback = OnSendItemClick;
            if (i > 0)
            {
                item.isActive = false;
            }
            _photoItems.Add(item);
        }
    }

    protected override void InitEvent()
    {
        base.InitEvent();

        UIButton.Get(_faceBtn)._onClick = OnFaceClick;
        UIButton btn = UIButton.Get(_talkBtn);
        btn._onDown = OnTalkDown;
        btn._onUp = OnTalkUp;
        btn._onEnter = OnTalkEnter;
        btn._onExit = OnTalkExit;
        UIButton.Get(_sendBtn)._onClick = OnSendBtnClick;
        UIButton.Get(_locationBtn)._onClick = OnLocationBtnClick;
        _inputField.onValueChange.AddListener(OnInputValueChange);
    }

    protected override void OnVisible()
    {
        base.OnVisible();

        // Resets playback and record state, which hides the voice button, and clears text and
        // voice. It then calls the three handlers once with null so the view is correct before any
        // event arrives.
        SingModel.IsSingPlaying = false;
        feu.recordState = SingRecordState.noRecord;
        _inputField.text = string.Empty;
        _chatVoice = null;
        EventManager.Regist(EventEnum.OnChatSendEmotion, OnChatSendEmotionHandler);
        EventManager.Regist(EventEnum.OnMomentUploadImgChange, UpdatePhotoItems);
        EventManager.Regist(EventEnum.OnLocationChange, OnLocationChange);
        EventManager.Regist(EventEnum.OnMomentRecordStateChange, OnRecordStateChange);
        UpdatePhotoItems(null);
        OnLocationChange(null);
        OnRecordStateChange(null);
    }

    protected override void OnInvisible()
    {
        base.OnInvisible();

        // Unregisters exactly what OnVisible registered so no handler runs while the view is
        // hidden.
        _inputField.text = string.Empty;
        EventManager.UnRegist(EventEnum.OnChatSendEmotion, OnChatSendEmotionHandler);
        EventManager.UnRegist(EventEnum.OnMomentUploadImgChange, UpdatePhotoItems);
        EventManager.UnRegist(EventEnum.OnLocationChange, OnLocationChange);
        EventManager.UnRegist(EventEnum.OnMomentRecordStateChange, OnRecordStateChange);
    }

    private void OnVoiceBtnClick(GameObject go)
    {
        StopPlayVoice();
        RecordUtility.PlayLocal(MomentUtil.MomentRecordPath, SpecialActivityType.Moment);
        SingModel.IsSingPlaying = true;
        // A single timer lasting the last recording's length clears the playing flag and timeId
        // when it fires.
        timeId = TimerManager.Regist(recordTime, (id) =>
        {
            SingModel.IsSingPlaying = false;
            timeId = 0;
        }, 1);
    }

    private void StopPlayVoice()
    {
        // Stops audio and cancels the timer only if playback is still pending.
        if (timeId != 0)
        {
            RecordUtility.Stop();
            TimerManager.UnRegist(timeId);
            timeId = 0;
            SingModel.IsSingPlaying = false;
        }
    }

    private void OnRecordStateChange(object obj)
    {
        _voiceBtn.SetActive(feu.recordState == SingRecordState.recorded);
    }

    private void OnLocationChange(object obj)
    {
        _locationTxt.text = LanguageManager.GetWord(1001625) + feu.locationInfo.toString(true);
    }

    private void UpdatePhotoItems(object obj)
    {
        // Slots 0 to n-1 get images, slot n (when n is under 3) gets SetInfo(null) as the add
        // slot, and later slots are hidden. For n=1, slot 0 shows the image, slot 1 is the add
        // slot and slot 2 is hidden; for n=3 nothing is hidden.
        for (int i = 0; i < _control.uploadImgList.Count; i++)
        {
            _photoItems[i].SetInfo(_control.uploadImgList[i]);
        }

        if (_control.uploadImgList.Count < 3)
        {
            _photoItems[_control.uploadImgList.Count].SetInfo(null);
        }

        int startIndex = _control.uploadImgList.Count < 3 ? _control.uploadImgList.Count + 1 : _control.uploadImgList.Count;
        for (int i = startIndex; i < 3; i++)
        {
            _photoItems[i].isActive = false;
        }
    }

    private void OnPhotoClickDelete(MomentUploadImageData imgdata)
    {
        if (imgdata == null)
        {
            return;
        }
        _control.DelUploadImg(imgdata);
        UpdatePhotoItems(null);
    }

    /// <summary>
    /// Each photo item reports here when its upload finishes. When the counter reaches zero,
    /// non-null PicData are collected in list order and the post is sent.
    /// </summary>
    private void OnUploaded(MomentUploadImageData data)
    {
        uploadCount--;
        if (uploadCount == 0)
        {
            _isUploading = false;
            for (var i = 0; i < _control.uploadImgList.Count; ++i)
            {
                var gpic = _control.uploadImgList[i].GetPicData();
                if (gpic != null)
                {
                    _pics.Add(gpic);
                }
            }
            SendMsg();
        }
    }

    private void OnChatSendEmotionHandler(object data)
    {
        // Reacts only while this view is active and WndFriend is the top popup, so emotions picked
        // for another window don't land here. A limit of 10 emotions applies.
        if (isActive && WndBase.GetOpenTopWnd(UIConfig.UILayer.popup) is WndFriend)
        {
            if (GetEmotionCount() >= 10)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(8026, 10));
                return;
            }
            int id = (int)data;
            string emotionString;
            // Ids are zero-padded to two digits: 7 becomes "#07" and 12 becomes "#12".
            if (id < 10)
            {
                emotionString = "#0" + id.ToString();
            }
            else
            {
                emotionString = "#" + id.ToString();
            }
            _inputField.text += emotionString;

            // Truncates to 140 characters if the appended code pushed the text past the limit.
            if (_inputField.text.Length > 140)
            {
                _inputField.text = _inputField.text.Remove(140);
            }
        }
    }

    private int GetEmotionCount()
    {
        // Counts "#" followed by one or two digits, except a "#" that directly follows "color=" or
        // a full "<color=#hex>" tag. "#05hi#12" counts 2.
        var matches = Regex.Matches(_inputField.text, "(?<!color=)(?<!\\<color=\\#[0-9A-Fa-f]+\\>)\\#(\\d{1,2})");
        return matches.Count;
    }

    private void OnToggleClickHandler(NormalToggleView toggle)
    {
        // Location cannot be attached until a location fix exists; otherwise the toggle just
        // flips.
        if (!feu.locationInfo.hasLocated)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001601));
            return;
        }
        _toggle.IsOn = !_toggle.IsOn;

    }

    private void OnInputValueChange(string str)
    {
        // Length comes from StringUtil.GetStringCount rather than string.Length and is clamped at
        // zero; a count of 150 shows "0/140".
        int remaining = 140 - StringUtil.GetStringCount(str);
        if (remaining < 0)
        {
            remaining = 0;
        }
        _numTxt.text = string.Format("{0}/{1}", remaining, 140);
    }

    private void OnFaceClick(GameObject go)
    {
        UIManager.Instance.GetWndIntance<WndChatExtention>().OpenEmotionWnd(EmotionType.WndMoment);
    }

    private void OnTalkDown(GameObject go)
    {
        // Pressing starts a recording capped at MomentUtil.MomentRecordTime. The canceler ticks
        // recordTime every second and calls TimeUpHandler when the time runs out.
        recordTime = 0;
        _canceler.Show(MomentUtil.MomentRecordTime, SecondUpdateHandler, TimeUpHandler);
        SDK.StopSound();
        RecordUtility.Start(MomentUtil.MomentRecordTime, SpecialActivityType.Moment);
        SingModel.IsSingPlaying = true;
        feu.recordState = SingRecordState.recording;
    }

    private void OnTalkUp(GameObject go)
    {
        // Nothing happens on release if the canceler is no longer visible.
        if (!_canceler.IsVisible)
        {
            return;
        }
        // SongKai is the display OnTalkExit sets when the pointer leaves the button, so releasing
        // there discards the recording.
        if (_canceler.voiceDisplayState == VoiceDisplayState.SongKai)
        {
            recordTime = 0;
            RecordUtility.Reset();
            SingModel.IsSingPlaying = false;
            feu.recordState = SingRecordState.noRecord;
        }
        else
        {
            // Recordings under 5 counted seconds are discarded with a tip; longer ones are saved
            // from the temp path to the record path.
            if (recordTime < 5)
            {
                RecordUtility.Reset();
                recordTime = 0;
                QuickTips.ShowMsg(110020);
                _canceler.IsVisible = false;
                return;
            }
            RecordUtility.StopAndSaveRecord(MomentUtil.MomentTempPath, MomentUtil.MomentRecordPath);
            SingModel.IsSingPlaying = false;
            feu.recordState = SingRecordState.recording;
        }
        _canceler.IsVisible = false;
    }

    private void OnTalkEnter(GameObject go)
    {
        // Moving the pointer back over the button restores the LuYing display, so a release keeps
        // the recording.
        if (_canceler.IsVisible)
        {
            _canceler.SetDisplay(VoiceDisplayState.LuYing);
        }
    }

    private void OnTalkExit(GameObject go)
    {
        if (_canceler.IsVisible)
        {
            _canceler.SetDisplay(VoiceDisplayState.SongKai);
        }
    }

    private void SecondUpdateHandler()
    {
        recordTime++;
    }

    /// <summary>
    /// When the time runs out, the recording is saved the same way as a normal release.
    /// </summary>
    private void TimeUpHandler()
    {
        RecordUtility.StopAndSaveRecord(MomentUtil.MomentTempPath, MomentUtil.MomentRecordPath);
        SingModel.IsSingPlaying = false;
        feu.recordState = SingRecordState.recording;
    }

    private void OnSendBtnClick(GameObject go)
    {
        // A send needs text or at least one photo, and is refused while an earlier send is still
        // uploading.
        if (string.IsNullOrEmpty(_inputField.text) && _control.uploadImgList.Count == 0)
        {
            QuickTips.ShowMsg(8025);
            return;
        }

        if (_isUploading)
        {
            QuickTips.ShowMsg(8037);
            return;
        }
        StopPlayVoice();

        // Photo count is captured before the voice upload so DoNext knows how many items to
        // upload.
        uploadCount = _control.uploadImgList.Count;
        _pics.Clear();

        // The voice is uploaded first and its callback continues the chain. With no recording, the
        // chain goes straight to photos.
        if (feu.recordState == SingRecordState.recorded)
        {
            _isUploading = true;
            RecordUtility.UploadRecord(SpecialActivityType.Moment, MomentUtil.MomentRecordPath, (voiceId) =>
            {
                // The flag stays set while any photos upload, until SendMsg clears it.
                _isUploading = true;
                if (!string.IsNullOrEmpty(voiceId))
                {
                    _chatVoice = new game_common.net_msg.ChatVoice();
                    _chatVoice.voiceid = voiceId;
                    _chatVoice.voicetime = recordTime;
                }

                DoNext();
            });
        }
        else
        {
            DoNext();
        }
    }

    private void DoNext()
    {
        // Starts the upload of each photo slot that holds an image, and each one reports back
        // through OnUploaded. With no photos, the post is sent at once.
        if (uploadCount > 0)
        {
            for (int i = 0; i < uploadCount; ++i)
            {
                _photoItems[i].Upload();
            }
        }
        else
        {
            SendMsg();
        }
    }

    /// <summary>
    /// Opens the viewer on the clicked slot's index within the upload list.
    /// </summary>
    private void OnSendItemClick(MomentSendPhotoItem item)
    {
        int index = _photoItems.IndexOf(item);
        ViewManager.Get<WndPhotoShow>().Show(_control.uploadImgList, index);
    }

    /// <summary>
    /// Location is attached only when the toggle is on. After the request, the view switches to the
    /// friend circle and the control's upload list is cleared.
    /// </summary>
    private void SendMsg()
    {
        _isUploading = false;
        game_common.net_msg.CityMomentInfo info = null;
        if (_toggle.IsOn)
        {
            info = feu.locationInfo.ToCityMomentInfo(false);
        }
        feu.MsgReqSendMoments(_inputField.text, _pics, info, _chatVoice);
        mediator.SetRightViewType(MomentRightViewType.FriendCricle, true);
        _control.DelAllUploadImg();
    }

    private void OnLocationBtnClick(GameObject go)
    {
        // Refuses when location is disabled, or while the location action is on cooldown (the tip
        // shows the remaining time), before asking the control for a location.
        if (!MomentModel.isLocationEnable)
        {
            QuickTips.ShowMsg(8034);
            return;
        }

        int cdTime = OptionCDManager.CheckOptionIsInCd(OptionCDType.Location, 0);
        if (cdTime > 0)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(8033, cdTime));
            return;
        }

        ControlManager.Get<MomentControl>().GetLocation();
    }

    private void OnAddClick()
    {
        // No menu once three images are queued.
        if (_control.uploadImgList.Count >= 3)
        {
            return;
        }

        // Two choices: take a photo, or call SelectImgs(1).
        List<MenuBtnInfo> btns = new List<MenuBtnInfo>();
        MenuBtnInfo info = new MenuBtnInfo
        {
            text = LanguageManager.GetWord(1000316),
            clickCallBack = (data) =>
            {
                _control.TakePhotoForImg();
            }
        };
        btns.Add(info);
        info = new MenuBtnInfo
        {
            text = LanguageManager.GetWord(1000317),
            clickCallBack = (obj) =>
            {
                _control.SelectImgs(1);
            }
        };
        btns.Add(info);

        // The pointer is converted to UI coordinates, shifted by half the UI size, then offset by
        // 150 and 80. With a 1280x720 UI, a pointer at (640,360) places the menu at (150,80).
        Vector3 pos = PositionUtil.ScreenPos2UIPos(Input.mousePosition);
        float x = pos.x - GlobalDefine.UI_WIDTH / 2f;
        float y = pos.y - GlobalDefine.UI_HEIGHT / 2f;
        ViewManager.Get<WndButtonsMenu>().Show(null, btns, x + 150f, y + 80f, false, false, null);
    }

}
