/*
 * Static publish and subscribe hub keyed by integer event id. Send invokes the registered
 * callbacks immediately. Post queues payloads that LateUpdate delivers in one batch, so LateUpdate
 * must run each frame for posted events to arrive. Callbacks are held in a set per id, so
 * registering the same delegate twice has no effect. An exception in one callback is logged and
 * does not stop the others.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using UnityEngine;

public class EventManager
{
    static Dictionary<int, HashSet<Action<object>>> _map = new Dictionary<int, HashSet<Action<object>>>();
    /// <summary>
    /// Per-id snapshot lists used by Send. Each nested Send appends its own range after the outer
    /// one's, so callbacks can register or unregister during dispatch without disturbing iteration.
    /// </summary>
    static Dictionary<int, List<Action<object>>> _tmpCallbackMap = new Dictionary<int, List<Action<object>>>();
    static Dictionary<int, List<object>> _postMap = new Dictionary<int, List<object>>();
    static List<Action<object>> _tmpPostCallbackList = new List<Action<object>>();
    static Dictionary<int, List<object>> _tmpPostMap = new Dictionary<int, List<object>>();

    public static void Regist(EventEnum eventEnum, Action<object> callback)
    {
        int id = (int)eventEnum;
        Regist(id, callback);
    }

    public static void Regist(int id, Action<object> callback)
    {
        if (!_map.ContainsKey(id))
        {
            _map.Add(id, new HashSet<Action<object>>());
        }
        var list = _map[id];
        if (list.Contains(callback))
        {
            return;
        }
        list.Add(callback);
    }

    public static void UnRegist(EventEnum eventEnum, Action<object> callback)
    {
        int id = (int)eventEnum;
        UnRegist(id, callback);
    }

    public static void UnRegist(int id, Action<object> callback)
    {
        if (!_map.ContainsKey(id))
        {
            return;
        }
        var list = _map[id];
        list.Remove(callback);
    }

    public static void Send(EventEnum eventEnum, object obj = null)
    {
        int id = (int)eventEnum;
        Send(id, obj);
    }

    public static void Send(int id, object obj = null)
    {
        if (!_map.ContainsKey(id))
        {
            return;
        }
        if (!_tmpCallbackMap.ContainsKey(id))
        {
            _tmpCallbackMap.Add(id, new List<Action<object>>());
        }

        var list = _map[id];
        var tmpList = _tmpCallbackMap[id];
        // Marks where this call's snapshot begins. Example: an outer Send fills indexes 0-2; a
        // nested Send on the same id uses 3 onward and removes only its own entries.
        int start = tmpList.Count;
        var it = list.GetEnumerator();
        while (it.MoveNext())
        {
            tmpList.Add(it.Current);
        }
        for (int i = start, count = tmpList.Count; i < count; i++)
        {
            try
            {
                tmpList[i](obj);
            }
            catch (Exception e)
            {
                Log.LogError(string.Format("{0}\n{1}", e.Message, e.StackTrace));
            }
        }
        tmpList.RemoveRange(start, tmpList.Count - start);
    }

    public static void Post(EventEnum eventEnum, object obj)
    {
        int id = (int)eventEnum;
        if (!_postMap.ContainsKey(id))
        {
            _postMap.Add(id, new List<object>());
        }
        var list = _postMap[id];
        list.Add(obj);
    }

    /// <summary>
    /// Moves queued posts to a scratch map and clears the queue first, so posts made during
    /// delivery wait for the next LateUpdate. Each payload goes to every callback, in posting
    /// order; payloads for ids with no listeners are dropped.
    /// </summary>
    public static void LateUpdate()
    {
        if (0 != _postMap.Count)
        {
            var it = _postMap.GetEnumerator();
            while (it.MoveNext())
            {
                _tmpPostMap.Add(it.Current.Key, it.Current.Value);
            }
            _postMap.Clear();

            it = _tmpPostMap.GetEnumerator();
            while (it.MoveNext())
            {
                int key = it.Current.Key;
                if (_map.ContainsKey(key))
                {
                    HashSet<Action<object>> set = _map[key];
                    var callbackIt = set.GetEnumerator();
                    while (callbackIt.MoveNext())
                    {
                        // Snapshot of the callbacks so that a callback can change the set while
                        // delivery runs.
                        _tmpPostCallbackList.Add(callbackIt.Current);
                    }
                    List<object> lst = it.Current.Value;
                    for (int i = 0; i < lst.Count; i++)
                    {
                        object obj = lst[i];
                        for (int j = 0; j < _tmpPostCallbackList.Count; j++)
                        {
                            try
                            {
                                _tmpPostCallbackList[j](obj);
                            }
                            catch (Exception e)
                            {
                                Log.LogError(string.Format("{0}\n{1}", e.Message, e.StackTrace));
                            }
                        }
                    }
                    _tmpPostCallbackList.Clear();
                }
            }
            _tmpPostMap.Clear();
        }
    }

    class DumpInfo
    {
        public int _id;
        public int _count;
    }

    /// <summary>
    /// Logs the ten ids with the most registered callbacks, highest first, at error level.
    /// </summary>
    public static void Dump()
    {
        Dictionary<int, DumpInfo> tmpDic = new Dictionary<int, DumpInfo>();
        var it = _map.GetEnumerator();
        while (it.MoveNext())
        {
            var kv = it.Current;
            int id = kv.Key;
            DumpInfo item = null;
            if (!tmpDic.ContainsKey(id))
            {
                item = new DumpInfo();
                item._id = id;
                item._count = 0;
                tmpDic.Add(id, item);
            }

            var _it = it.Current.Value.GetEnumerator();
            while(_it.MoveNext())
            {
                item._count++;
            }
        }

        List<DumpInfo> lst = new List<DumpInfo>(tmpDic.Values);
        lst.Sort((a, b) => { return b._count.CompareTo(a._count); });
        var sb = StringBuilderCache.Acquire(256);
        for (int i = 0; 10 > i && i < lst.Count; i++)
        {
            sb.AppendFormat("{0}: {1}\n", (EventEnum)lst[i]._id, lst[i]._count);
        }
        Log.LogError(StringBuilderCache.GetStringAndRelease(sb));
    }

    /// <summary>
    /// Removes every subscription; payloads already queued by Post stay until the next LateUpdate.
    /// </summary>
    public static void Dispose()
    {
        _map.Clear();
    }
}
