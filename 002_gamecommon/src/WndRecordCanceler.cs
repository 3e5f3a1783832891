/*
 * Runs the recording countdown popup. Show stores a per-second callback and a time-up callback and
 * makes the window visible. OnShow then registers a one-second timer that updates the
 * remaining-seconds text, calls the per-second callback, and after _voiceSeconds ticks calls the
 * time-up callback and hides the window. SetDisplay switches between the "luying" and "fangkai"
 * display objects. Background music is turned off while the popup is shown and is restored from
 * the sound setting when it hides.
 */
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;

//录制提示框显示状态
public enum VoiceDisplayState
{
    /// <summary>
    /// LuYing shows the "luying" object and the countdown text. SongKai shows the "fangkai" object
    /// and hides the countdown.
    /// </summary>
    LuYing = 0,
    SongKai = 1,
}

/// <summary>
/// 录音取消界面
/// </summary>
public class WndRecordCanceler : WndBase
{
    private Text _canVoiceText;

    private Text _tipsText;

    private GameObject _luyingGo;

    private GameObject _songkaiGo;

    /// <summary>
    /// A format string from the language table. Slot {0} receives the remaining seconds.
    /// </summary>
    private string _canVoiceSecondsStr = LanguageManager.GetWord(1000326);

    private int _voiceSeconds = 15;

    private VoiceDisplayState _state;

    private System.Action _secondCallback;

    private System.Action _timeupCallback;

    private int _timerIndex;

    private int _time;

    protected override void InitUI()
    {
        base.InitUI();

        _canVoiceText = this.GetComponent<Text>("canVoiceSeconds");
        _canVoiceText.text = "";

        _tipsText = this.GetComponent<Text>("VoiceText");

        _luyingGo = GetGameObject("display/luying");

        _songkaiGo = GetGameObject("display/fangkai");
    }

    public void SetDisplay(VoiceDisplayState displayState)
    {
        _state = displayState;
        // When the popup is hidden this only shows it, and OnShow then resets the state to LuYing.
        if (!IsVisible)
        {
            IsVisible = true;
            return;
        }
        if (displayState == VoiceDisplayState.LuYing)
        {
            SetActive(true);
        }
        else
        {
            SetActive(false);
        }
    }

    public void Show(int totalTime, System.Action secondHandler, System.Action timeupHandler)
    {
        totalTime = _voiceSeconds;
        _secondCallback = secondHandler;
        _timeupCallback = timeupHandler;
        this.IsVisible = true;
    }

    public VoiceDisplayState voiceDisplayState
    {
        get
        {
            return _state;
        }
    }

    protected override void OnShow()
    {
        base.OnShow();

        _state = VoiceDisplayState.LuYing;

        if (_state == VoiceDisplayState.LuYing)
        {
            SetActive(true);

            _canVoiceText.text = string.Format(_canVoiceSecondsStr, _voiceSeconds);

            // Any earlier timer is removed before a new one is registered, so only one countdown
            // ticks. The repeat count of int.MaxValue means the timer runs until OnHide removes
            // it.
            TimerManager.UnRegist(_timerIndex);
            _time = 0;
            _timerIndex = TimerManager.Regist(1f, LeftVoiceSeconds, int.MaxValue);
        }
        else
        {
            SetActive(false);
        }

        ControlManager.Get<TwoDSoundManager>().SetBGMOpen(false);
    }

    void LeftVoiceSeconds(int id)
    {
        _time++;
        // For example, after the 3rd tick of 15 the text shows 12. On the 15th tick the time-up
        // callback runs and the popup hides itself.
        string str = string.Format(_canVoiceSecondsStr, _voiceSeconds - _time);
        _canVoiceText.text = str;

        if(_secondCallback != null)
        {
            _secondCallback();
        }

        if(_time >= _voiceSeconds)
        {
            if(_timeupCallback != null)
            {
                _timeupCallback();
            }
            
            this.IsVisible = false;
        }        
    }

    protected override void OnHide()
    {
        base.OnHide();
        _time = 0;
        TimerManager.UnRegist(_timerIndex);
        // Music is turned back on only when the sound setting equals 1.
        ControlManager.Get<TwoDSoundManager>().SetBGMOpen(true == (1 == SettingModel.Sound));
    }

    private void SetActive(bool value)
    {
        // Both display objects must exist. The countdown text is shown only with the LuYing
        // display.
        if (_luyingGo != null && _songkaiGo != null)
        {
            _luyingGo.SetActive(value);
            _songkaiGo.SetActive(!value);
            _canVoiceText.gameObject.SetActive(value);

            if (value)
            {
                _tipsText.text = LanguageManager.GetWord(1000327);
            }
            else
            {
                _tipsText.text = LanguageManager.GetWord(1000328);
            }
        }
    }
}
