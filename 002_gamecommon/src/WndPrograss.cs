/*
 * Timed progress-bar popup. Show or ShowAt stores a label, a completion callback, a duration and a
 * position choice, then opens the window. InitUI starts a slider tween to 1 over that duration.
 * OnShow sets the label, puts the main role into the collect state and starts a timer for the same
 * duration. Hiding restores the normal player state, disposes the window, returns to the default
 * position and stops the timer.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class WndPrograss : WndBase
{
    // ==========字段声明==========

    #region "~~~~~ 字段声明 ~~~~~"

    private Text _nameText;
    private Slider _slider;
    private float _loadingTime;
    private string _name = "";
    private System.Action<object> _callback;
    private BRIBETEC.Base.Utils.Timer _timer;
    /// <summary>
    /// Captured from the window's anchored position when the UI is built; used whenever
    /// _useDefPotion is true.
    /// </summary>
    private UnityEngine.Vector2 _defPostion;
    private UnityEngine.Vector2 _position;
    private bool _useDefPotion = true;

    #endregion

    // ==========方法==========

    #region "~~~~~ 方法 ~~~~~"

    #region 窗口开关，初始化

    public override void Init()
    {
        base.Init();

        _uiLayerConfig = UIConfig.UILayer.popup;
    }


    protected override void InitUI()
    {
        base.InitUI();
        _nameText = GetComponent<Text>("Text");
        _slider = GetComponent<Slider>("Slider");
        _slider.interactable = false;
        _slider.value = 0;
        // The tween runs for _loadingTime, which Show sets before the window opens. Both the tween
        // and the timer call FinishCallback, which runs the callback only once per show.
        TweenSliderValue a = TweenSliderValue.Begin(_slider.gameObject, this._loadingTime, 1.0f);
        a.SetFinishedCallback(this.FinishCallback);
        this._defPostion = CachedTramsform.anchoredPosition;
        this._timer = new BRIBETEC.Base.Utils.Timer();
    }


    private void FinishCallback()
    {
        // Clearing the field before invoking means a callback that calls Show again keeps the new
        // callback it sets.
        System.Action<object> callback = _callback;
        _callback = null;
        if (callback != null)
        {
            callback(null);
        }
    }


    protected override void OnShow()
    {
        base.OnShow();

        _nameText.text = this._name;
        // The role stays in the collect state while the bar runs; OnHide restores the normal
        // state.
        RoleControl.MainRole.RoleBaseData.playerState = PlayerState.Collect;
        CachedTramsform.anchoredPosition = _useDefPotion ? this._defPostion : this._position;

        this._timer.Set(0, delegate(int i) { FinishCallback(); }, true, _loadingTime);
        this._timer.Start();
    }


    protected override void OnHide()
    {
        base.OnHide();

        RoleControl.MainRole.RoleBaseData.playerState = PlayerState.Normal;
        Dispose();
        // Returns to the default position for the next showing.
        _useDefPotion = true;
        this._timer.Stop();
    }

    #endregion

    /// <summary>
    /// 显示界面
    /// </summary>
    /// <param name="name"></param>
    /// <param name="callback"></param>
    /// <param name="loadingTime"></param>
    public void Show(string name, Action<object> callback,  float loadingTime = 2f)
    {
        this._name = name;
        this._callback = callback;
        this._loadingTime = loadingTime;
        this._useDefPotion = true;
        // A call while the window is already visible only replaces the label, callback and
        // duration; this method does not restart the timer or the tween.
        if (!IsVisible)
        {
            IsVisible = true;
        }
    }

    /// <summary>
    /// 显示界面 具体坐标
    /// </summary>
    /// <param name="name"></param>
    /// <param name="callback"></param>
    /// <param name="loadingTime"></param>
    /// <param name="x"></param>
    /// <param name="y"></param>
    public void ShowAt(string name, Action<object> callback, float loadingTime = 2f, float x = 0, float y = 0)
    {
        this._name = name;
        this._callback = callback;
        this._loadingTime = loadingTime;
        this._useDefPotion = false;
        this._position.x = x;
        this._position.y = y;
        if (!IsVisible)
        {
            IsVisible = true;
        }
    }


    /// <summary>
    /// 释放资源
    /// </summary>
    public override void Dispose()
    {
        base.Dispose();
        this._timer.Dispose();
    }
    
    #endregion
}
