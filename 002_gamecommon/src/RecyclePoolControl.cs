/*
 * Keeps three static pools. The first holds recycled GameObjects by integer id, each with a
 * countdown that destroys it when it runs out. The second caches parsed config strings by string
 * hash and result type hash. The third reuses RecycleStructData objects by type, up to 150 per
 * type. Init must run first: it builds two parent objects kept across scene loads, one inactive
 * and one active but placed far away, and hooks scene disposal so that all pooled objects are
 * destroyed. Update expires pooled objects each frame and clears the parse cache and struct pool
 * every 300 real seconds.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

[System.Obsolete("使用RecycleControl")]
/// <summary>
/// 对象池控制器
/// </summary>
public class RecyclePoolControl : ControlBase
{    
    /// <summary>
    /// Each list keeps insertion order; Recycle appends and the ReUse methods take from the front.
    /// </summary>
    private static Dictionary<int, List<RecycleInfo>> _recycleInfoMap = new Dictionary<int, List<RecycleInfo>>();
    private static Dictionary<int, Dictionary<int, object>> cacheList = new Dictionary<int, Dictionary<int, object>>();
    private static Dictionary<int, Queue<RecycleStructData>> _structObjectPool = new Dictionary<int, Queue<RecycleStructData>>();
    /// <summary>
    /// Maximum number of idle objects queued per type in the struct pool.
    /// </summary>
    private static int StructPoolLens = 150;

    private static GameObject _goPool;
    private static Transform _tPool;
    private static GameObject _goPoolNoHide;
    private static Transform _tPoolNoHide;

    /// <summary>
    /// Real time of the last cache clear, checked against a 300 s interval.
    /// </summary>
    private float _cacheStringTime = 0;

    public override void Init()
    {
        base.Init();

        _goPool = new GameObject("goPool");
        _goPool.SetActive(false);
        _tPool = _goPool.transform;
        GameObject.DontDestroyOnLoad(_goPool);

        _goPoolNoHide = new GameObject("goPoolNoHide");
        _tPoolNoHide = _goPoolNoHide.transform;
        // This parent stays active, so objects under it keep running while they sit out of view.
        _tPoolNoHide.position = Vector3.one * 9999;
        GameObject.DontDestroyOnLoad(_goPoolNoHide);


        EventManager.Regist(EventEnum.afterSceneDispose,AfterSceneDispose);
    }

    private void AfterSceneDispose(object obj)
    {
        var ierator = _recycleInfoMap.GetEnumerator();
        while (ierator.MoveNext())
        {
            var values = ierator.Current.Value;
            for (int i = 0; i < values.Count; i++)
            {
                var info = values[i];
                var go = info.data.go;
                // Only objects that were reparented into the pool are destroyed; each info then
                // disposes its data and returns itself to the struct pool.
                if (null != info.data.poolParent && null != go)
                {
                    GameObject.Destroy(go);
                }
                info.Dispose();
            }
        }
        _recycleInfoMap.Clear();
    }
    /// <summary>
    /// 用回收物体的名称作为key
    /// </summary>
    /// <param name="applyStr"></param>
    /// <returns></returns>
    public static int GetApplyId(string applyStr)
    {
        // A null name throws here.
        return applyStr.GetHashCode();
    }

    public static void Recycle(int applyId,RecycleData data, float time = 30f,bool isEscape = true)
    {
        if (null == data || null == data.go)
        {
            return;
        }
        // The time argument is the number of seconds before Update destroys the object if nothing
        // reuses it.
        if (!_recycleInfoMap.ContainsKey(applyId))
        {
            _recycleInfoMap.Add(applyId,new List<RecycleInfo>());
        }

        List<RecycleInfo> multibleInfo = _recycleInfoMap[applyId];
        // Reuses a pooled wrapper when one exists; all three fields are overwritten below.
        var info = GetDataStructObject<RecycleInfo>();
        if (null == info)
        {
            info = new RecycleInfo();
        }
        info._applyId = applyId;
        info.data = data;
        info._time = time;
        Transform t = data.go.transform;
        if (!isEscape)
        {
            // SetParent with worldPositionStays false keeps local coordinates, so zeroing them
            // puts the object exactly at the far-away parent's position.
            t.localPosition = Vector3.zero;
        }
        // isEscape true hides the object under the inactive parent; false keeps it active under
        // the distant one.
        info.data.poolParent = isEscape ? _tPool : _tPoolNoHide;
        t.SetParent(info.data.poolParent,false);
        multibleInfo.Add(info);
    }

    public static void Recycle(int applyId, GameObject go, float time = 30f, bool isEscape = true)
    {
        RecycleData data = new RecycleData();
        data.go = go;
        Recycle(applyId, data, time, isEscape);
    }

    //回收池的时间记录
    public override void Update()
    {
        base.Update();
        var ierator = _recycleInfoMap.GetEnumerator();
        while (ierator.MoveNext())
        {
            var values = ierator.Current.Value;
            // Indexing by hand with a shrinking count lets removal happen during the pass without
            // skipping the next entry.
            var i = 0;
            var Count = values.Count;
            while (i < Count)
            {
                var info = values[i];
                // Example: with time 30 at 60 frames per second, the object is destroyed after
                // about 1800 frames.
                info._time -= Time.deltaTime;
                if (info._time <= 0)
                {
                    var go = info.data.go;
                    if (null != info.data.poolParent && null != go)
                    {
                        GameObject.Destroy(go);
                    }
                    info.Dispose();
                    values.RemoveAt(i);
                    Count--;
                }
                else
                {
                    i++;
                }
            }
        }
        // Callers that still hold cached lists keep them; only later lookups parse again.
        if (Time.realtimeSinceStartup - _cacheStringTime > 300)
        {
            _cacheStringTime = Time.realtimeSinceStartup;
            cacheList.Clear();
            _structObjectPool.Clear();
        }
    }

    public static RecycleData ReUseData(int applyId)
    {
        // Entries whose data or object has been destroyed are disposed and dropped. The first
        // entry with a pool parent is removed and returned. Its wrapper is not disposed, so the
        // returned data stays intact.
        if (!_recycleInfoMap.ContainsKey(applyId))
        {
            return null;
        }
        var list = _recycleInfoMap[applyId];
        while(list.Count > 0)
        {
            var data = list[0].data;
            // Unity's overloaded equality treats a destroyed GameObject as null.
            if (null == data || null == data.go)
            {
                list[0].Dispose();
                list.RemoveAt(0);
            }else if (null != data.poolParent)
            {
                var t = data.go.transform;
                list.RemoveAt(0);
                return data;
            }
        }
        return null;
    }

    public static GameObject ReUse(int applyId)
    {
        // Works like ReUseData but returns only the GameObject.
        if (!_recycleInfoMap.ContainsKey(applyId))
        {
            return null;
        }
        var list = _recycleInfoMap[applyId];
        while (list.Count > 0)
        {
            var data = list[0].data;
            if (null == data || null == data.go)
            {
                list[0].Dispose();
                list.RemoveAt(0);
            }
            else if (null != data.poolParent)
            {
                var go = data.go;
                var t = go.transform;
                list.RemoveAt(0);
                return go;
            }
        }
        return null;
    }

    //常规接口
    /// <summary>
    /// 增加内存负担这4个接口
    /// </summary>
    public static List<List<string>> GetCacheList(string value)
    {
        return GetCacheList<List<List<string>>>(value);
    }

    public static T GetCacheList<T>(string value,bool isSpecial= false)
    {
        // Results are looked up by string hash and type hash. A cached reference object is
        // returned as the same instance each time, so changing it affects later callers.
        int key = value.GetHashCode();
        int type = typeof(T).GetHashCode();
        if (cacheList.ContainsKey(key) && cacheList[key].ContainsKey(type))
        {
            return (T)cacheList[key][type];
        }

        Type sType = typeof(T);
        object obj = null;
        // An empty string gives a new default-constructed T instead of a parsed value.
        if (string.IsNullOrEmpty(value))
        {
            obj = Activator.CreateInstance<T>();
        }
        else if(sType == typeof(List<List<string>>))
        {
            obj = StringUtil.FormatStr22DList(value);
        }
        else if(sType == typeof(List<List<float>>))
        {
            obj = StringUtil.FormatStr22DFloatList(value);
        }
        else if (sType == typeof(List<List<int>>))
        {
            obj = StringUtil.FormatStr2Int2D(value);
        }
        else if (sType == typeof(Color32))
        {
            obj = StringUtil.Str2Color32(value);
        }
        else if (sType == typeof(List<int>))
        {
            // With isSpecial, a List<int> request uses FormatStr3DList instead of
            // FormatStr2ListInt.
            if (!isSpecial)
            {
                obj = StringUtil.FormatStr2ListInt(value);
            }
            else
            {
                obj = StringUtil.FormatStr3DList(value);
            }
        }
        else
        {
            // Any other type falls back to the 2D string parse; the final cast works only if T can
            // hold that result.
            obj = StringUtil.FormatStr22DList(value);
        }
        Dictionary<int, object> dic = null;
        if(cacheList.ContainsKey(key))
        {
            dic = cacheList[key];
        }
        else
        {
            dic = new Dictionary<int, object>();
            cacheList.Add(key, dic);
        }
        dic[type] = obj;
        return (T)obj;
    }

    public static T GetSpecialCacheList<T>(string value)
    {
        // Only reads the cache and returns default(T) on a miss; SetSpecialCacheList fills it.
        int key = value.GetHashCode();
        int type = typeof(T).GetHashCode();
        if (cacheList.ContainsKey(key) && cacheList[key].ContainsKey(type))
        {
            return (T)cacheList[key][type];
        }
        return default(T);
    }

    public static void SetSpecialCacheList<T>(string key, T value)
    {
        // Stores any value under the same string and type hashes, so it shares the parse cache and
        // its 300 s clear.
        int sKey = key.GetHashCode();
        int type = typeof(T).GetHashCode();
        Dictionary<int, object> dic = null;
        if (cacheList.ContainsKey(sKey))
        {
            dic = cacheList[sKey];
        }
        else
        {
            dic = new Dictionary<int, object>();
            cacheList.Add(sKey, dic);
        }
        dic[type] = value;
    }

    /// <summary>
    /// 结构类型的对象池机制
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <returns></returns>
    public static T GetDataStructObject<T>() where T : RecycleStructData
    {
        // Returns null when the type has no queue or the queue is empty, so callers must create a
        // new object.
        int type = typeof(T).GetHashCode();
        Queue<RecycleStructData> queue = null;
        if (!_structObjectPool.TryGetValue(type,out queue))
        {
            return null;
        }
        if (queue.Count > 0)
        {
            return queue.Dequeue() as T;
        }
        return null;
    }

    public static void EnPool<T>(T data) where T : RecycleStructData
    {
        // The key comes from the static type T, so RecycleInfo's own EnPool(this) files it where
        // GetDataStructObject<RecycleInfo> looks. Objects beyond 150 per type are not queued.
        int type = typeof(T).GetHashCode();
        Queue<RecycleStructData> queue = null;
        if (!_structObjectPool.TryGetValue(type,out queue))
        {
            queue = new Queue<RecycleStructData>();
            _structObjectPool[type] = queue;
        }
        if (StructPoolLens> queue.Count)
        {
            queue.Enqueue(data);
        }

    }

    /// <summary>
    /// Pooled wrapper pairing a recycled object with its id and remaining lifetime.
    /// </summary>
    class RecycleInfo: RecycleStructData
    {
        public int _applyId;
        public RecycleData data;
        public float _time;

        public override void Dispose()
        {
            if (null != data)
            {
                data.Dispose();
            }
            // The fields are not cleared, so a wrapper taken from the pool still points at its old
            // data until Recycle overwrites it.
            EnPool(this);
        }
    }
}
