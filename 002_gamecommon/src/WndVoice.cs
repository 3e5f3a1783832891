/*
 * Overlay for recording and releasing voice input. SetDisplay picks the state; OnShow applies it
 * and, for recording, starts a one-second timer that counts down from voiceSeconds. The remaining
 * time is the current seconds from LoginModel minus ChatModel.startTalkTime, subtracted from the
 * limit. At zero, ChatControl is told to send and stop. Showing sets GlobalDefine.recordVoice and
 * sends the begin event; hiding clears the flag, stops the timer and sends the end event.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 录音与播放语音界面
/// </summary>
public class WndVoice : WndBase
{
    Text _canVoiceText;
    Text _tipsText;
    GameObject _luyingGo;
    GameObject _songkaiGo;
    VoiceDisplayState _state;

    /// <summary>
    /// Format string with one placeholder for the seconds left, loaded when the field is
    /// initialized.
    /// </summary>
    string _canVoiceSecondsStr = LanguageManager.GetWord(1000326);
  
 

    /// <summary>
    /// Maximum recording length in seconds.
    /// </summary>
    int voiceSeconds = 15;

    TwoDSoundManager _twoDSoundManager;
    //初始化
    public override void Init()
    {
        base.Init();
        _uiLayerConfig = UIConfig.UILayer.toppopup;
        _twoDSoundManager = ControlManager.Get<TwoDSoundManager>();
    }

    //初始化UI组件
    protected override void InitUI()
    {
        base.InitUI();
        _canVoiceText = GetComponent<Text>("canVoiceSeconds");
        _canVoiceText.text = "";
        _tipsText = GetComponent<Text>("VoiceText");
        _luyingGo = GetGameObject("display/luying");
        _songkaiGo = GetGameObject("display/fangkai");

     
    }

    /// <summary>
    /// Kept so OnShow can drop any earlier timer before registering a new one, and so OnHide can
    /// stop it.
    /// </summary>
    int _timerIndex;
    void LeftVoiceSeconds(int index)
    {
        int curSenconds = ModelManager.Get<LoginModel>().Senconds;
        int usedSeconds = curSenconds - ModelManager.Get<ChatModel>().startTalkTime;
        // Example: talk started at 100 and the clock is at 106, so 6 are used and 9 remain.
        int leftSeconds = voiceSeconds - usedSeconds;

        string shengyuStr = string.Format(_canVoiceSecondsStr, leftSeconds);
        _canVoiceText.text = shengyuStr;
        // The visibility check stops ticks after hiding from forcing a stop; while visible, every
        // tick at or below zero repeats the stop call.
        if (leftSeconds <= 0 && IsVisible)//超过录制时长，需要强制停止
        {
            ControlManager.Get<ChatControl>().curVoiceNeedSend = true;
            ControlManager.Get<ChatControl>().StopSpeech();
        }
    }
    /// <summary>
    /// 设置显示状态
    /// </summary>
    /// <param name="displayState"></param>
    public void SetDisplay(VoiceDisplayState displayState)
    {
        // When hidden, showing runs OnShow, which applies the state and starts the timer; when
        // visible, only the panels switch and the timer is not restarted.
        _state = displayState;
        //显示ui元素
        if (!IsVisible)
        {
            IsVisible = true;
        }
        else
        {
            if (displayState == VoiceDisplayState.LuYing)
            {
                SetActive(true);
            }
            else
            {
                SetActive(false);
            }
        }
    }


    public VoiceDisplayState voiceDisplayState
    {
        get
        {
            return _state;
        }
    }


    //当UI显示时被调用
    protected override void OnShow()
    {
        base.OnShow();

        if (_state == VoiceDisplayState.LuYing)
        {
            SetActive(true);
            _canVoiceText.text = string.Format(_canVoiceSecondsStr, voiceSeconds);
            TimerManager.UnRegist(_timerIndex);
            // A repeat count of int.MaxValue keeps it ticking until OnHide or the next OnShow
            // unregisters it.
            _timerIndex = TimerManager.Regist((float)1f, LeftVoiceSeconds, int.MaxValue);
        }
        else
        {
            SetActive(false);
        }
        //设置当前录音状态为true
        GlobalDefine.recordVoice = true;
        EventManager.Send(EventEnum.onBeginRecordAudio);
    }

    void SetActive(bool value)
    {
        // Does nothing until InitUI has found both display objects.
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

    //当UI隐藏时被调用
    protected override void OnHide()
    {
        base.OnHide();

        //设置当前录音状态为false
        GlobalDefine.recordVoice = false;
        TimerManager.UnRegist(_timerIndex);

        EventManager.Send(EventEnum.onEndRecordAudio);
    }
}
