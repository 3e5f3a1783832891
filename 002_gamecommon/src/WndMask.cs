/*
 * A full-screen mask that fades its window alpha from 0 to 1 over a given duration, then runs an
 * optional callback.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class WndMask : WndBase
{
    private Image _imgMask;

    private Action _callback;
    private float _duration;

    public override void Init()
    {
        base.Init();
    }

    protected override void InitUI()
    {
        base.InitUI();
        _imgMask = GetComponent<Image>("imgMask");
    }

    protected override void OnShow()
    {
        base.OnShow();
        TweenUIAlpha tween = TweenUIAlpha.Begin(CachedGo, _duration, 1, true, delegate ()
        {
            if (_callback != null)
            {
                _callback();
            }
        });
        tween.from = 0;
    }

    /// <summary>
    /// The duration and callback are stored before IsVisible is set, because OnShow reads them when
    /// it starts the fade.
    /// </summary>
    public void Show(float duration, Action callback)
    {
        _duration = duration;
        _callback = callback;
        IsVisible = true;
    }

    protected override void OnHide()
    {
        base.OnHide();
    }
}
