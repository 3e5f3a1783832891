/*
 * Window for recording, replaying and submitting a sung clip. The record state is kept in
 * SingModel.recordState (noRecord, recording, saving, recorded), and the view refreshes from it on
 * every OnSingRecordStateChange event. The playback state is kept in singPlayState and copied into
 * the static SingModel.IsSingPlaying. Recording and replay each run a TimerManager timer that
 * updates the time label. The record timer counts recordTime up to RecordingTime and then saves;
 * the play timer counts up to the recorded length. Submitting uploads the saved file through
 * RecordUtility and sends the text, voice id and length through SingModel.
 */
using UnityEngine;
using UnityEngine.UI;

public class WndSingRecord : WndBase
{
    #region private field
    /// <summary>
    /// Cap in seconds. It is passed to RecordUtility.Start and is also the count at which
    /// OnTimeUpdate stops and saves the take.
    /// </summary>
    private const int RecordingTime = 90;
    private Button _closeBtn;
    private Text _desTxt;
    private Text _timeTxt;
    private InputFieldII _input;
    private GameObject _recordBtn;
    private GameObject _stopBtn;
    private GameObject _listenBtn;
    private GameObject _submitBtn;
    private GameObject _delBtn;
    private GameObject _stopPlayBtn;
    /// <summary>
    /// timeId drives the recording counter and playTimerId the replay counter. A value of 0 means
    /// no timer is running, and ClearTimer and ClearPlayTimer rely on this.
    /// </summary>
    private int timeId;
    /// <summary>
    /// Length of the current take in seconds. It also sets the replay duration and is the length
    /// sent on submit.
    /// </summary>
    private int recordTime;
    private SingModel _model;
    private SingControl _control;
    private SingPlayState _singPlayState;
    #endregion

    private int playTimerId;

    private int timerCounter;
    public SingPlayState singPlayState
    {
        get
        {
            return _singPlayState;
        }

        // Writing the same value returns early. Any other value updates the static playing flag
        // and the listen and stop-play buttons together.
        set
        {
            if (value == _singPlayState)
            {
                return;
            }
            _singPlayState = value;
            SingModel.IsSingPlaying = _singPlayState == SingPlayState.playing;
            UpdateSingPlayState();
        }
    }

    private void UpdateSingPlayState()
    {
        _stopPlayBtn.SetActive(_singPlayState == SingPlayState.playing);
        _listenBtn.SetActive(_singPlayState == SingPlayState.normal);
    }

    public override void Init()
    {
        base.Init();
        this.wndType = WndType.NeedBg;
        _disposeOnSceneDispose = true;
        _model = ModelManager.Get<SingModel>();
        _control = ControlManager.Get<SingControl>();
    }

    protected override void InitUI()
    {
        base.InitUI();
        _closeBtn = this.GetComponent<Button>("CommonPopupWnd2/CommonCloseBtn");
        _closeBtn.onClick.AddListener(OnCloseBtnClick);
        _recordBtn = GetGameObject("recordBtn");
        UIButton.Get(_recordBtn)._onClick = OnRecordBtnClick;
        _listenBtn = GetGameObject("listenBtn");
        UIButton.Get(_listenBtn)._onClick = OnListenBtnClick;
        _submitBtn = GetGameObject("submitBtn");
        UIButton.Get(_submitBtn)._onClick = OnSumitBtnClick;
        _stopBtn = GetGameObject("stopBtn");
        UIButton.Get(_stopBtn)._onClick = OnStopBtnClick;
        _delBtn = GetGameObject("delBtn");
        UIButton.Get(_delBtn)._onClick = OnDelBtnClick;
        _stopPlayBtn = GetGameObject("stopPlayBtn");
        _stopPlayBtn.SetActive(false);
        UIButton.Get(_stopPlayBtn)._onClick = OnStopPlayClick;
        _input = _input = GetGameObject("input").AddMissingComponent<InputFieldII>();
        _input.textComponent = this.GetComponent<Text>("input/Text");
        _input.placeholder = this.GetComponent<Text>("input/Placeholder");
        _input.lineType = InputFieldII.LineType.MultiLineSubmit;
        _input.characterLimit = 30;
        // Tapping the input installs a static callback on InputFieldII. The callback opens the
        // native edit box with the current text, the full screen width and a ninth of the screen
        // height, e.g. 120 on a screen 1080 pixels high.
        UIEventListener.Get(_input.gameObject)._onClick = (gameObject) =>
        {
            InputFieldII._callback = () =>
            {
                var height = Screen.height / 9;
                var width = Screen.width;
                SDK.ShowEditorBox(_input.text, "30", "0", "0", "30", width.ToString(), height.ToString());
            };
        };
        _desTxt = this.GetComponent<Text>("txts/desTxt");
        _timeTxt = this.GetComponent<Text>("txts/timeTxt");
        _timeTxt.text = "0:00";
        UpdateViewState();
    }

    /// <summary>
    /// Only noRecord shows the description; every other state shows the time label instead. Listen
    /// and delete are drawn at half alpha unless a finished recording exists, and the record button
    /// is hidden while recording.
    /// </summary>
    private void UpdateViewState()
    {
        switch (_model.recordState)
        {
            case SingRecordState.noRecord:
                 _desTxt.text = LanguageManager.GetWord(110000);
                break;
            case SingRecordState.recording:
                 _desTxt.text = LanguageManager.GetWord(110001);
                break;
            case SingRecordState.saving:
                break;
            case SingRecordState.recorded:
                break;
        }
        _desTxt.gameObject.SetActive(_model.recordState == SingRecordState.noRecord);
        _timeTxt.gameObject.SetActive(_model.recordState != SingRecordState.noRecord);
        SetPlayDelColor(_model.recordState != SingRecordState.recorded);
        _recordBtn.gameObject.SetActive(_model.recordState != SingRecordState.recording);
    }

    /// <summary>
    /// True dims both buttons to half alpha; false draws them fully opaque.
    /// </summary>
    private void SetPlayDelColor(bool alpha)
    {
        if (alpha)
        {
            _delBtn.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
            _listenBtn.GetComponent<Image>().color = new Color(1f, 1f, 1f, 0.5f);
        }
        else
        {
            _delBtn.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
            _listenBtn.GetComponent<Image>().color = new Color(1f, 1f, 1f, 1f);
        }
    }

    /// <summary>
    /// Unregisters the state handler, stops both timers, stops any replay and resets the static
    /// playing flag before closing RecordUtility, so nothing keeps ticking or playing after the
    /// window hides.
    /// </summary>
    protected override void OnHide()
    {
        base.OnHide();
        EventManager.UnRegist(EventEnum.OnSingRecordStateChange, OnSingStateChange);
        ClearTimer();
        ClearPlayTimer();
        isUploading = false;
        if (_singPlayState == SingPlayState.playing)
        {
            SingControl.StopPlayingSong();
            singPlayState = SingPlayState.normal;
        }
        SingModel.IsSingPlaying = false;
        RecordUtility.Close();
    }
    protected override void OnShow()
    {
        base.OnShow();
        EventManager.Regist(EventEnum.OnSingRecordStateChange, OnSingStateChange);
    }


    private void OnSingStateChange(object obj)
    {
        UpdateViewState();
    }

    /// <summary>
    /// Closing in the middle of a recording drops the take back to noRecord. In any other state the
    /// window just hides and the model keeps its state.
    /// </summary>
    private void OnCloseBtnClick()
    {
        if (_model.recordState == SingRecordState.recording)
        {
            _model.recordState = SingRecordState.noRecord;
            SingControl.StopPlayingSong();
            ClearTimer();
            ClearPlayTimer();
        }
        this.IsVisible = false;
    }

    /// <summary>
    /// After the first call timeId is 0, so later calls do nothing.
    /// </summary>
    private void ClearTimer()
    {
        if (timeId != 0)
        {
            TimerManager.UnRegist(timeId);
            this.timeId = 0;
        }
    }

    /// <summary>
    /// Also resets the replay counter, so the next replay starts from 0:00.
    /// </summary>
    private void ClearPlayTimer()
    {
        timerCounter = 0;
        if (playTimerId != 0)
        {
            TimerManager.UnRegist(playTimerId);
            this.playTimerId = 0;
        }
    }

    /// <summary>
    /// From noRecord a take starts at once; from any other state a confirm dialog is shown first,
    /// and confirming stops any replay before starting over. Both paths zero the counter, start the
    /// timer, stop SDK sound and start RecordUtility for at most RecordingTime seconds.
    /// </summary>
    private void OnRecordBtnClick(GameObject go)
    {
        if (_model.recordState == SingRecordState.noRecord)
        {
            recordTime = 0;
            UpdateTimeText();
            timeId = TimerManager.Regist(1, OnTimeUpdate, 100);
            SDK.StopSound();
            RecordUtility.Start(RecordingTime, SpecialActivityType.Sing);
            _model.recordState = SingRecordState.recording;
            SingModel.IsSingPlaying = true;
        }
        else
        {
            var confirmWnd = ViewManager.Get<WndCommonConfirm>();
            confirmWnd.SetInfo("", LanguageManager.GetWord(110021), () =>
            {
                if (singPlayState == SingPlayState.playing)
                {
                    ClearPlayTimer();
                    SingControl.StopPlayingSong();
                    singPlayState = SingPlayState.normal;
                }
                recordTime = 0;
                UpdateTimeText();
                timeId = TimerManager.Regist(1, OnTimeUpdate, 100);
                SDK.StopSound();
                RecordUtility.Start(RecordingTime, SpecialActivityType.Sing);
                SingModel.IsSingPlaying = true;
                _model.recordState = SingRecordState.recording;
            }, null, 0, 0, ConfirmTickType.Cancel);
        }
    }

    /// <summary>
    /// Runs once per tick. When the count reaches 90 the timer is cleared and the take is saved,
    /// which moves the state to saving.
    /// </summary>
    private void OnTimeUpdate(int id)
    {
        recordTime++;
        UpdateTimeText();
        if (recordTime >= RecordingTime)
        {
            ClearTimer();
            StopAndSaveRecord();
            SingModel.IsSingPlaying = false;
        }
    }

    private void UpdateTimeText()
    {
        _timeTxt.text = Util.FormatTime(recordTime, TimeFormatType.Min_Sec, "{0}:{1}");
    }
    /// <summary>
    /// Acts only while recording. Takes shorter than the minimum in const config 121009 are thrown
    /// away: with a minimum of 10, a 6-second take stops the recorder, shows tip 110020 and returns
    /// to noRecord. If that config is missing, every take is saved.
    /// </summary>
    private void OnStopBtnClick(GameObject go)
    {
        if (_model.recordState == SingRecordState.recording)
        {
            SingModel.IsSingPlaying = false;
            ConfigConstconfig constConfig = ConfigManager.GetConfig<ConfigConstconfig>(121009);
            if (constConfig != null)
            {
                int min_sing_time = (int)constConfig.ConstValue;
                if (recordTime < min_sing_time)
                {
                    RecordUtility.Stop();
                    ClearTimer();
                    QuickTips.ShowMsg(110020);
                    recordTime = 0;
                    _model.recordState = SingRecordState.noRecord;
                    return;
                }
            }
            StopAndSaveRecord();
        }
    }

    /// <summary>
    /// Leaves the state at saving. Listen and submit refuse to act until the state becomes
    /// recorded.
    /// </summary>
    private void StopAndSaveRecord()
    {
        ClearTimer();
        RecordUtility.StopAndSaveRecord(SingUtil.SingTempPath, SingUtil.SingRecordPath);
        _model.recordState = SingRecordState.saving;
    }

    /// <summary>
    /// Deleting needs a finished recording and no replay in progress. The dialog calls
    /// SingControl.DeleteLocalSing when confirmed.
    /// </summary>
    private void OnDelBtnClick(GameObject go)
    {
        if (_model.recordState != SingRecordState.recorded)
        {
            QuickTips.ShowErrorMsg(580004);
            return;
        }
        if (singPlayState == SingPlayState.playing)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001983));
            return;
        }

        ViewManager.Get<WndCommonConfirm>().SetInfo("", LanguageManager.GetWord(110021), SingControl.DeleteLocalSing,
            null, 0, 0, ConfirmTickType.Cancel);
    }
    private void OnStopPlayClick(GameObject go)
    {
        // Returns only when there is neither a recording nor a replay. Otherwise the label is
        // reset to the take length and playback stops.
        if (_model.recordState != SingRecordState.recorded && singPlayState != SingPlayState.playing)
        {
            return;
        }
        _timeTxt.text = Util.FormatTime(recordTime, TimeFormatType.Min_Sec, "{0}:{1}");
        ClearPlayTimer();
        SingControl.StopPlayingSong();
        singPlayState = SingPlayState.normal;
        SingModel.IsSingPlaying = false;
    }
    /// <summary>
    /// The three checks below mean only the recorded state can start playback.
    /// </summary>
    private void OnListenBtnClick(GameObject go)
    {
        if (_model.recordState == SingRecordState.noRecord)
        {
            QuickTips.ShowErrorMsg(580004);
            return;
        }
        if (_model.recordState == SingRecordState.recording)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000324));
            return;
        }
        if (_model.recordState == SingRecordState.saving)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000325));
            return;
        }
        RecordUtility.PlayLocal(SingUtil.SingRecordPath, SpecialActivityType.Sing);
        _timeTxt.text = Util.FormatTime(0, TimeFormatType.Min_Sec, "{0}:{1}");
        ClearPlayTimer();
        singPlayState = SingPlayState.playing;
        SingModel.IsSingPlaying = true;
        // Replay timer, with recordTime passed as the third argument. For example, a 45-second
        // take ticks 45 times and updates the label each time, then the timer clears itself and
        // the play state goes back to normal.
        playTimerId = TimerManager.Regist(1, (id) =>
        {
            timerCounter++;
            _timeTxt.text = Util.FormatTime(timerCounter, TimeFormatType.Min_Sec, "{0}:{1}");
            if (timerCounter >= recordTime)
            {
                ClearPlayTimer();
                singPlayState = SingPlayState.normal;
            }
        }, recordTime);
    }
    private void OnSumitBtnClick(GameObject go)
    {
        // Submitting requires a recorded take and non-empty text that passes the chat filter. A
        // confirm dialog is shown before SubmitAction runs.
        if (_model.recordState == SingRecordState.noRecord || _model.recordState == SingRecordState.recording)
        {
            QuickTips.ShowErrorMsg(580005);
            return;
        }
        if (_model.recordState == SingRecordState.saving)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000325));
            return;
        }
        if (string.IsNullOrEmpty(_input.text))
        {
            QuickTips.ShowErrorMsg(580002);
            return;
        }
        else
        {
            if (ModelManager.Get<ChatModel>().ContainsFilter(_input.text))
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1000323));
                return;
            }
        }
        ViewManager.Get<WndCommonConfirm>().SetInfo(LanguageManager.GetWord(1000042), LanguageManager.GetWord(110013),
            SubmitAction, null, 0, 0, ConfirmTickType.Cancel);
    }

    private void SubmitAction()
    {
        ClearTimer();
        isUploading = true;
        // If the upload returns an empty voice id, the window stays open and nothing is sent.
        // Otherwise the text, voice id and take length are submitted and the window hides.
        RecordUtility.UploadRecord(SpecialActivityType.Sing, SingUtil.SingRecordPath, (voiceId) =>
        {
            isUploading = false;
            if (string.IsNullOrEmpty(voiceId))
            {
                return;
            }
            _model.MsgSubmitRequest(_input.text, voiceId, recordTime);
            IsVisible = false;
        });
    }

    private bool isUploading = false;
}
