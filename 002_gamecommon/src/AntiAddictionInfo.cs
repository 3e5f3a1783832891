/*
 * Tracks a minor's play limit in PlayerPrefs under two keys: a state (CanLogin or Forbid) and a
 * time value whose meaning depends on that state. While CanLogin, the time key holds seconds
 * played, which SaveAntiAddictionTime adds to and broadcasts. While Forbid, it holds the lockout
 * moment in seconds from GetNowTimeStamp. IsInAntiaddictionTime shows tips at fixed play totals
 * and locks out near three hours, and IsCanLogin lifts the lock after five hours offline.
 */
using UnityEngine;

public class AntiAddictionInfo {

    public static string ADDICTION_PREFS_TIME_KEY = "antiaddictionTimeKey";
    public static string ADDICTION_PREFS_STATE_KEY = "antiaddictionStateKey";
    
    // 防沉迷状态
    public enum State
    {
        None = -1,
        Forbid = 0,
        CanLogin = 1,
    }
    private State _state;
    /// <summary>
    /// Changing the state saves it and calls SaveAntiAddictionTime. In Forbid that stamps the
    /// current time, and in CanLogin it re-saves the play total and raises
    /// OnAntiaddictionTimeChange. Assigning the same value does nothing.
    /// </summary>
    public State state { get { return _state; } set{
            if( _state != value )
            {
                _state = value;
                PlayerPrefs.SetInt(ADDICTION_PREFS_STATE_KEY, (int)_state);
                SaveAntiAddictionTime();
            }
        }}


    private int _lastPlayTime;

    // 进入防沉迷时间
    private const float _inAntiAddictionTime = 60 * 60 * 3.0f;
    /// <summary>
    /// All limits are in seconds: lockout at 10800 (3 h), last warning at 10500 (5 min before
    /// that), earlier tips at 3600 and 7200, and the lock lifts after 18000 (5 h) offline.
    /// </summary>
    public float inAntiAddictionTime { get { return _inAntiAddictionTime; } }

    // 进入防沉迷提示时间
    private const float _inAntiAddictionTipTime = (60 * 60 * 3) - 60 * 5;

    // 第一个节点提示时间
    private const float _inAntiAddictionTip1 = 60 * 60 * 1;
    private const float _inAntiaddictionTip2 = 60 * 60 * 2;

    // 离线时间
    private const float _offIineTime = 60 * 60 * 5;

	public AntiAddictionInfo()
    {
        // 没有设置过时默认置为可登录状态
        if (!PlayerPrefs.HasKey(ADDICTION_PREFS_STATE_KEY))
        {
            _state = State.CanLogin;
            PlayerPrefs.SetInt(ADDICTION_PREFS_STATE_KEY, (int)_state);
        }
        else
        {
            // 读取PlayerPrefs
            _state = (State)System.Enum.Parse(_state.GetType(), PlayerPrefs.GetInt(ADDICTION_PREFS_STATE_KEY).ToString());

        }

        // A stored CanLogin state means every new instance restarts the play total at 0, while a
        // stored Forbid keeps its lockout stamp.
        if (_state == State.CanLogin)
        {
            // 可登录状态下登录游戏防沉迷计时清0
            PlayerPrefs.SetInt(ADDICTION_PREFS_TIME_KEY, 0);
        }
    }

    /// <summary>
    /// 可否登录验证
    /// </summary>
    public bool IsCanLogin()
    {
         // Only players that the verification window marked as minors can ever be refused.
         bool ischildren =ViewManager.Get<WndPlayerInfoChecker>().isChildren;
        if (!ischildren)
        {
            return true;
        }
        
        // In Forbid, the current time is compared with the lockout stamp. For example, stamp 1000
        // and now 19000 differ by 18000, which meets the 5 h limit, so the lock lifts and the play
        // total resets to 0.
        if(_state == State.Forbid)
        {
            int curTime = GetNowTimeStamp();
            int saveTime = PlayerPrefs.GetInt(ADDICTION_PREFS_TIME_KEY);
            bool canLogin = (curTime - saveTime) >= _offIineTime;
            if (canLogin)
            {
                // 可登录
                state = State.CanLogin;
                PlayerPrefs.SetInt(ADDICTION_PREFS_STATE_KEY, (int)state);
                PlayerPrefs.SetInt(ADDICTION_PREFS_TIME_KEY, 0);
                return true;
            }
            return false;
        }
        return true;
        
    }

    /// <summary>
    /// 防沉迷可登录判断
    /// </summary>
    public bool IsInAntiaddictionTime()
    {
        // 有防沉迷时间
        int timeT = PlayerPrefs.GetInt(ADDICTION_PREFS_TIME_KEY);

        ///防沉迷时间弹出提示
        if (timeT == _inAntiAddictionTip1)
        {
            // The tips use exact equality, so they fire only if the play total passes through
            // 3600, 7200 and 10500 one value at a time; a larger step skips them.
            ViewManager.Get<WndCommonConfirm>().SetInfo(LanguageManager.GetWord(WordIDs._1000042), LanguageManager.GetWord(WordIDs._1000101), null, null,0,0,ConfirmTickType.Cancel);
        }
        if (timeT == _inAntiaddictionTip2)
        {
            ViewManager.Get<WndCommonConfirm>().SetInfo(LanguageManager.GetWord(WordIDs._1000042), LanguageManager.GetWord(WordIDs._1000102), null, null,0,0,ConfirmTickType.Cancel);
        }
        if (timeT == _inAntiAddictionTipTime)
        {
            // Confirming the last warning locks the player out at once, with the same steps as the
            // limit check below.
            ViewManager.Get<WndCommonConfirm>().SetInfo(LanguageManager.GetWord(WordIDs._1000042), LanguageManager.GetWord(WordIDs._1000103), ()=> { ///防沉迷提示
                        // 挂起状态
                        state = State.Forbid;
                        PlayerPrefs.SetInt(ADDICTION_PREFS_STATE_KEY, (int)state);
                        PlayerPrefs.SetInt(ADDICTION_PREFS_TIME_KEY, GetNowTimeStamp());
                        NetManager.CloseConnect();
                        EventManager.Send(EventEnum.showLogin);
            }, null,0,0,ConfirmTickType.Cancel);
        }
        ///防沉迷时间判断
        if (timeT >= _inAntiAddictionTime - 1)
        {
            // 挂起状态
            state = State.Forbid;
            // A total of 10799 or more locks the player out. Forbid replaces the play total with
            // the current timestamp, then the connection closes and the login screen is requested.
            // Returning true tells the caller that the lock happened.
            PlayerPrefs.SetInt(ADDICTION_PREFS_STATE_KEY, (int)state);
            PlayerPrefs.SetInt(ADDICTION_PREFS_TIME_KEY, GetNowTimeStamp());
            NetManager.CloseConnect();
            EventManager.Send(EventEnum.showLogin);
            return true;
        }
        return false;

    }

    /// <summary>
    /// 是否保存过防沉迷登录开始时间
    /// </summary>
    /// <returns></returns>
    public bool IsSavedStartTime()
    {
        return PlayerPrefs.HasKey(ADDICTION_PREFS_TIME_KEY);
    }


    /// <summary>
    /// 保存防沉迷剩余时间
    /// </summary>
    public void SaveAntiAddictionTime( int time = 0)
    {

        // The time argument is a delta in seconds: a stored 120 with time 1 becomes 121, which is
        // also broadcast. In Forbid the argument is ignored and the stamp is refreshed.
        if (_state == State.CanLogin)
        {
            // 可登录状态下进入检测有防沉迷时间
            int timeT = PlayerPrefs.HasKey(ADDICTION_PREFS_TIME_KEY) ? PlayerPrefs.GetInt(ADDICTION_PREFS_TIME_KEY) : 0;
            PlayerPrefs.SetInt(ADDICTION_PREFS_TIME_KEY, timeT + time);
            EventManager.Send(EventEnum.OnAntiaddictionTimeChange, timeT + time);
        }
        else if (_state == State.Forbid)
        {
            PlayerPrefs.SetInt(ADDICTION_PREFS_TIME_KEY, GetNowTimeStamp());
        }
        else
        {
            Log.LogError("SaveAntiAddictionTime Error not state");
        }
    }

    public int GetNowTimeStamp()
    {
        System.DateTime nowTime = System.DateTime.Now;
        int timestamp = DateTimeToStamp(nowTime);
        return timestamp;
    }

    /// <summary>
    /// 时间戳转换
    /// </summary>
    /// <param name="timeStamp"></param>
    /// <returns></returns>
    public System.DateTime StampToDateTime(string timeStamp)
    {
        System.DateTime dateTimeStart = System.TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
        // Appending seven zeros turns whole seconds into 100-nanosecond ticks, e.g. "60" becomes
        // 600000000 ticks, which is 60 seconds. A non-numeric string makes long.Parse throw.
        long lTime = long.Parse(timeStamp + "0000000");

        System.TimeSpan toNow = new System.TimeSpan(lTime);

        return dateTimeStart.Add(toNow);
    }

    /// <summary>
    /// 时间转换为时间戳,秒
    /// </summary>
    /// <param name="time"></param>
    /// <returns></returns>
    public int DateTimeToStamp(System.DateTime time)
    {
        // The epoch is converted to local time, so subtracting a local time such as DateTime.Now
        // gives the seconds since the epoch, truncated to int.
        System.DateTime dateTimeStart = System.TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
        // 时间单位转换为秒
        return (int)(time - dateTimeStart).TotalSeconds;
    }

    /// <summary>
    /// 清除防沉迷数据
    /// </summary>
    public void CleanAllInfo()
    {
        // With both keys gone, the next instance that is constructed starts again in CanLogin.
        PlayerPrefs.DeleteKey(ADDICTION_PREFS_TIME_KEY);
        PlayerPrefs.DeleteKey(ADDICTION_PREFS_STATE_KEY);
    }
}
