/*
 * Starts the hot update and passes its completion on to the caller. Init keeps the screen awake,
 * creates a HotUpdate and routes its finish notice through OnUpdateFinished to the stored
 * callback. Dispose releases the HotUpdate and can be called more than once.
 */
using System;
using System.Collections;
using UnityEngine;

public class HotUpdateMain
{
    HotUpdate _hotUpdate;
    Action _onHotUpdateFinished;

    public void Init(Action onHotUpdateFinished)
    {
        _onHotUpdateFinished = onHotUpdateFinished;
        //手机保持常亮
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        _hotUpdate = new HotUpdate();
        _hotUpdate.Init(OnUpdateFinished);
    }
    void OnUpdateFinished()
    {
        // Init must run first, and its callback must not be null, or this call throws.
        _onHotUpdateFinished();
    }
    
    void Load(string url, Action<WWW> callback)
    {
        Driver.Instance.StartCoroutine(LoadCo(url, callback));
    }
    IEnumerator LoadCo(string url, Action<WWW> callback)
    {

        WWW w = new WWW(url);
            
        yield return w;

        if (w.error != null)
        {
            Debug.LogError(w.error);
            w.Dispose();
        }
        else
        {
            yield return w;
        }
    }

    public void Dispose()
    {
        if (_hotUpdate != null)
        {
            _hotUpdate.Dispose();
            _hotUpdate = null;
        }
    }
}
