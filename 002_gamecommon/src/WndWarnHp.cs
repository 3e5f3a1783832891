/*
 * Flashes a full-screen warning when the local player's health falls low or drops sharply in a
 * battle scene. Health events feed ChangeEffect, which arms a countdown in checkTime and shows the
 * window. Update counts the countdown down by frame time and hides the window at zero, and OnHide
 * clears it. While shown, the content pulses through a ping-pong alpha tween between opaque and
 * transparent.
 */
using UnityEngine;

/// <summary>
/// 玩家自己血量偏低的时候 红框界面提示
/// </summary>
public class WndWarnHp : WndBase
{
    private GameObject goContent;
    private TweenUIAlpha tweenAlhpa;
    /// <summary>
    /// Length of one tween leg. A sharp drop adds two legs to the countdown, so the content fades
    /// out and back once.
    /// </summary>
    private float playTimeOne = 0.5f;
    /// <summary>
    /// Remaining display time. While health stays under 20 percent it is pinned at 1000000, and any
    /// value above 100 is treated as that pinned mode.
    /// </summary>
    private float checkTime;
    /// <summary>
    /// Whether the latest change should bring the window up. Each handler resets it before
    /// ChangeEffect evaluates it.
    /// </summary>
    private bool isShowEffect = false;

    public override void Init()
    {
        _uiLayerConfig = UIConfig.UILayer.effect;
        wndType = WndType.NoBg;
        RegEvent();
    }


    void RegEvent()
    {
        EventManager.Regist(EventEnum.OnChangeMyLife, OnMyHpChange);
        EventManager.Regist(EventEnum.OnChangeMyCurLife, OnMyCuHpChange);
        EventManager.Regist(EventEnum.OnChangeMyPetLife, OnMyCuPetHpChange);
    }

    /**********UI相关*************/
    protected override void InitUI()
    {
        goContent = GetGameObject("content");
        goContent.AddComponent<CanvasGroup>();
        tweenAlhpa = goContent.AddComponent<TweenUIAlpha>();
        tweenAlhpa.style = Tweener.Style.PingPong;
        tweenAlhpa.to = 0;
        tweenAlhpa.from = 1;
        tweenAlhpa.duration = playTimeOne;
        tweenAlhpa.includeChildren = true;

        // The raycaster is turned off so the overlay does not take input; this is repeated on show
        // and at the end of showing.
        if (GraphicRaycaster != null)
        {
            GraphicRaycaster.enabled = false;
        }
    }

    protected override void OnShow()
    {
        base.OnShow();
        ShowSomeCom();
    }

    protected override void OnEndShow()
    {
        if (GraphicRaycaster != null)
        {
            GraphicRaycaster.enabled = false;
        }
    }
    /// <summary>
    /// 控制显示 需要显示的内容
    /// </summary>
    void ShowSomeCom()
    {
        if (GraphicRaycaster != null)
        {
            GraphicRaycaster.enabled = false;
        }
        if (tweenAlhpa != null)
        {
            if (!tweenAlhpa.enabled)
            {
                tweenAlhpa.enabled = true;
            }
            tweenAlhpa.PlayForward();
        }
    }

    /// <summary>
    /// 释放掉动画
    /// </summary>
    protected override void OnHide()
    {
        base.OnHide();
        tweenAlhpa.enabled = false;
        checkTime = 0;
    }

    public override void Update()
    {
        base.Update();
        if (IsVisible == false)
        {
            return;
        }
        // The countdown uses frame time, so it follows the game's time scale.
        checkTime -= Time.deltaTime;
        if (checkTime <= 0)
        {
            IsVisible = false;
        }
    }

    /**********事件死亡相关******************/
    private void OnMyHpChange(object obj)
    {
        if (!SceneControl.IsInBattleScene)
        {
            return;
        }
        // The payload is the life change as a double; gains return early, and only losses are
        // handled.
        double value = (double)obj;
        if (value > 0)
        {
            //增加血量还来不及监控先不管
            return;
        }
        // Turns the loss into a percent of max life. Losing 200 of 1000 gives 20, which is above
        // 15, so one second (two legs of 0.5) is added to the countdown and the effect is
        // requested.
        float perChange = -(float)(value / RoleControl.SelfData.MaxLife) * 100;
        isShowEffect = false;
        if (perChange > 15)
        {
            checkTime += playTimeOne * 2;
            isShowEffect = true;
        }
        ChangeEffect(RoleControl.SelfData.Life / RoleControl.SelfData.MaxLife * 100);
    }

    private void OnMyCuHpChange(object obj)
    {
        if (!SceneControl.IsInBattleScene)
        {
            return;
        }
        isShowEffect = false;
        // A plain current-life update never requests the effect itself; it only enters or leaves
        // the pinned mode through ChangeEffect.
        ChangeEffect((float)RoleControl.SelfData.Life / RoleControl.SelfData.MaxLife * 100);
    }

    private void ChangeEffect(double curPer)
    {
        // Below 20 percent, the countdown is pinned high and the effect requested. At 20 or above,
        // a pinned countdown drops to 0 so Update hides the window, while a short countdown from a
        // sharp drop runs out on its own.
        if (curPer < 20)
        {
            checkTime = 1000000;
            isShowEffect = true;
        }
        else
        {
            if (checkTime > 100)    //已经进行抽风中
            {
                checkTime = 0;
            }
        }
        // At exactly zero percent the warning is hidden and nothing new is shown.
        if (curPer == 0)
        {
            if (IsVisible)
            {
                IsVisible = false;
            }
            return;
        }
        // The window is only started from hidden; while it is visible, later changes just extend
        // or end the countdown.
        if (IsVisible == false && isShowEffect)
        {
            IsVisible = true;
            ShowSomeCom();
        }
    }

    private void OnMyCuPetHpChange(object obj)
    {
        // The float payload is passed straight to ChangeEffect as the percentage.
        float value = (float)obj;
        ChangeEffect((float)value);
    }
}
