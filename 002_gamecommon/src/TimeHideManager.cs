/*
 * Hides UI effect objects after a delay. Each GameObject has at most one entry in a static map
 * holding its delay, callback and timer id. When a TimerManager timer fires, it deactivates the
 * object, runs the callback and drops the entry. Adding an object that is already pending updates
 * its delay and callback, and restarts the timer when overlap is set.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

class UIEffectTimeHideInfo
{
    public GameObject go;
    public float hideTime;
    public System.Action<GameObject> callback;
    /// <summary>
    /// Id returned by TimerManager.Regist, kept so a restart can unregister the pending timer.
    /// </summary>
    public int timerId = 0;

    public UIEffectTimeHideInfo(GameObject go, float hideTime, System.Action<GameObject> callback)
    {
        this.go = go;
        this.hideTime = hideTime;
        this.callback = callback;
    }
}

/// <summary>
/// 通用于UI界面内的特效时间消失控制
/// </summary>
public class UIEffectTimeManager
{
    /// <summary>
    /// 特效缓存队列
    /// </summary>
    private static Dictionary<GameObject, UIEffectTimeHideInfo> _effectTimeMap = new Dictionary<GameObject, UIEffectTimeHideInfo>();

    /// <summary>
    /// 传入特效以及时间，时间到了之后会显隐对应的底图
    /// </summary>
    /// <param name="go">游戏对象</param>
    /// <param name="hideTime">隐藏时间</param>
    /// <param name="overlap">是否重新计时</param>
    /// <param name="callback">时间调度结束回调方法，返回参数为go</param>
    public static void AddEffectHideTime(GameObject go, float hideTime, System.Action<GameObject> callback = null, bool overlap = true)
    {
        if(null == go)
        {
            return;
        }

        if(_effectTimeMap.ContainsKey(go))
        {
            UIEffectTimeHideInfo info = _effectTimeMap[go];
            info.hideTime = hideTime;
            info.callback = callback;
            // Without overlap, the old timer keeps its original delay. It reads info.callback when
            // it fires, so the new callback still runs, while the new hideTime only takes effect
            // on a later restart.
            if (overlap)
            {
                ReplaceEffectTime(_effectTimeMap[go]);
            }
        }
        else
        {
            UIEffectTimeHideInfo info = new UIEffectTimeHideInfo(go, hideTime, callback);
            _effectTimeMap.Add(go, info);

            AddEffectTimer(info);
        }        
    }

    private static void AddEffectTimer(UIEffectTimeHideInfo info)
    {
        if(info == null)
        {
            return;
        }

        info.timerId = TimerManager.Regist(info.hideTime, (id) =>
        {
            // A destroyed object compares equal to null through Unity's overloaded operator. It is
            // then neither hidden nor passed to the callback, yet its entry is still removed.
            if (null != info.go)
            {
                info.go.SetActive(false);
                if (info.callback != null)
                {
                    info.callback(info.go);
                }
            }
            // Removing the entry lets a later AddEffectHideTime on the same object start a fresh
            // timer instead of updating a spent one.
            _effectTimeMap.Remove(info.go);
        }, 1);      
    }

    private static void ReplaceEffectTime(UIEffectTimeHideInfo info)
    {
        // The old timer is dropped first, so only one timer per object can fire.
        TimerManager.UnRegist(info.timerId);
        AddEffectTimer(info);
    }
}
