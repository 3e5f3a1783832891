/*
 * Runs the battle countdown window. ShowLimitTime sets the seconds and restarts a one-second
 * timer, and ChangeTime decrements the count and shows it as minutes and seconds. On each tick it
 * also tracks a revival time read from CommonDataManager against server time. The revival label is
 * created lazily by cloning the time label, and when the time passes it requests revival. A
 * scene-load listener hides the window whenever the new scene is not a battle scene.
 */
using System;
using game_common.net_msg;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;

public class WndFightTime : WndBase
{
    Text _lblTime; //倒计时     
    private int _totoTime;
    private int _timerId;
    private int _curTime;

    private Text _txtReliveTime;
    private int _nextReliveTime;
    private bool _isWaitingRelive;

    public override void Init()
    {
        base.Init();
        EventManager.Regist(EventEnum.onSceneLoaded, ListenSceneChanged);
    }

    protected override void InitUI()
    {
        base.InitUI();
        _lblTime = GetComponent<Text>("TimeRemaind/lblTime");
    }

    public int CurTimeSc
    {
        get { return _curTime; }
    }

    public void ShowLimitTime(int limitTime)
    {
        _totoTime = limitTime;
        _curTime = limitTime;
        // The old timer is removed first, so calling ShowLimitTime again does not leave two timers
        // running.
        TimerManager.UnRegist(_timerId);
        _timerId = TimerManager.Regist(1, ChangeTime, _totoTime);
    }

    /// <summary>
    /// 更新复活信息
    /// </summary>
    private void UpdateReliveInfo()
    {
        var data = CommonDataManager.Get(CommonDataEnum.ReliveTime);
        _nextReliveTime = data == null ? 0 : data.int_value;
        // The player is waiting while the stored revival time is at or after server time; missing
        // data gives 0.
        _isWaitingRelive = _nextReliveTime >= Util.GetServerTime();

        if (_isWaitingRelive)
        {
            if (_txtReliveTime == null)
            {
                // The revival label is cloned only once and placed 53 units left of and 50 units
                // below the time label.
                var go = GameObject.Instantiate(_lblTime.gameObject);
                go.name = "txtReliveTime";
                _txtReliveTime = UnityUtils.Search<Text>(go);
                _txtReliveTime.horizontalOverflow = HorizontalWrapMode.Overflow;
                UnityUtils.AddChild(_lblTime.transform.parent, _txtReliveTime, true);
                var vec = _lblTime.rectTransform.localPosition;
                vec.x -= 53;
                vec.y -= 50;
                _txtReliveTime.rectTransform.localPosition = vec;
            }
        }
        else if (!_isWaitingRelive && _txtReliveTime != null)
        {
            // When there is no pending revival, an existing revival label is hidden rather than
            // destroyed.
            _txtReliveTime.SetActive(false);
        }
    }

    //收到回复信息
    private void ListenReliveTimeUpdate(object obj)
    {
        UpdateReliveInfo();
    }

    private void ListenSceneChanged(object obj)
    {
        if (!SceneControl.IsInBattleScene)
        {
            IsVisible = false;
        }
    }

    protected override void RegistEvents()
    {
        base.RegistEvents();
        // Unlike the scene listener registered in Init, this revival-time listener is registered
        // through RegistEvents.
        RegistEvent(EventEnum.OnReliveTimeUpdate, ListenReliveTimeUpdate);
    }

    protected override void OnShow()
    {
        base.OnShow();
        _lblTime.text = Util.FormatTime(_curTime, TimeFormatType.Min_Sec);
        UpdateReliveInfo();
    }

    protected override void OnHide()
    {
        base.OnHide();
        TimerManager.UnRegist(_timerId);
        // Clears the stored limit along with the timer.
        _totoTime = 0;
    }

    private void ChangeTime(int timerId)
    {
        _curTime--;
        if (_lblTime != null)
            _lblTime.text = Util.FormatTime(_curTime, TimeFormatType.Min_Sec);

        //处理竞技场复活
        if (_isWaitingRelive && _txtReliveTime != null)
        {
            // For example, revival at 1005 with server time 1000 shows 5. Once the difference is
            // negative, the flag is cleared, so MsgDoRevival(0) is sent only once per wait.
            int deTime = _nextReliveTime - Util.GetServerTime();
            if (deTime >= 0)
            {
                _txtReliveTime.text = String.Format(LanguageManager.GetWord(1000134), deTime);
                _txtReliveTime.SetActive(true);
            }
            else
            {
                _isWaitingRelive = false;
                _txtReliveTime.SetActive(false);
                SceneModel model = ModelManager.Get<SceneModel>();
                model.MsgDoRevival(0);
            }
        }
    }

    public override void Dispose()
    {
        base.Dispose();
        _totoTime = 0;
    }
}
