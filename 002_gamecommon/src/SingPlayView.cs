/*
 * Playback bar for a recorded song. It works in one of two modes, set by the last SetInfo call:
 * remote playback by voice id through SingControl.PlaySing, or a local file through
 * RecordUtility.PlayLocal. Only local playback runs a timer here that moves the elapsed-time text
 * and the slider. Every change of playState updates SingModel.IsSingPlaying, which mutes or
 * restores background music, and swaps the play and stop buttons. Reset stops the timer and any
 * playing song and returns to the normal state.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
public class SingPlayView : BaseSubView
{
    SingPlayState _playState;
    public SingPlayState playState
    {
        get { return _playState; }
        set
        {
            if (_playState == value)
            {
                return;
            }
            _playState = value;
            SingModel.IsSingPlaying = (_playState == SingPlayState.playing);
            UpdatePlayeState();
        }
    }
    void UpdatePlayeState()
    {
        // Stop shows only while playing, and play shows only in the normal state. Any other state
        // hides both.
        _stopBtn.SetActive(playState == SingPlayState.playing);
        _playImg.gameObject.SetActive(playState == SingPlayState.normal);
    }
    Text _beginTimeTxt;
    Text _endTimeTxt;
    Image _playImg;
    GameObject _stopBtn;
    Slider _slider;
    int _timerId;
    /// <summary>
    /// Timer ticks since playback began, at 50 ticks per second.
    /// </summary>
    int _recordTime;

    System.Func<bool> _checker;

    string _voiceId;
    int _singEndTime;

    bool _isLocal;
    string _localPath;
    SpecialActivityType _type;

    protected override void InitView()
    {
        base.InitView();
        _beginTimeTxt = GetComponent<Text>("beginTime");
        if (_beginTimeTxt == null)
        {
            // Falls back to a text under the slider's handle when there is no top-level beginTime
            // child.
            _beginTimeTxt = GetComponent<Text>("bar/Handle Slide Area/Handle/beginTime");
        }
        _endTimeTxt = GetComponent<Text>("endTime");
        // The slider only shows progress and cannot be dragged.
        _slider = GetComponent<Slider>("bar"); _slider.interactable = false;
        _playImg = GetComponent<Image>("playBtn");
        _stopBtn = GetGameObject("stopBtn"); _stopBtn.SetActive(false);
        UIButton.Get(_playImg.gameObject)._onClick = OnPlayBtnClick;
        UIButton.Get(_stopBtn)._onClick = OnStopBtnClick;


    }

    public void SetInfoLocal(string path, SpecialActivityType type, int time, System.Func<bool> checker)
    {
        _isLocal = true;
        _localPath = path;
        _type = type;
        _singEndTime = time;
        _checker = checker;
        UpdateTimeTxt();
    }

    public void SetInfo(string id, int time, System.Func<bool> playChecker)
    {
        _isLocal = false;
        _voiceId = id;
        _singEndTime = time;
        if (string.IsNullOrEmpty(id))
        {
            // An empty id shows zero for both times and returns before the checker is stored.
            _endTimeTxt.text = Util.FormatTime(0, TimeFormatType.Min_Sec, "{0}:{1}");
            _beginTimeTxt.text = Util.FormatTime(0, TimeFormatType.Min_Sec, "{0}:{1}");
            _slider.value = 0;
            return;
        }
        UpdateTimeTxt();
        _checker = playChecker;
    }

    void UpdateTimeTxt()
    {
        _endTimeTxt.text = Util.FormatTime(_singEndTime, TimeFormatType.Min_Sec, "{0}:{1}");
        _beginTimeTxt.text = Util.FormatTime(0, TimeFormatType.Min_Sec, "{0}:{1}");
        _slider.value = 0;
    }

    private void OnPlayBtnClick(GameObject go)
    {
        if (!_isLocal)
        {
            if (string.IsNullOrEmpty(_voiceId))
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1000305));
                return;
            }
        }
        else
        {
            // Local playback needs a checker that returns true. Without a checker, playback is
            // blocked.
            if (_checker == null || !_checker())
            {
                return;
            }
        }
        // A tap while playing is ignored instead of restarting playback.
        if (_playState == SingPlayState.playing)
        {
            return;
        }
        Play();

    }

    public void Play()
    {
        if (!_isLocal)
        {
            if (!string.IsNullOrEmpty(_voiceId))
            {
                SingControl.PlaySing(_voiceId, _checker);
                playState = SingPlayState.playing;
            }
        }
        else
        {
            RecordUtility.PlayLocal(_localPath, _type);
            playState = SingPlayState.playing;

            PlayTimer();
        }
    }

    public void PlayTimer()
    {
        StopTimer();
        _recordTime = 0;
        // Ticks every 0.02 s, for at most _singEndTime * 50 ticks. For a 30 s song that is 1500
        // ticks, the slider reads 0.5 at tick 750, and the integer check below ends playback once
        // whole seconds reach 30.
        _timerId = TimerManager.Regist(0.02f,
                id =>
                {
                    _recordTime++;
                    _beginTimeTxt.text = Util.FormatTime(_recordTime / 50f, TimeFormatType.Min_Sec, "{0}:{1}");
                    _slider.value = (float)(_recordTime / 50f) / _singEndTime;
                    if (_recordTime / 50 >= _singEndTime)
                    {
                        Reset();
                        playState = SingPlayState.normal;
                    }
                },
                _singEndTime * 50     
        );
    }

    void StopTimer()
    {
        if (_timerId != 0)
        {
            TimerManager.UnRegist(_timerId);
            _timerId = 0;
        }
    }

    void Reset()
    {
        StopTimer();
        _recordTime = 0;
        _slider.value = 0;
        // Checked before the state is reset below, so the song is stopped only if it was playing.
        if (playState == SingPlayState.playing)
        {
            SingControl.StopPlayingSong();
        }
        playState = SingPlayState.normal;
        _endTimeTxt.text = Util.FormatTime(_singEndTime, TimeFormatType.Min_Sec, "{0}:{1}");
        _beginTimeTxt.text = Util.FormatTime(_recordTime / 50f, TimeFormatType.Min_Sec, "{0}:{1}");
    }

    public void Clear()
    {
        // With the end time set to zero, Reset shows zero for both times.
        _singEndTime = 0;
        Reset();
    }

    private void OnStopBtnClick(GameObject go)
    {
        if (_playState == SingPlayState.normal)
        {
            return;
        }
        Reset();
        playState = SingPlayState.normal;
    }

}
