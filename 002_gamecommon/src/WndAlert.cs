/*
 * General two-button alert on the top popup layer. Show stores every argument in fields, then
 * either refreshes the already loaded view through OnShow or sets IsVisible. OnShow copies the
 * fields onto the widgets and can start a one-second countdown that presses a button when it
 * reaches zero. An optional focusName adds a checkbox: once it is ticked, later Show calls with
 * the same name skip the window and call the btn2 callback straight away. Button handlers clear
 * needShow before the callback and hide only when the callback did not call Show again.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 通用弹窗
/// </summary>
public class WndAlert : WndBase
{
    private string _content = "";
    private string _btn1Name = "";
    private string _btn2Name = "";
    private Button _btn1;
    private Button _btn2;
    private Button _closeBtn;
    private Text _contentText;
    private Text _btn1Text;
    private Text _btn2Text;
    private Image _mask;
    private Action _btn1Callback;
    private Action<object> _btn2Callback;
    private bool IsActionLeft;
    private bool isShowCloseBtn;
    private bool isShowMask;
    private object param;
    private bool isCount;
    private int countTime;
    private int timerId;

    /// <summary>
    /// Keyed by focusName. In this class, entries are only ever set to true, so the checkbox
    /// appears whenever a name is given.
    /// </summary>
    private Dictionary<string, bool> _showFocusDic = new Dictionary<string, bool>();
    /// <summary>
    /// Keyed by focusName; holds the checkbox state that IsIgnore reads.
    /// </summary>
    private Dictionary<string, bool> _finishFocusDic = new Dictionary<string, bool>();
    GameObject _focusTipGo;
    private Button _focusBtn;
    private string _focusName = "";
    private GameObject _focusCheckMarkGo;
    private bool needShow;

    public override void Init()
    {
        base.Init();
        _uiLayerConfig = UIConfig.UILayer.toppopup;
    }

    protected override void InitUI()
    {
        base.InitUI();
        _closeBtn = GetComponent<Button>("CommonCloseBtn");
        _closeBtn.onClick.AddListener(() =>
        {
            IsVisible = false;
        });

        _btn1 = GetComponent<Button>("btns/btn1");
        _btn1.onClick.AddListener(Btn1ClickHandler);

        _btn2 = GetComponent<Button>("btns/btn2");
        _btn2.onClick.AddListener(Btn2ClickHandler);

        _contentText = GetComponent<Text>("contentText");
        _btn1Text = GetComponent<Text>("btns/btn1/btn1Text");
        _btn2Text = GetComponent<Text>("btns/btn2/btn2Text");
        _mask = GetComponent<Image>("mask");
        // Makes the mask catch clicks while it is shown.
        _mask.raycastTarget = true;

        _focusTipGo = GetGameObject("focusTip");
        Util.SetActiveExt(_focusTipGo, false);
        _focusBtn = GetComponent<Button>("focusTip");
        _focusBtn.onClick.AddListener(delegate {
            // 取反
            Util.SetActiveExt(_focusCheckMarkGo, !_focusCheckMarkGo.activeSelf);

            // The first tick for a name adds the entry; later ticks overwrite it.
            if (!_finishFocusDic.ContainsKey(_focusName)) {
                _finishFocusDic.Add(_focusName, _focusCheckMarkGo.activeSelf);
            }
            _finishFocusDic[_focusName] = _focusCheckMarkGo.activeSelf;
        });
        _focusCheckMarkGo = GetGameObject("focusTip/checkmark");
    }

    /// <summary>
    /// 需要显示才会为true 隐藏为false
    /// 用于判断中间被其他隐藏真的状态
    /// </summary>
    public void Show(string content = "", string btn1Name = "", string btn2Name = "", Action btn1Callback = null, Action<object> btn2Callback = null, bool isMask = false,
        object _param = null, bool isCount = false, int countTime = 0, bool _IsActionLeft = false, bool isShowCloseBtn = true,string focusName = "")
    {
        needShow = true;
        _content = content;
        _btn1Name = btn1Name;
        _btn2Name = btn2Name;
        _btn1Callback = btn1Callback;
        _btn2Callback = btn2Callback;
        IsActionLeft = _IsActionLeft;
        isShowMask = isMask;
        this.isCount = isCount;
        this.countTime = countTime;
        param = _param;
        this.isShowCloseBtn = isShowCloseBtn;
        _focusName = focusName;
        // A ticked focus name short-circuits to the second callback with param, without showing
        // anything.
        if (IsIgnore()) {
            if (btn2Callback != null) {
                btn2Callback.Invoke(_param);
            }
            return;
        }

        // When the view already exists, OnShow is called directly, so a repeated Show refreshes
        // the content in place.
        if (CachedGo != null)
        {
            OnShow();
        }
        else
        {
            IsVisible = true;
        }
    }

    protected override void OnShow()
    {
        base.OnShow();
        _contentText.text = _content;
        _btn1Text.text = _btn1Name;
        _btn2Text.text = _btn2Name;
        // An empty first-button name hides that button; the second button is always shown.
        if (string.IsNullOrEmpty(_btn1Name))
        {
            _btn1.gameObject.SetActive(false);
        }
        else
        {
            _btn1.gameObject.SetActive(true);
        }
        _mask.gameObject.SetActive(isShowMask);
        _closeBtn.gameObject.SetActive(isShowCloseBtn);

        // Drops any countdown left from an earlier Show so timers don't stack.
        TimerManager.UnRegist(timerId);
        if (isCount)
        {
            // For example, btn2Name "OK" with countTime 5 shows "OK(5)"; each tick lowers the
            // number, and at "OK(0)" a button is pressed.
            _btn2Text.text = string.Format("{0}({1})", _btn2Name, countTime);
            timerId = TimerManager.Regist(1f, timeCountHander, countTime);
        }
        Util.SetActiveExt(_focusTipGo, IsShowTodayFocus());
    }

    private void timeCountHander(int timerId)
    {
        countTime--;
        _btn2Text.text = string.Format("{0}({1})", _btn2Name, countTime);
        if (countTime <= 0)
        {
            // IsActionLeft picks which button the countdown presses.
            if (IsActionLeft) Btn1ClickHandler();
            else Btn2ClickHandler();
        }
    }

    private void Btn1ClickHandler()
    {
        // Cleared before the callback. If the callback calls Show, needShow becomes true again and
        // the window stays open with the new content.
        needShow = false;
        if (_btn1Callback != null)
            _btn1Callback.Invoke();
        if (!needShow) IsVisible = false;
    }

    private void Btn2ClickHandler()
    {
        needShow = false;
        if (_btn2Callback != null)
            _btn2Callback.Invoke(param);
        if (!needShow) IsVisible = false;
    }

    private bool IsShowTodayFocus() {
      
        if (string.IsNullOrEmpty(_focusName)) {
            return false;
        }
        if (!_showFocusDic.ContainsKey(_focusName)) {
            _showFocusDic.Add(_focusName, true);
        }
        return _showFocusDic[_focusName];
    }

    private bool IsIgnore() {
        if (string.IsNullOrEmpty(_focusName)) {
            return false;
        }
        // The first query for a name records it as unticked and lets the window show.
        if (!_finishFocusDic.ContainsKey(_focusName)) {
            _finishFocusDic.Add(_focusName,false);
            return false;
        }
        return _finishFocusDic[_focusName];
    }

    protected override void OnHide()
    {
        base.OnHide();
        // The timer is also unregistered here, so a hidden window's countdown stops.
        Dispose();
        TimerManager.UnRegist(timerId);
    }

    public override void Dispose()
    {
        base.Dispose();
    }
}
