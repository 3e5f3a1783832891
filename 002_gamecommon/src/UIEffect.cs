/*
 * Timed UI effects with pooled game objects. CreateUIEffect takes an effect object from the
 * recycle pool or asks the window to load one, places it under a named child of the window, and
 * registers it in a static set with an end time. The static Update disposes each registered effect
 * whose end time has passed. Dispose returns the object to the pool under the same id that reuse
 * looks up. RecycleUIEffectData releases the resource reference when a pooled record is disposed.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class RecycleUIEffectData : RecycleData
{
    public override void Dispose()
    {
        base.Dispose();
        if (!string.IsNullOrEmpty(url))
        {
            if (!ResUrlDefine.ResUrlDontUnoadDic.ContainsKey(url))
            {
                ResourceManager.RemoveRef(url, false);
            }
            url = null;
        }
    }
}

public class UIEffect
{
    private static HashSet<UIEffect> effectList = new HashSet<UIEffect>();
    /// <summary>
    /// A reused buffer, needed because the set can't be changed while it is being enumerated.
    /// </summary>
    private static List<UIEffect> removeList = new List<UIEffect>();

    private GameObject _go;
    private RectTransform _rt;
    private string _url;
    private float _endTime;
    public bool IsDisposed = false;

    public GameObject go
    {
        get { return _go; }
    }

    public void SetData(GameObject go, Vector2 pos, float lifeTime, string url)
    {
        _go = go;
        // Uses unscaled real time. For example, a current time of 100 and a lifeTime of 2 give an
        // end time of 102, and the first Update after 102 disposes the effect.
        _endTime = Time.realtimeSinceStartup + lifeTime;
        _rt = _go.GetComponent<RectTransform>();
        _rt.anchoredPosition = pos;
        _url = url;
        effectList.Add(this);
    }

    public static UIEffect CreateUIEffect(WndBase wnd, string url, string parent, float lifeTime, Vector2 pos)
    {
        if (string.IsNullOrEmpty(url) || wnd == null)
        {
            return null;
        }

        UIEffect eff = new UIEffect();

        var effectGo = RecyclePoolControl.ReUse(RecyclePoolControl.GetApplyId(url));
        if (effectGo != null)
        {
            var parentTf = wnd.CachedTramsform;
            if (null != parentTf)
            {
                var tf = parentTf.FindChild(parent);
                if (null == tf)
                {
                    Log.LogError("ui特效的挂载点不存在: " + parent);
                    // A missing mount point falls back to the window root after logging an error.
                    tf = parentTf.transform;
                }
                // Passing false keeps the object's local position and scale instead of its world
                // placement.
                effectGo.transform.SetParent(tf, false);
                effectGo.SetActive(true);
            }
            eff.SetData(effectGo, pos, lifeTime, url);
            wnd.RebuildSortingOrderRenderer(effectGo, true);
        }
        else
        {
            WndBase wndTemp = wnd;
            String urlTemp = url;
            String parentTemp = parent;
            Vector2 posTemp = pos;

            // Loading path: eff is returned at once and has no object until this callback runs.
            wndTemp.AddEffect(urlTemp, parentTemp, posTemp, (_go) =>
            {
                // If the caller disposed eff before the load finished, the new object goes
                // straight to the pool and the effect is never registered.
                if (eff.IsDisposed)
                {
                    RecycleUIEffectData recycleData2 = RecyclePoolControl.GetDataStructObject<RecycleUIEffectData>();
                    if (recycleData2 == null)
                    {
                        recycleData2 = new RecycleUIEffectData();
                    }
                    recycleData2.go = _go;
                    recycleData2.url = url;
                    // This reference is dropped again by RecycleUIEffectData.Dispose, which
                    // applies the same dictionary check.
                    if (!ResUrlDefine.ResUrlDontUnoadDic.ContainsKey(url))
                    {
                        ResourceManager.AddRef(url, true);
                    }
                    RecyclePoolControl.Recycle(RecyclePoolControl.GetApplyId(url), recycleData2, 30, true);

                    return;
                }

                if (!ResUrlDefine.ResUrlDontUnoadDic.ContainsKey(url))
                {
                    ResourceManager.AddRef(url, true);
                }
                eff.SetData(_go, pos, lifeTime, url);
            });

        }

        return eff;
    }

    public static void Update()
    {
        if (effectList.Count <= 0)
            return;

        removeList.Clear();
        var sequenceEnum = effectList.GetEnumerator();
        while (sequenceEnum.MoveNext())
        {
            if (sequenceEnum.Current.CheckIsOver())
            {
                removeList.Add(sequenceEnum.Current);
            }
        }

        for (int i = 0, imax = removeList.Count; i < imax; ++i)
        {
            effectList.Remove(removeList[i]);
            removeList[i].Dispose();
        }
        removeList.Clear();
    }

    public bool CheckIsOver()
    {
        if (IsDisposed)
        {
            // Disposed effects are never reported as over, so Update doesn't dispose them a second
            // time.
            return false;
        }
        return _endTime < Time.realtimeSinceStartup;
    }

    public void Dispose()
    {
        // Set first so that a load callback still pending sees the flag and recycles its object.
        IsDisposed = true;
        effectList.Remove(this);
        if (_go != null)
        {
            RecycleUIEffectData recycleData = RecyclePoolControl.GetDataStructObject<RecycleUIEffectData>();
            if (recycleData == null)
            {
                recycleData = new RecycleUIEffectData();
            }
            recycleData.go = _go;
            recycleData.url = _url;
            RecyclePoolControl.Recycle(RecyclePoolControl.GetApplyId(_url), recycleData, 30, true);
        }
        _rt = null;
    }
}
