/*
 * Describes one login server entry and derives display state from its raw fields. The setters do
 * the work. ip and port swap in tecentHost and tecentPort on platform ids 154, 166 and 202. tip
 * parses a maintenance window and openTime parses an opening time, and each of these two starts a
 * TimerManager callback that raises an EventManager event once the server leaves maintenance or
 * opens. The constructor reads LoginModel.platSettingCfg, which openTime uses to decide the test
 * type.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
public class LoginServerInfo
{
    public int index;
    /// <summary>
    /// 区服名称
    /// </summary>
    public string name;

    public List<int> portList = new List<int>();
    private List<int> _filtePlatformIds = new List<int>();

    private ConfigCompanyandasciitoplatformid _platSettingCfg;
    public long loginTime;

    /// <summary>
    /// 状态
    /// </summary>
    public ServerStatus status = ServerStatus.normal;

    private LoginModel _loginModel;

    private string _tip = "";
    private string _giveOutTips = "";
    private DateTime _startServerUpdateDateTime = DateTime.Now;
    private DateTime _endServerUpdateDateTime = DateTime.Now;

    /// <summary>
    /// IP地址
    /// </summary>
    private string _ip;
    private int _port;
    public string payPort;
    public string oriId;
    /// <summary>
    /// ID
    /// </summary>
    public string id;
    private int _updatingTimerId;
    private bool _isUpdating;
    private bool _lastUpdatingState;
    public string tecentPort;
    public string tecentHost;
    public ServerOpenStatus serverOpenStatus = ServerOpenStatus.opened;
    private ServerOpenStatus _lastServerOpenStatus = ServerOpenStatus.opened;
    private int _openServerTimeTimerId;
    private DateTime _openServerDateTime;

    private ServerTestType _serverTestType = ServerTestType.firstTest;

    private ServerOsType _serverOsType;
    public LoginServerInfo()
    {
        _loginModel = ModelManager.Get<LoginModel>();
        _platSettingCfg = _loginModel.platSettingCfg;
    }

    public static bool Equal(LoginServerInfo loginSeverInfo1, LoginServerInfo loginSeverInfo2)
    {
        // Two entries are equal when their key strings match; both entries must be non-null.
        var key1 = loginSeverInfo1.key();
        var key2 = loginSeverInfo2.key();
        return key1.Equals(key2);
    }

    /// <summary>
    /// IP地址
    /// </summary>
    public string ip
    {
        get
        {
            return _ip;
        }

        set
        {
            _ip = value;
            // The substitution happens only while setting, so tecentHost has to be assigned before
            // ip.
            if (SDK.platformID == 154 || SDK.platformID == 166 || SDK.platformID == 202)
            {
                if (!string.IsNullOrEmpty(tecentHost))
                {
                    _ip = tecentHost;
                }
            }
        }
    }

    public int GetPortByIndex(int index)
    {
        var port = 0;

        // An index past the end gives 0, unless the platform override below replaces it with
        // tecentPort parsed by StringUtil.Str2Int.
        if (portList.Count > index)
        {
            port = portList[index];
        }

        if (SDK.platformID == 154 || SDK.platformID == 166 || SDK.platformID == 202)
        {
            if (!string.IsNullOrEmpty(tecentHost))
            {
                port = StringUtil.Str2Int(tecentPort);
            }
        }
        return port;
    }

    /// <summary>
    /// 端口
    /// </summary>
    public int port
    {
        get
        {
            return _port;
        }
        set
        {
            _port = value;
            if (SDK.platformID == 154 || SDK.platformID == 166 || SDK.platformID == 202)
            {
                if (!string.IsNullOrEmpty(tecentHost))
                {
                    _port = StringUtil.Str2Int(tecentPort);
                }
            }

            // When no port results, the first gate port is used, so portList should be filled
            // first. For example, setting 0 with portList [7001, 7002] stores 7001.
            if (_port == 0 && portList.Count > 0)
            {
                _port = portList[0];
            }
        }
    }

    public string key()
    {
        var portStrList = portList.ConvertAll<string>((m) =>
        {
            return m.ToString();
        });
        var portStr = string.Join(",", portStrList.ToArray());
        // For example, ip "host", ports [1, 2], id "3" and name "n" give "host : 1,2 : 3 : n".
        return _ip + " : " + portStr + " : " + id + " : " + name;
    }

    public List<int> filterPlatformIds
    {
        get
        {
            return _filtePlatformIds;
        }

        set
        {
            _filtePlatformIds = value;
        }
    }

    public bool isUpdating
    {
        get
        {
            return _isUpdating;
        }
    }

    /// <summary>
    /// 服状态类型，是内测服还是公测服
    /// </summary>
    public ServerTestType serverTestType
    {
        get
        {
            return _serverTestType;
        }
    }

    /// <summary>
    /// 服务器维护提示“201605311000~201605311100&维护公告”
    /// </summary>
    public string tip
    {
        get
        {
            // Returns only the notice part of the tip, not the raw string.
            return _giveOutTips;
        }

        set
        {
            _tip = value;
            if (!string.IsNullOrEmpty(_tip))
            {
                var arr = StringUtil.FormatStr2List(_tip, '&');
                // The tip needs at least three parts split on '&': start time, end time and notice
                // text. With fewer parts it is logged, and the previous window and notice stay.
                if (arr == null || arr.Count < 3)
                {
                    Debug.LogError("配置的维护时间格式错误：" + _tip);
                    return;
                }

                try
                {
                    // A parse failure is logged and leaves the earlier or default times in place;
                    // the notice is still applied.
                    _startServerUpdateDateTime = DateTime.Parse(arr[0]);
                    _endServerUpdateDateTime = DateTime.Parse(arr[1]);
                }
                catch (Exception ex)
                {
                    Debug.LogError(ex);
                }

                _giveOutTips = arr[2];

                SetUpdatingState();

                // The previous timer is dropped first, so setting tip twice never leaves two
                // callbacks running.
                TimerManager.UnRegist(_updatingTimerId);
                if (_isUpdating)
                {
                    // While inside the window, the callback re-checks the state each time it runs.
                    // On the first run after the window ends, it sends
                    // onServerUpdatingStatusChanged with this entry and unregisters itself.
                    _updatingTimerId = TimerManager.Regist(2.0f, (idx) =>
                    {
                        _lastUpdatingState = _isUpdating;
                        SetUpdatingState();

                        if (_lastUpdatingState && !_isUpdating)
                        {
                            EventManager.Send(EventEnum.onServerUpdatingStatusChanged, this);
                            TimerManager.UnRegist(_updatingTimerId);
                        }
                    }, Int32.MaxValue);
                }
            }
        }
    }

    private void SetUpdatingState()
    {
        DateTime time = DateTime.Now;
        // Both ends of the window count as inside it.
        if (time >= _startServerUpdateDateTime && time <= _endServerUpdateDateTime)
        {
            _isUpdating = true;
        }
        else
        {
            _isUpdating = false;
        }
    }

    private string _openTime = "";
    public string openTime
    {
        get
        {
            return _openTime;
        }
        set
        {
            _openTime = value;

            // An empty open time means the server counts as opened, with no timer.
            if (string.IsNullOrEmpty(_openTime))
            {
                serverOpenStatus = ServerOpenStatus.opened;
                return;
            }

            // An unparsable value makes DateTime.Parse throw out of the setter.
            _openServerDateTime = DateTime.Parse(_openTime);

            //判断开服时间是否在内测结束之前

            if (_platSettingCfg != null)
            {
                var innerTestEndTime = _platSettingCfg.innerTestEndTime;
                // The test type changes only when the platform config has innerTestEndTime. An
                // opening at or before that time is innerTest; a later one is firstTest.
                if (!string.IsNullOrEmpty(innerTestEndTime))
                {
                    var innerTestEndDateTime = DateTime.Parse(innerTestEndTime);
                    if (_openServerDateTime <= innerTestEndDateTime)
                    {
                        _serverTestType = ServerTestType.innerTest;
                    }
                    else
                    {

                        _serverTestType = ServerTestType.firstTest;
                    }
                }
            }

            SetServerOpenStatus();
            if (serverOpenStatus == ServerOpenStatus.notOpen)
            {
                //先清除之前的定时器 
                TimerManager.UnRegist(_openServerTimeTimerId);

                // Polls until the opening time passes, then sends onServerOpenStatusChanged with
                // the server id and unregisters itself.
                _openServerTimeTimerId = TimerManager.Regist(2.0f, (idx) =>
                {
                    _lastServerOpenStatus = serverOpenStatus;
                    SetServerOpenStatus();
                    if (_lastServerOpenStatus == ServerOpenStatus.notOpen && serverOpenStatus == ServerOpenStatus.opened)
                    {
                        EventManager.Send(EventEnum.onServerOpenStatusChanged, id);
                        TimerManager.UnRegist(_openServerTimeTimerId);
                    }
                }, Int32.MaxValue);

            }

        }
    }

    public ServerOsType serverOsType
    {
        get
        {
            return _serverOsType;
        }
        set
        {
            _serverOsType = value;
        }
    }

    private void SetServerOpenStatus()
    {
        if (_openServerDateTime > DateTime.Now)
        {
            serverOpenStatus = ServerOpenStatus.notOpen;
        }
        else
        {
            serverOpenStatus = ServerOpenStatus.opened;
        }
    }

    /// <summary>
    /// 开服说明：
    /// 比如现在是5月30日17：00
    /// 避免客户会开始后第二天过来游戏，因此对于2天的开始就不表明天，而是表明具体月、日
    /// 如开下一天，则直接显示时间就可，此处通常是仍然在开始的节奏中
    /// 如果更久、则表明开服日期
    /// </summary>
    public string OpenServerTimeDes()
    {
        //判断是否开始2天
        string openDes = "";
        // Counts calendar days and ignores the time of day. An opening at 00:10 two days later
        // gives 2 and uses text 1000000 with month, day, hour and minute. Tomorrow uses 1000001,
        // and today or earlier uses 1000002, both with hour and minute only. Hours and minutes are
        // zero-padded, so 9 becomes "09".
        int gapDay = (this._openServerDateTime.Date - DateTime.Now.Date).Days;
        if (gapDay > 1)
        {
            openDes = string.Format(LanguageManager.GetWord(1000000), this._openServerDateTime.Month, this._openServerDateTime.Day, this._openServerDateTime.Hour.ToString().PadLeft(2, '0'), this._openServerDateTime.Minute.ToString().PadLeft(2, '0'));
        }
        else if (gapDay == 1)
        {
            openDes = string.Format(LanguageManager.GetWord(1000001), this._openServerDateTime.Hour.ToString().PadLeft(2, '0'), this._openServerDateTime.Minute.ToString().PadLeft(2, '0'));
        }
        else
        {
            openDes = string.Format(LanguageManager.GetWord(1000002), this._openServerDateTime.Hour.ToString().PadLeft(2, '0'), this._openServerDateTime.Minute.ToString().PadLeft(2, '0'));
        }

        return openDes;
    }
}
