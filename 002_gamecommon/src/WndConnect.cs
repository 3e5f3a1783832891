/*
 * Waiting window shown during connection attempts. Each show restarts a TimerManager timeout of 30
 * and sets the icon spinning. If the timer fires, it sends OnNetConncetTimeOut, which
 * NetReconnectControl handles; hiding the window cancels the timer.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class WndConnect : WndBase
{
    private Image _waitingIcon;
    private int timerId = 0;

    public override void Init()
    {
        base.Init();
        _disposeOnSceneDispose = true;
    }

    protected override void InitUI()
    {
        base.InitUI();
        _waitingIcon = GetComponent<Image>("waitingIcon");
        
    }

    protected override void OnShow()
    {
        base.OnShow();
        // Cancels any timer left from an earlier show, so only one timeout is pending.
        if (timerId != 0) 
        {
            TimerManager.UnRegist(timerId);
        }
        timerId = TimerManager.Regist(30,
        (id) =>
       {
           EventManager.Send(EventEnum.OnNetConncetTimeOut);
           timerId = 0;
       }, 1);
                RotateWaitIcon();
            }

    private void RotateWaitIcon()
    {
        TweenRotation tween = UGUITools.AddMissingComponent<TweenRotation>(_waitingIcon.gameObject);
                // Turning from z 360 to 0 over a duration of 1 on a loop keeps the icon spinning.
                tween.from = new Vector3(0, 0, 360);
                tween.to = Vector3.zero;
                tween.duration = 1;
                tween.style = Tweener.Style.Loop;
            }
            

    protected override void OnHide()
    {
        base.OnHide();
        if (timerId != 0)
        {
            // Zeroed so a later show does not unregister a timer that is already gone.
            TimerManager.UnRegist(timerId);
            timerId = 0;
        }
    }
}
