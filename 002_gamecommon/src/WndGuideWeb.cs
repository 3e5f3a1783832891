/*
 * A window with a background that hides on any click on its root object or after ten seconds,
 * whichever comes first, and disposes itself when hidden. Because it is not disposed with the
 * scene, it persists until hidden.
 */
using UnityEngine;

public class WndGuideWeb : WndBase
{
    int timerId;
    public override void Init()
    {
        base.Init();
        wndType = WndType.NeedBg;
        _disposeOnSceneDispose = false;
    }
    protected override void InitUI()
    {
        base.InitUI();
        UIEventListener.Get(CachedGo)._onClick = delegate(GameObject go)
        {
            IsVisible = false;
        };
    }
    protected override void OnShow()
    {
        base.OnShow();
        // The timer id is stored so that OnHide can cancel the timer when a click closes the
        // window first.
        timerId = TimerManager.Regist(10f, delegate(int id)
        {
            IsVisible = false;
        },1);
    }
    protected override void OnHide()
    {
        base.OnHide();
        TimerManager.UnRegist(timerId);
        timerId = 0;
        // Hiding, by click or by timeout, always ends in Dispose.
        Dispose();
    }
}
