/*
 * Shows a story text panel that the StoryShowDesc event drives. UpdateView stores the text, close
 * delay and click callback from a StoryDescData and restarts the auto-close timer. A hidden window
 * is then made visible, and OnShow plays the background tween, sets the text and starts listening
 * for clicks; a visible window just gets the new text and replays its fade. The background grows
 * from 100x200 to 810x200 over one second, then the text fades in over half a second. A click at
 * least five seconds after opening runs the callback and hides the window; OnHide drops the timer
 * and the click listener.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class StoryDescData
{
    public string content;
    public System.Action callBack;
    public float closeTime;
}

public class WndStoryDesc : WndBase
{
    private Text content;
    private GameObject bg;
    private RectTransform rt_bg;
    private string word;
    private float closeTime;
    private System.Action clickBack;
    private TweenUIWidthHeight tw_wh;
    private TweenUIAlpha tw_a;
    /// <summary>
    /// -1 means no close timer is registered.
    /// </summary>
    private int _timerId = -1;
    private bool isPlaying;
    /// <summary>
    /// Realtime when the window was last shown; CheckCanClick reads it to block early clicks.
    /// </summary>
    private float openTime;

    public override void Init()
    {
        base.Init();
        wndType = WndType.NeedBg;
        // Registered once for the window's lifetime, unlike the click listener, which is added in
        // OnShow and removed in OnHide.
        EventManager.Regist(EventEnum.StoryShowDesc, UpdateView);
    }

    private void OnMouseClickDown(object data)
    {
        if (!CheckCanClick)
        {
            return;
        }
        if (IsVisible)
        {
            if (clickBack != null)
            {
                clickBack();
            }
            IsVisible = false;
        }
    }

    protected override void InitUI()
    {
        content = this.GetComponent<Text>("Content");
        bg = GetGameObject("Bg");
        rt_bg = bg.GetComponent<RectTransform>();
    }

    private void UpdateView(object obj)
    {
        StoryDescData data = (StoryDescData)obj;
        word = data.content;
        closeTime = data.closeTime;
        clickBack = data.callBack;
        // The old timer is removed before a new one is registered, so a fresh text gets its full
        // closeTime and only one timer exists at a time.
        DelTimer();
        InitTimer();
        if (!IsVisible)
        {
            IsVisible = true;
            return;
        }
        // With no cached object yet, the data stays stored and nothing is drawn.
        if (CachedGo == null)
        {
            return;
        }

        Show();
    }

    protected override void OnShow()
    {
        BgPlay();
        // The text is set without its fade, because BgPlay already chains WordPlay to run when the
        // background tween finishes.
        Show(false);
        openTime = Time.realtimeSinceStartup;
        EventManager.Regist(EventEnum.OnMouseClickDown, OnMouseClickDown);
    }

    private void DelTimer()
    {
        if (_timerId != -1)
        {
            TimerManager.UnRegist(_timerId);
            _timerId = -1;
        }
    }

    private void InitTimer()
    {
        _timerId = TimerManager.Regist(closeTime, (id) =>
        {
            // Fires once after closeTime and hides the window only if it is still visible.
            if (IsVisible)
            {
                IsVisible = false;
            }
        }, 1);
    }

    private bool CheckCanClick
    {
        get
        {
            // For example, if the window opened at 20.0, clicks are ignored until realtime reaches
            // 25.0.
            return openTime + 5 <= Time.realtimeSinceStartup;
        }
    }

    private void BgPlay()
    {
        var color = content.color;
        color.a = 0;
        content.color = color;

        UIUtil.SetWH(rt_bg, 100, 200);

        // The alpha tween is rewound and stopped, so the text stays transparent until the
        // background tween finishes.
        if (tw_a != null)
        {
            tw_a.ResetToBeginning();
            tw_a.enabled = false;
        }
        // Each tween is created once and then reused through ResetToBeginning on later shows.
        if (tw_wh == null)
        {
            tw_wh = TweenUIWidthHeight.Begin(bg, 1f, new Vector2(810, 200));
        }

        tw_wh.ResetToBeginning();
        tw_wh.SetFinishedCallback(WordPlay);
        tw_wh.enabled = true;
    }

    private void WordPlay()
    {
        {
            // Alpha is forced to 0 first, so a replay starts from invisible even if a previous
            // fade had finished.
            var color = content.color;
            color.a = 0;
            content.color = color;
        }
        if (tw_a == null)
        {
            tw_a = TweenUIAlpha.Begin(content.gameObject, 0.5f, 1);
        }

        tw_a.ResetToBeginning();
        tw_a.enabled = true;
    }

    private void Show(bool wordPlay = true)
    {
        content.text = word;
        if (wordPlay)
        {
            WordPlay();
        }
    }

    protected override void OnHide()
    {
        DelTimer();
        EventManager.UnRegist(EventEnum.OnMouseClickDown, OnMouseClickDown);
    }
}
