/*
 * Implements a two-button alert window. Show stores the title, text, button labels, callbacks,
 * mask flag and a parameter, then makes the window visible; OnShow copies those values into the
 * UI. Button 1 and the close button run the no-argument callback, while button 2 passes the stored
 * parameter; each click then hides the window. SetCanShow(false) hides the window at once and
 * makes any later OnShow hide it again. Every hide calls Dispose.
 */
using System;
/*
 * 警告面板，限制在玩家活动期间点击
 * 提示玩家活动正在进行中，提供两个按钮
 * 取消:取消当前操作
 * 传送到活动现场去
 */
using UnityEngine.UI;
using UnityEngine;

public class WndAlertActivity : WndBase
{
    private Button _btnClose;
    private UIButton _btn1;
    private UIButton _btn2;
    private Text _contentText;
    private Text _btn1Text;
    private Text _btn2Text;
    private string _content = "";
    private string _contentTitle = "";
    private Text _lblTitle;
    private Image _mask;
    private string _btn1Name = "";
    private string _btn2Name = "";
    private Action _btn1Callback;
    private Action<System.Object> _btn2Callback;
    private bool isShowMask;
    private bool _canShow = true;
    private object param = null;

    public override void Init()
    {
        base.Init();
    }

    protected override void InitUI()
    {
        base.InitUI();
        _btnClose = GetComponent<Button>("btnClose");
        _btnClose.onClick.AddListener(BtnCloseClickHandler);
        _btn1 = GetGameObject("btn1").AddComponent<UIButton>();
        _btn1._onClick = Btn1ClickHandler;
        _btn2 = GetGameObject("btn2").AddComponent<UIButton>();
        _btn2._onClick = Btn2ClickHandler;
        _contentText = GetComponent<Text>("contentText");
        _btn1Text = GetComponent<Text>("btn1/Text");
        _btn2Text = GetComponent<Text>("btn2/Text");
        _lblTitle = GetComponent<Text>("lblTitle");
        _mask = GetComponent<Image>("mask");
    }

    public void Show(string _title = "", string content = "", string btn1Name = "", string btn2Name = "", Action btn1Callback = null, System.Action<System.Object> btn2Callback = null, bool isMask = false, System.Object _param = null)
    {
        _contentTitle = _title;
        _content = content;
        _btn1Name = btn1Name;
        _btn2Name = btn2Name;
        _btn1Callback = btn1Callback;
        _btn2Callback = btn2Callback;
        isShowMask = isMask;
        param = _param;
        IsVisible = true;
    }

    public void SetCanShow(bool canShow)
    {
        _canShow = canShow;
        // Turning showing off hides an open window right away; turning it back on does not reopen
        // it.
        if (!canShow && IsVisible)
        {
            IsVisible = false;
        }
    }

    protected override void OnShow()
    {
        base.OnShow();
        _contentText.text = _content;
        _btn1Text.text = _btn1Name;
        _btn2Text.text = _btn2Name;
        _lblTitle.text = _contentTitle;
        _mask.gameObject.SetActive(isShowMask);
        // Blocks showing: even after the UI is filled, the window hides itself while _canShow is
        // false.
        if (!_canShow)
        {
            IsVisible = false;
        } 
    }

    private void BtnCloseClickHandler()
    {
        // Closing is treated exactly like pressing button 1, callback included.
        Btn1ClickHandler(null);
    }

    private void Btn1ClickHandler(GameObject go)
    {
        if (_btn1Callback != null)
        {
            _btn1Callback();
        }
        IsVisible = false;
    }

    private void Btn2ClickHandler(GameObject go)
    {
        if (_btn2Callback != null)
        {
            // Only button 2 receives the parameter stored by Show.
            _btn2Callback(param);
        }
        IsVisible = false;
    }

    protected override void OnHide()
    {
        base.OnHide();
        // Disposal runs on every hide, after the base hide logic.
        Dispose();
    }

    public override void Dispose()
    {
        base.Dispose();
    }
}
