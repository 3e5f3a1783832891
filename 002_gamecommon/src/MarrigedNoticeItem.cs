/*
 * Drives a small wedding notice button that stays hidden until a MarrigeReadyStart event arrives.
 * It appears when the wedding in MarryModel.marrigeEnterData starts within 302 seconds or has
 * already started. While shown, a one-second timer counts down to the start, and a second one-shot
 * timer hides the button at the slot's end time. Both timer ids are kept so that refreshing or
 * hiding can unregister them first. Times are seconds-of-day from ConfigWeddingdate added to the
 * server's midnight.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;

public class MarrigedNoticeItem
{
    private GameObject _gameObject;
    private Button _btnItem;
    private Text _timeText;
    private int _timerCount;
    /// <summary>
    /// -1 marks that no countdown timer is registered, and RemoveTimer checks for it.
    /// </summary>
    private int _timerId = -1;
    /// <summary>
    /// -1 marks that no end timer is registered.
    /// </summary>
    private int _timerEndId = -1;
    private GameObject _goEffect;
    private bool isOpenShow = false;

    public MarrigedNoticeItem(GameObject go)
    {
        _gameObject = go;
        _gameObject.SetActive(false);
        InitUI();
    }

    protected void InitUI()
    {
        _btnItem = _gameObject.GetComponent<Button>();
        _btnItem.onClick.AddListener(OnBtnClickHandler);
        _timeText = UGUITools.GetComponent<Text>(_gameObject, "time");
        RegistEvent();
    }

    private void RegistEvent()
    {
        EventManager.Regist(EventEnum.MarrigeReadyStart, ShowMarrigeTime);
        // Asks the model for wedding start data right away, presumably so a MarrigeReadyStart
        // event can follow.
        ModelManager.Get<MarryModel>().MsgRequestWeddingStar();
    }

    private void OnBtnClickHandler()
    {
        ViewManager.Get<WndMarrigeEnterView>().IsVisible = true;
    }

    private void OnEffectLoaded(GameObject go)
    {
        _goEffect = go;
    }

    public void ShowMarrigeTime(object obj)
    {
        // GetStartTime returns 0 once the start has passed, so the notice shows both in the last
        // 302 seconds before the start and during the wedding.
        if (GetStartTime() > 302)
        {
            return;
        }

        if (_gameObject == null)
        {
            return;
        }

        _gameObject.SetActive(true);
        RefleshView();
    }

    private void RefleshView()
    {
        _timeText.text = "";
        // The old countdown is cleared before the new count is set, because RemoveTimer also
        // zeroes _timerCount.
        RemoveTimer();
        _timerCount = GetStartTime();
        // No countdown is started once the wedding has begun, and the time text stays blank.
        if (_timerCount > 0)
        {
            BeginTimer();
        }
        UpdateMarrigeEnd();
    }

    private void UpdateMarrigeEnd()
    {
        //波次结束判断
        var key = ModelManager.Get<MarryModel>().marrigeEnterData.key;
        var configWeddingdate = ConfigManager.GetConfig<ConfigWeddingdate>(key);

        var nowDateTime = Util.GetServerDataTime();
        var todayZeroDateTime = Util.CovertDateTimeInt(new DateTime(nowDateTime.Year, nowDateTime.Month, nowDateTime.Day));
        var nowSecond = Util.GetServerTime();

        // For example, with endtime 45000, midnight M and now M+44000, the notice hides in 1000
        // seconds.
        var endTime = configWeddingdate.endtime + todayZeroDateTime - nowSecond;
        endTime = endTime > 0 ? endTime : 1; //小于0 定时器无法触发
        // The previous end timer is dropped first, so repeated refreshes leave only one pending
        // hide.
        TimerManager.UnRegist(_timerEndId);
        _timerEndId = TimerManager.Regist(endTime, (id) =>
        {
            HideMarrigeTime();
        }, 1);
    }

    public void HideMarrigeTime()
    {
        TimerManager.UnRegist(_timerEndId);
        _timerEndId = -1;

        _timerCount = 0;
        RemoveTimer();
        if (_gameObject != null) _gameObject.SetActive(false);
    }

    private int GetStartTime()
    {
        // Returns the seconds until today's start, or 0 if it has passed. For example, starttime
        // 72000 at M+71800 gives 200.
        var timeInt = 0;
        var key = ModelManager.Get<MarryModel>().marrigeEnterData.key;
        var configWeddingdate = ConfigManager.GetConfig<ConfigWeddingdate>(key);
        var serverTimeInt = configWeddingdate.starttime;
        var nowDateTime = Util.GetServerDataTime();
        var todayZeroDateTime = Util.CovertDateTimeInt(new DateTime(nowDateTime.Year, nowDateTime.Month, nowDateTime.Day));
        var nowSecond = Util.GetServerTime();
        if (serverTimeInt + todayZeroDateTime > nowSecond)
        {
            timeInt = serverTimeInt + todayZeroDateTime - nowSecond;
        }
        return timeInt;
    }

    private void BeginTimer()
    {
        _timerId = TimerManager.Regist(1.0f, (id) =>
        {
            // The text starts blank and first shows count-1 after one second. For example, 3 shows
            // 00:02, 00:01 and 00:00, and the next tick clears the text and stops the timer.
            _timerCount--;
            if (_timerCount >= 0)
            {
                _timeText.text = Util.FormatTime(_timerCount, TimeFormatType.Min_Sec);
            }
            else
            {
                _timeText.text = "";
                RemoveTimer();
            }
        }, int.MaxValue);
    }

    private void RemoveTimer()
    {
        _timerCount = 0;
        if (_timerId != -1)
        {
            TimerManager.UnRegist(_timerId);
            _timerId = -1;
        }
    }

    /// <summary>
    /// Besides the timers, the event handler must be removed, or it would keep running on this item
    /// after disposal.
    /// </summary>
    public void Dispose()
    {
        HideMarrigeTime();
        EventManager.UnRegist(EventEnum.MarrigeReadyStart, ShowMarrigeTime);
    }
}
