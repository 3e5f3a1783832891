/*
 * Runs countdown timers that Update advances each frame by scaled or unscaled delta time, firing
 * callbacks under integer ids. Regist takes a record from a free list or creates one, stores it in
 * a static map under a new id, and callers use that id to read the remaining time, fire the timer
 * early or cancel it. When a record's repeat count reaches zero it leaves the map and goes back to
 * the free list, which Update also empties every 60 seconds. A separate set of static stopwatches
 * measures real time per CalcTimeType.
 */
using System.Collections.Generic;
using System;

public class TimerManager : Singleton<TimerManager>
{
    static float _unscaleDeltaTime = 0;
    static float _lastUnscaleTime = 0;

    private const float CLEAR_RECYCLE_POOL_TIME = 60f; //秒

    public static float UnscaleDeltaTime
    {
        get { return _unscaleDeltaTime; }
    }

    /// <summary>
    /// Scratch copy of _timerMap that Update iterates, so callbacks can add or remove timers
    /// without changing the collection being enumerated.
    /// </summary>
    private Dictionary<int, TimerInfo> _tmpTimerMap = new Dictionary<int, TimerInfo>();
    /// <summary>
    /// Ids whose last cycle fired during an Update pass; they are removed only after the pass ends.
    /// </summary>
    private List<int> _removeableIdList = new List<int>();
    /// <summary>
    /// Countdown to the next free-list clear, decremented by scaled deltaTime and reset to
    /// CLEAR_RECYCLE_POOL_TIME.
    /// </summary>
    private float _clearRecyclePoolTime = 60f;

    /// <summary>
    /// Measures unscaled time since the previous call and clamps negatives to 0; because the last
    /// time starts at 0, the first call yields the whole unscaled time since startup.
    /// </summary>
    public static void UpdateTime()
    {
        _unscaleDeltaTime = UnityEngine.Time.unscaledTime - _lastUnscaleTime;
        _unscaleDeltaTime = _unscaleDeltaTime > 0 ? _unscaleDeltaTime : 0;
        _lastUnscaleTime = UnityEngine.Time.unscaledTime;
    }

    //计时器map
    private static Dictionary<int, TimerInfo> _timerMap = new Dictionary<int, TimerInfo>();

    /// <summary>
    /// Next id to hand out; ids increase from 1 with each registration.
    /// </summary>
    private static int _id = 1;

	//计时结束回收再利用
	private static List<TimerInfo> _freeList = new List<TimerInfo>();

    public static int Regist(float time)
    {
        // Binds to the int overload with a null callback and one cycle, so it only produces an id
        // whose countdown GetLeftTime can read until it expires.
        return Regist(time, null, 1);
    }

    public static int Regist(float time, Action<int> callback, bool ignoreTimeScale, int circleTimes = 1)
    {
        int id = _id++;
        TimerInfo info = null;
        // Reuses the most recently recycled record, taken from the end of the list so removal
        // shifts no elements.
        if (_freeList.Count != 0)
        {
            int lastIndex = _freeList.Count - 1;
            info = _freeList[lastIndex];
            _freeList.RemoveAt(lastIndex);
        }

        if (info == null)
        {
            info = new TimerInfo();
        }

        // Every field is overwritten, so nothing from a reused record's earlier timer carries
        // over.
        info._circleTimes = circleTimes;
        info._originTime = time;
        info._time = time;
        info._callback = callback;
        info._ignoreTimeScale = ignoreTimeScale;

        // Add throws on a duplicate key; the increasing counter gives each call a new id.
        _timerMap.Add(id, info);

        return id;
    }

    public static bool HasTimer(int timerkey)
    {
        return _timerMap.ContainsKey(timerkey);
    }

    /// <summary>
    /// Scaled-time variant: the countdown uses Time.deltaTime, so it stops while timeScale is 0.
    /// </summary>
    public static int Regist(float time, Action<int> callback, int circleTimes = 1)
    {
        int id = Regist(time, callback, false, circleTimes);
		return id;
    }

    public static void UnRegist(int id)
    {
        if (_timerMap.ContainsKey(id))
        {
            Recycle(_timerMap[id]);
            _timerMap.Remove(id);
        }
    }

    public static int SetTimeOut(float time, Action<int> callback)
    {
        return Regist(time, callback, 1);
    }

    public static int SetInterval(float time, Action<int> callback)
    {
        // int.MaxValue cycles make the interval repeat until removed; each firing resets the
        // countdown to the original time.
        return Regist(time, callback, int.MaxValue);
    }
    
    public static void RemoveTimer(int id)
    {
        UnRegist(id);
    }

    static void Recycle(TimerInfo timerInfo)
    {
        _freeList.Add(timerInfo);
        // Caps the pool: once it passes 1000 records the oldest 800 are dropped, leaving 201.
        if (_freeList.Count > 1000)
        {
            _freeList.RemoveRange(0, 800);
        }
    }

    public static float GetLeftTime(int id)
    {
        if (!_timerMap.ContainsKey(id))
        {
            // Unknown or finished ids report 0 seconds left.
            return 0;
        }

        return _timerMap[id]._time;
    }

    /// <summary>
    /// Fires a timer at once, outside Update: it uses up one cycle, removes and recycles the record
    /// if none remain or restarts its countdown otherwise, then calls the callback with the id.
    /// Unlike Update, exceptions from the callback are not caught here.
    /// </summary>
    public void ExecuteTimer(int id)
    {
        if (!_timerMap.ContainsKey(id))
        {
            return;
        }

        var timerInfo = _timerMap[id];
        timerInfo._circleTimes--;
        // Captured before the record may be recycled, so the call doesn't read the pooled object
        // afterwards.
        var onCompleteCallback = timerInfo._callback;
        if (timerInfo._circleTimes <= 0)
        {
            _timerMap.Remove(id);
            Recycle(timerInfo);
        }
        else
        {
            timerInfo._time = timerInfo._originTime;
        }

        if (onCompleteCallback != null) onCompleteCallback(id);
    }

    public void Update()
    {
        // The pool clear runs on scaled time, so it also stalls while timeScale is 0.
        _clearRecyclePoolTime -= UnityEngine.Time.deltaTime;
        if (_clearRecyclePoolTime < 0)
        {
           _clearRecyclePoolTime = CLEAR_RECYCLE_POOL_TIME;
           _freeList.Clear();
        }

        if (_timerMap.Count == 0)
            return;

        _tmpTimerMap.Clear();

        // Snapshot of the live map; callbacks that register or unregister timers then change
        // _timerMap, not the dictionary being enumerated.
        var iter = _timerMap.GetEnumerator();
        while (iter.MoveNext())
            _tmpTimerMap.Add(iter.Current.Key, iter.Current.Value);

        iter = _tmpTimerMap.GetEnumerator();
        while (iter.MoveNext())
        {
            TimerInfo timerInfo = iter.Current.Value;
            // Scaled timers count down by Time.deltaTime, ignoreTimeScale timers by
            // unscaledDeltaTime.
            if (timerInfo._ignoreTimeScale == false)
            {
                timerInfo._time -= UnityEngine.Time.deltaTime;
            }
            else
            {
                timerInfo._time -= UnityEngine.Time.unscaledDeltaTime;
            }

            if (timerInfo._time <= 0)
            {
                // Skips timers that an earlier callback in this same pass unregistered.
                if (_timerMap.ContainsKey(iter.Current.Key))
                {
                    timerInfo._circleTimes--;

                    int id = iter.Current.Key;
                    if (timerInfo._callback != null)
                    {
                        try
                        {
                            // Exceptions are logged so one failing callback doesn't stop the other
                            // timers this frame.
                            timerInfo._callback(id);
                        }
                        catch(Exception e)
                        {
                            Log.LogError(string.Format("{0}\n{1}", e.Message, e.StackTrace));
                        }
                    }

                    // Example: SetTimeOut(2, cb) starts with one cycle; after about 2 seconds it
                    // fires, the count drops to 0 and the id is queued for removal.
                    if (timerInfo._circleTimes <= 0)
                    {
                        _removeableIdList.Add(iter.Current.Key);
                    }
                    else
                    {
                        // Repeating timers restart from the full original time; any overshoot past
                        // 0 is discarded.
                        timerInfo._time = timerInfo._originTime;
                    }
                }
            }
        }

        if (_removeableIdList.Count != 0)
        {
            for (int i = 0; i < _removeableIdList.Count; ++i)
            {
                var removeableId = _removeableIdList[i];
                // A callback may already have unregistered this id; the check keeps the record
                // from being recycled twice.
                if (_timerMap.ContainsKey(removeableId))
                {
                    Recycle(_timerMap[removeableId]);
                    _timerMap.Remove(removeableId);
                }
            }

            _removeableIdList.Clear();
        }
    }

    private class TimerInfo
    {
        public int _circleTimes;
        public float _originTime;
        public float _time;
        public bool _ignoreTimeScale;
        public Action<int> _callback;
    }

	public enum CalcTimeType
    {
        None = 0, 
        FightAnalysic     
    }

    /// <summary>
    /// Stopwatches keyed by the enum value's hash code, one per CalcTimeType.
    /// </summary>
    private static Dictionary<int, CalcTimeInfo> _m_calcTimeDic = new Dictionary<int, CalcTimeInfo>();
    public class CalcTimeInfo
    {
        public float start;
        public float stop;
        public bool isStop;

		public float runTime
        {
            get
            {
                return stop - start;
            }
        }
    }

	public static void StartCalcTime(CalcTimeType type)
    {
        int typeKey = type.GetHashCode();
        CalcTimeInfo calcTimeInfo = null;
        if (!_m_calcTimeDic.TryGetValue(typeKey, out calcTimeInfo))
        {
            calcTimeInfo = new CalcTimeInfo();
            _m_calcTimeDic.Add(typeKey, calcTimeInfo);
            // Start is set only when the entry is created; calling StartCalcTime again keeps the
            // first start, so timings run from it until ClearCalcTime removes the entry.
            calcTimeInfo.start = UnityEngine.Time.realtimeSinceStartup;
        }

        calcTimeInfo.isStop = false;
    }

    public static float StopCalcTime(CalcTimeType type)
    {
        int typeKey = type.GetHashCode();
        CalcTimeInfo calcTimeInfo = null;

        if (!_m_calcTimeDic.ContainsKey(typeKey))
        {
            // -1 signals the type was never started or has been cleared.
            return -1;
        }

        calcTimeInfo = _m_calcTimeDic[typeKey];
        calcTimeInfo.stop = UnityEngine.Time.realtimeSinceStartup;
        calcTimeInfo.isStop = true;

        // Seconds of real time from the first StartCalcTime to now; isStop is not consulted, so
        // later stops keep extending the result.
        return calcTimeInfo.runTime;
    }

    public static void ClearCalcTime(CalcTimeType type)
    {
        int typeKey = type.GetHashCode();
        if (_m_calcTimeDic.ContainsKey(typeKey))
        {
            _m_calcTimeDic.Remove(typeKey);
        }
    }
}
