/*
 * Keeps two keyed pools, one for plain objects and one for Unity objects, each holding a list per
 * int key whose entries carry a countdown time. Push appends to a key's list and Pop or Remove
 * take from its end, so reuse is last in, first out. Update counts every entry down once per
 * second of unscaled time and discards expired ones, destroying Unity objects and releasing their
 * asset reference. Entry wrappers are themselves reused through capped free lists, and a
 * TimerManager callback drops keys whose lists are empty. Pool state is static; Init creates the
 * parent for parked GameObjects.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

/// <summary>
/// 全局对象池管理器
/// </summary>
public class RecycleManager : ControlBase {
    /// <summary>
    /// Pairs a pooled object with its remaining time; Dispose only clears the reference so the
    /// wrapper can return to the free list.
    /// </summary>
    private class RecycleObjInfo {
        public object _obj;
        public float _time;

        public void Init (object obj, float time)
        {
            _obj = obj;
            _time = time;
        }

        public void Dispose ()
        {
            _obj = null;
        }
    }

    /// <summary>
    /// Pairs a pooled Unity object with its remaining time and the asset path whose reference it
    /// holds.
    /// </summary>
    private class RecycleUnityObjInfo
    {
        public UnityEngine.Object _obj;
        public float _time;
        public string _assetPath;

        public void Init (UnityEngine.Object obj, float time, string assetPath = null)
        {
            _obj = obj;
            _time = time;
            _assetPath = assetPath;
        }

        /// <summary>
        /// isPop true means the object was handed to a caller, so references are only cleared;
        /// false means it expired or was removed, so the object is destroyed immediately and
        /// RemoveRef(path, true) releases the asset reference.
        /// </summary>
        public void Dispose (bool isPop)
        {
            if (!isPop)
            {
                if (null != _obj)
                {
                    GameObject.DestroyImmediate(_obj);
                    _obj = null;
                }
                if (_assetPath != null)
                {
                    ResourceManager.RemoveRef(_assetPath, true);
                    _assetPath = null;
                }
            }
            else
            {
                _obj = null;
                _assetPath = null;
            }
        }
    }

    // 可以作为缓存的最多Info个数
    private const int MAX_OBJ_INFO_FREE_COUNT = 200;

    // 可以作为缓存的最多UnityInfo个数
    private const int MAX_UNITY_OBJ_INFO_FREE_COUNT = 100;

    // ObjInfo空闲列表
    private static List<RecycleObjInfo> _freeObjInfoList = new List<RecycleObjInfo>();
    // UnityObjInfo空闲列表
    private static List<RecycleUnityObjInfo> _freeUnityObjInfoList = new List<RecycleUnityObjInfo>();

    /// <summary>
    /// 泛型对象池
    /// </summary>
    private static Dictionary<int, List<RecycleObjInfo>> _objInfoMap = new Dictionary<int, List<RecycleObjInfo>>();

    /// <summary>
    /// Unity object pool by key; each list keeps entries in push order.
    /// </summary>
    private static Dictionary<int, List<RecycleUnityObjInfo>> _unityObjInfoMap = new Dictionary<int, List<RecycleUnityObjInfo>>();

    /// <summary>
    /// Scratch list of empty keys, needed because a Dictionary cannot be modified while it is
    /// enumerated.
    /// </summary>
    private List<int> _tmpKeyList = new List<int>();

    /// <summary>
    /// Parent for parked GameObjects, created in Init at (-10000, 0, -10000); PushUnityObj
    /// reparents objects here at local zero.
    /// </summary>
    private static Transform _tRecycle;

    /// <summary>
    /// Seconds left until Update's next countdown pass; starting at 0 makes the first Update run a
    /// pass.
    /// </summary>
    private float _timeInterval = 0;

    // 检查时间
    private const float CHECK_TIME_INTERVAL = 1;

    public override void Init()
    {
        base.Init();

        GameObject recycleRoot = new GameObject("RecycleGos");

        _tRecycle = recycleRoot.transform;
        _tRecycle.position = new Vector3(-10000, 0, -10000);

        // CheckUnusedRecycleList is registered with TimerManager using 60; it only removes empty
        // keys, while expiry happens in Update.
        TimerManager.Regist(60, CheckUnusedRecycleList);
    }

    /// <summary>
    /// 检查
    /// </summary>
    /// <param name="timerId"></param>
    private void CheckUnusedRecycleList (int timerId)
    {
        // Empty lists are collected first and removed after enumeration, then the scratch list is
        // cleared before the second map reuses it.
        if (_objInfoMap.Count != 0)
        {
            var objInfoEnumerator = _objInfoMap.GetEnumerator();

            while (objInfoEnumerator.MoveNext())
            {
                if (objInfoEnumerator.Current.Value.Count == 0)
                {
                    _tmpKeyList.Add(objInfoEnumerator.Current.Key);
                }
            }

            for (int i = 0; i < _tmpKeyList.Count; i++)
            {
                _objInfoMap.Remove(_tmpKeyList[i]);
            }

            _tmpKeyList.Clear();
        }

        if (_unityObjInfoMap.Count != 0)
        {
            var unityObjInfoEnumerator = _unityObjInfoMap.GetEnumerator();

            while (unityObjInfoEnumerator.MoveNext())
            {
                if (unityObjInfoEnumerator.Current.Value.Count == 0)
                {
                    _tmpKeyList.Add(unityObjInfoEnumerator.Current.Key);
                }
            }

            for (int i = 0; i < _tmpKeyList.Count; i++)
            {
                _unityObjInfoMap.Remove(_tmpKeyList[i]);
            }

            _tmpKeyList.Clear();
        }
    }

    private static void PushFreeObjInfo (RecycleObjInfo objInfo)
    {
        // The test is >, so the free list can reach 201 wrappers; any wrapper past that is not
        // kept.
        if (_freeObjInfoList.Count > MAX_OBJ_INFO_FREE_COUNT)
        {
            return;
        }

        _freeObjInfoList.Add(objInfo);
    }

    /// <summary>
    /// Returns null when empty, and callers then allocate a new wrapper.
    /// </summary>
    private static RecycleObjInfo PopFreeObjInfo ()
    {
        if (_freeObjInfoList.Count == 0)
        {
            return null;
        }

        int lastIndex = _freeObjInfoList.Count - 1;
        RecycleObjInfo objInfo = _freeObjInfoList[lastIndex];
        _freeObjInfoList.RemoveAt(lastIndex);

        return objInfo;
    }

    private static void PushFreeUnityObjInfo (RecycleUnityObjInfo unityObjInfo)
    {
        // Same rule as PushFreeObjInfo, allowing up to 101 wrappers.
        if (_freeUnityObjInfoList.Count > MAX_UNITY_OBJ_INFO_FREE_COUNT)
        {
            return;
        }

        _freeUnityObjInfoList.Add(unityObjInfo);
    }

    private static RecycleUnityObjInfo PopFreeUnityObjInfo ()
    {
        if (_freeUnityObjInfoList.Count == 0)
        {
            return null;
        }

        int lastIndex = _freeUnityObjInfoList.Count - 1;
        RecycleUnityObjInfo unityObjInfo = _freeUnityObjInfoList[lastIndex];
        _freeUnityObjInfoList.RemoveAt(lastIndex);

        return unityObjInfo;
    }

    public static int GetRecycleId (string name)
    {
        // Turns a name into a pool key with string.GetHashCode, so within one run the same name
        // always gives the same key.
        return name.GetHashCode();
    }

    /// <summary>
    /// add class object
    /// </summary>
    /// <param name="key"></param>
    /// <param name="obj"></param>
    /// <param name="time"></param>
    public static void PushObj (int key, object obj, float time = 10)
    {
        // In low-memory mode the object is not pooled at all.
        if (Define._isLowMemory)
        {
            return;
        }

        List<RecycleObjInfo> objInfoList = null;

        if (_objInfoMap.ContainsKey(key))
        {
            objInfoList = _objInfoMap[key];
        }
        else
        {
            objInfoList = new List<RecycleObjInfo>();
            _objInfoMap.Add(key, objInfoList);
        }

        RecycleObjInfo objInfo = PopFreeObjInfo();
        if (objInfo == null)
        {
            objInfo = new RecycleObjInfo();
        }

        // time loses 1 on each Update pass, roughly once per second, so the default 10 keeps the
        // object about 10 seconds.
        objInfo.Init(obj, time);
        objInfoList.Add(objInfo);
    }

    /// <summary>
    /// pop class object
    /// </summary>
    /// <param name="key"></param>
    /// <returns></returns>
    public static T PopObj<T> (int key) where T : class
    {
        // Takes the most recently pushed entry, clears and recycles its wrapper, then casts; the
        // (T) cast throws if the stored object is not a T.
        if (!_objInfoMap.ContainsKey(key) || _objInfoMap[key].Count == 0)
        {
            return null;
        }

        List<RecycleObjInfo> objInfoList = _objInfoMap[key];
        int lastIndex = objInfoList.Count - 1;
        RecycleObjInfo poolInfo = objInfoList[lastIndex];
        objInfoList.RemoveAt(lastIndex);

        object retObj = poolInfo._obj;

        poolInfo.Dispose();
        PushFreeObjInfo(poolInfo);

        return (T)retObj;
    }

    /// <summary>
    /// 立刻删除某个Obj对象池的oldSource
    /// </summary>
    /// <param name="key"></param>
    public static void RemoveObj (int key)
    {
        // Drops only the newest entry for key; for plain objects that means clearing the reference
        // and recycling the wrapper.
        if (!_objInfoMap.ContainsKey(key) || _objInfoMap[key].Count == 0)
        {
            return;
        }

        List<RecycleObjInfo> objInfoList = _objInfoMap[key];
        int lastIndex = objInfoList.Count - 1;
        RecycleObjInfo poolInfo = objInfoList[lastIndex];
        objInfoList.RemoveAt(lastIndex);

        poolInfo.Dispose();
        PushFreeObjInfo(poolInfo);
    }

    /// <summary>
    /// add unity object
    /// </summary>
    /// <param name="key"></param>
    /// <param name="obj"></param>
    /// <param name="time"></param>
    public static void PushUnityObj (int key, UnityEngine.Object obj, string assetPath = null, float time = 10)
    {
        // In low-memory mode the object is destroyed and its asset reference released right away,
        // so the caller's ownership still ends here.
        if (Define._isLowMemory)
        {
            if (null != obj)
            {
                GameObject.DestroyImmediate(obj);
            }
            if (assetPath != null)
            {
                ResourceManager.RemoveRef(assetPath, true);
            }
            return;
        }

        List<RecycleUnityObjInfo> unityObjInfoList = null;

        if (_unityObjInfoMap.ContainsKey(key))
        {
            unityObjInfoList = _unityObjInfoMap[key];
        }
        else
        {
            unityObjInfoList = new List<RecycleUnityObjInfo>();
            _unityObjInfoMap.Add(key, unityObjInfoList);
        }

        RecycleUnityObjInfo unityObjInfo = PopFreeUnityObjInfo();
        if (unityObjInfo == null)
        {
            unityObjInfo = new RecycleUnityObjInfo();
        }
        unityObjInfo.Init(obj, time, assetPath);

        // GameObjects are parked under _tRecycle at local zero; other Unity objects are only
        // stored.
        if (obj is GameObject)
        {
            Transform objTransform = (obj as GameObject).transform;
            objTransform.SetParent(_tRecycle);
            objTransform.localPosition = Vector3.zero;
        }

        unityObjInfoList.Add(unityObjInfo);
    }

    /// <summary>
    /// Both count methods return 0 for a key that was never pushed or was dropped by the cleanup
    /// timer.
    /// </summary>
    public static int GetObjCount (int key)
    {
        if (!_objInfoMap.ContainsKey(key))
        {
            return 0;
        }

        return _objInfoMap [key].Count;
    }

    public static int GetUnityObjCount (int key)
    {
        if (!_unityObjInfoMap.ContainsKey(key))
        {
            return 0;
        }

        return _unityObjInfoMap [key].Count;
    }

    public static void RemoveUnityObj (int key)
    {
        // Destroys the newest entry for key and releases its asset reference through
        // Dispose(false).
        if (!_unityObjInfoMap.ContainsKey(key) || _unityObjInfoMap [key].Count == 0)
        {
            return;
        }

        List<RecycleUnityObjInfo> unityObjInfoList = _unityObjInfoMap[key];
        int lastIndex = unityObjInfoList.Count - 1;
        RecycleUnityObjInfo poolInfo = unityObjInfoList[lastIndex];
        unityObjInfoList.RemoveAt(lastIndex);

        poolInfo.Dispose(false);
        PushFreeUnityObjInfo(poolInfo);
    }

    /// <summary>
    /// pop unity object
    /// </summary>
    /// <param name="key"></param>
    /// <returns></returns>
    public static T PopUnityObj<T> (int key) where T : UnityEngine.Object
    {
        if (!_unityObjInfoMap.ContainsKey(key) || _unityObjInfoMap[key].Count == 0)
        {
            return null;
        }

        List<RecycleUnityObjInfo> unityObjInfoList = _unityObjInfoMap[key];
        int lastIndex = unityObjInfoList.Count - 1;
        RecycleUnityObjInfo poolInfo = unityObjInfoList[lastIndex];
        unityObjInfoList.RemoveAt(lastIndex);

        UnityEngine.Object retObj = poolInfo._obj;

        // Dispose(true) clears the wrapper without destroying, because the object and its asset
        // reference now belong to the caller.
        poolInfo.Dispose(true);
        PushFreeUnityObjInfo(poolInfo);

        // Detaches the GameObject from the recycle root. If the object is not a T, as yields null
        // and the pool no longer tracks the object.
        if (retObj is GameObject)
        {
            Transform objTransform = (retObj as GameObject).transform;
            objTransform.SetParent(null);
        }

        return retObj as T;
    }

    public static GameObject PopGo (int key)
    {
        return PopUnityObj<GameObject>(key);
    }

    /// <summary>
    /// 定时器用
    /// </summary>
    public override void Update()
    {
        base.Update();

        // Unscaled time keeps the countdown running when timeScale is 0 or changed.
        _timeInterval -= Time.unscaledDeltaTime;

        if (_timeInterval < 0)
        {
            _timeInterval = CHECK_TIME_INTERVAL;

            var objInfoEnumerator = _objInfoMap.GetEnumerator();
            while (objInfoEnumerator.MoveNext())
            {
                List<RecycleObjInfo> objInfoList = objInfoEnumerator.Current.Value;

                // The index advances only when nothing is removed, so RemoveAt does not skip the
                // next entry. Example: an entry pushed with time 10 reaches 0 and expires on the
                // tenth pass.
                for (int i = 0; i < objInfoList.Count;)
                {
                    var objInfo = objInfoList[i];
                    objInfo._time -= 1;

                    if (objInfo._time <= 0)
                    {
                        objInfoList.RemoveAt(i);
                        objInfo.Dispose();

                        PushFreeObjInfo(objInfo);
                    }
                    else
                    {
                        ++i;
                    }
                }
            }

            var unityObjInfoEnumerator = _unityObjInfoMap.GetEnumerator();
            while (unityObjInfoEnumerator.MoveNext())
            {
                List<RecycleUnityObjInfo> unityObjInfoList = unityObjInfoEnumerator.Current.Value;

                for (int i = 0; i < unityObjInfoList.Count;)
                {
                    var unityObjInfo = unityObjInfoList[i];
                    unityObjInfo._time -= 1;

                    if (unityObjInfo._time <= 0)
                    {
                        unityObjInfoList.RemoveAt(i);
                        // Expired Unity objects are destroyed and their asset reference released.
                        unityObjInfo.Dispose(false);

                        PushFreeUnityObjInfo(unityObjInfo);
                    }
                    else
                    {
                        ++i;
                    }
                }
            }
        }
    }
}

/// <summary>
/// Base type whose Dispose subclasses can override; RecycleData adds a GameObject, a parent
/// Transform and a url.
/// </summary>
public class RecycleStructData
{
    public virtual void Dispose ()
    {
    }
}

public class RecycleData : RecycleStructData
{
    public GameObject go;

    public Transform poolParent;

    public string url;

    public override void Dispose()
    {
    }
}
