/*
 * Waiting overlay with a looping spinning icon and a title, optionally closed automatically after
 * a set time. Show stores the title, time and callback. If the overlay is already visible, Show
 * only refreshes the title; otherwise OnShow applies everything and starts a one-shot timer when
 * the time is nonzero, and the timer invokes the callback and hides the window. Hiding unregisters
 * the timer and disposes the window, which clears the title.
 */
using UnityEngine;
using UnityEngine.UI;

public class WndCircleMask : WndBase
{
    // 相关UI组件
    private Image _waitingIcon;
    private Text _titleText;

    // 属性值
    private string _title;
    private bool _isTimeoutCallback;
    private float _time;

    private int _timerId = 0;
    public System.Action callback;
    private int timerId;

    public override void Init()
    {
        base.Init();
        _disposeOnSceneDispose = true;
    }

    protected override void InitUI()
    {
        base.InitUI();

        _waitingIcon = GetComponent<Image>("waitingIcon");
        _titleText = GetComponent<Text>("Text");
    }

    protected override void OnShow()
    {
        base.OnShow();

        if (_titleText != null)
        {
            _titleText.text = _title;
        }


        // time defaults to 30, so callers must pass 0 to get an overlay with no auto-close.
        if (_time != 0)
        {
            // 虽然一般情况下不存在时定次的关闭计时器，但为了防御表配置问题，启动之前都先清理一下
            if (timerId != 0)
            {
                TimerManager.UnRegist(timerId);
            }

            timerId = TimerManager.Regist(_time, (int index) =>
            {
                timerId = 0;
                if (callback != null)
                {
                    callback();
                }
                TimerManager.UnRegist(timerId);
                IsVisible = false;
            }, 1);
        }

        RotateWaitIcon();
    }

    public void Show(string title, bool isTimeoutCallback = false, float time = 30, System.Action callback = null)
    {
        _title = title;
        _isTimeoutCallback = isTimeoutCallback;
        _time = time;
        this.callback = callback;

        // When already visible, only the title changes on screen. The running timer is not
        // restarted, but it will invoke the newly stored callback.
        if (IsVisible)
        {
            UpdateView();
        }
        else
        {
            IsVisible = true;
        }
    }

    private void UpdateView()
    {
        if (_titleText != null)
        {
            _titleText.text = _title;
        }
    }

    #region 播放动画
    private void RotateWaitIcon()
    {
        TweenRotation tween = UGUITools.AddMissingComponent<TweenRotation>(_waitingIcon.gameObject);
        // Rotating from 360 to 0 degrees over one second, on a loop, turns the icon once per
        // second.
        tween.from = new Vector3(0, 0, 360);
        tween.to = new Vector3(0, 0, 0);
        tween.duration = 1;
        tween.style = Tweener.Style.Loop;
    }
    #endregion

    protected override void OnHide()
    {
        base.OnHide();
        TimerManager.UnRegist(timerId);
        Dispose();
    }

    public override void Dispose()
    {
        base.Dispose();

        _title = "";
    }
}
