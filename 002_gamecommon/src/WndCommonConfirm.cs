/*
 * Shows a top-layer confirm dialog with a title, content and OK/cancel buttons, filled through the
 * static ShowConfirm or through SetInfo. SetInfo stores the data, then either refreshes a window
 * that is already open or makes the window visible so that OnShow calls Refresh. When seconds is
 * above zero, Refresh registers a timer, and OnTick counts down on the button chosen by the tick
 * type and presses that button when the count reaches zero. Both buttons stop the timer, run their
 * callback and hide the window unless the callback reopened it through SetInfo. _canShow gates
 * every path to showing.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// 上弹式提示
/// </summary>
public class WndCommonConfirm : WndBase
{
    private Image _imgBg;
    private Button _btnOk;
    private Button _btnCancel;
    private Text _txtTitle;
    private Text _txtCancel;
    private Text _txtSure;
    private Text _txtContent;
    private string _title = "";
    private string _content = "";
    private System.Action _sureCallback;
    private System.Action _cancelCallback;
    private bool _needShow;
    private int _seconds;
    private int _tickID;
    private bool _canShow = true;
    private ConfirmTickType _confirmTickType;
    public int _typeId;

    public override void Init()
    {
        base.Init();
        wndType = WndType.NoBg;
        _uiLayerConfig = UIConfig.UILayer.toppopup;
    }

    protected override void InitUI()
    {
        _imgBg = GetComponent<Image>("imgBg");

        _btnOk = GetComponent<Button>("btnOk");
        _btnCancel = GetComponent<Button>("btnCalcel");

        _txtTitle = GetComponent<Text>("txtTitle");
        _txtContent = GetComponent<Text>("txtContent");
        _txtCancel = GetComponent<Text>("btnCalcel/Text");
        _txtSure = GetComponent<Text>("btnOk/Text");

        InitEvent();
    }

    protected override void OnShow()
    {
        base.OnShow();
        Refresh();
        if (!_canShow)
        {
            // A show that happens while showing is blocked hides the window straight after it
            // opens.
            IsVisible = false;
        }
    }

    private void Refresh()
    {
        _txtTitle.text = _title;
        _txtContent.text = _content;
        // The countdown text goes on the button the timer will press. For example, with the Cancel
        // type and 5 seconds, the cancel label shows the formatted word with 5 and OK keeps its
        // fixed text.
        if (_seconds > 0)
        {
            if(_confirmTickType == ConfirmTickType.Cancel)
            {
                _txtCancel.text = string.Format(LanguageManager.GetWord(1001371), _seconds);
                _txtSure.text = "确定";
            }
            else
            {
                _txtSure.text =string.Format(LanguageManager.GetWord(1001380), _seconds);
                _txtCancel.text = LanguageManager.GetWord(1000040);
            }
            // The id is kept so ClearTick can stop this timer; an id of zero means no timer is
            // running.
            _tickID = TimerManager.Regist(1, OnTick, _seconds);
        }
        else
        {
            _txtSure.text = "确定";
            _txtCancel.text = LanguageManager.GetWord(1000040);
        }
    }

    private void InitEvent()
    {
        _btnOk.onClick.AddListener(SureBtnClickHandler);
        _btnCancel.onClick.AddListener(CancelBtnClickHandler);
    }

    protected override void OnHide()
    {
        // Zeroing the seconds means a later show without a new SetInfo builds plain labels and
        // starts no countdown.
        _seconds = 0;
        ClearTick();
        base.OnHide();
    }

    private void SureBtnClickHandler()
    {
        ClearTick();
        // This flag is cleared before the callback runs. If the callback opens a new prompt
        // through SetInfo, _needShow turns true again and the window stays open with the new
        // content instead of being hidden.
        _needShow = false;
        if (_sureCallback != null)
        {
            _sureCallback();
        }
        if (!_needShow)
        {
            IsVisible = false;
        }
    }

    private void CancelBtnClickHandler()
    {
        ClearTick();
        _needShow = false;
        if (_cancelCallback != null)
        {
            _cancelCallback();
        }
        if (!_needShow)
        {
            IsVisible = false;
        }
    }

    private void CommonCloseBtnClickHandler()
    {
        IsVisible = false;
    }

    /** 强行关闭，玩家手动关闭，对话中的剧情，不可关闭 **/
    public void SetCanShow(bool canShow)
    {
        _canShow = canShow;
        // Turning showing off also closes a dialog that is already open; turning it back on does
        // not reopen one.
        if (IsVisible && !canShow)
        {
            IsVisible = false;
        }
    }

    // 接受外面的数据
    public void SetInfo(string title, string content,
        System.Action sureCallback, System.Action cancelCallback = null, int seconds = 0,int typeId = 0,ConfirmTickType confirmTickType = ConfirmTickType.Cancel)
    {
        if (!_canShow)
        {
            return;
        }
        _needShow = true;
        _title = title;
        _content = content;
        _sureCallback = sureCallback;
        _cancelCallback = cancelCallback;
        _seconds = seconds;
        _typeId = typeId;
        _confirmTickType = confirmTickType;
        // Any countdown left from the previous prompt is stopped, so the old timer no longer ticks
        // this prompt's seconds.
        ClearTick();
        // An open window with its object built is refreshed here, because OnShow will not run
        // again; otherwise making it visible leaves the filling to OnShow.
        if (IsVisible && null != CachedGo)
        {
            Refresh();
        }
        else
        {
            IsVisible = true;
        }
    }

    private void OnMouseClickDown(object data)
    {
        if (IsVisible && null != _imgBg)
        {
            bool bRet = RectTransformUtility.RectangleContainsScreenPoint(_imgBg.rectTransform, Input.mousePosition, Main.Instance.UICamera);
            if (bRet)
            {
                return;
            }
            IsVisible = false;
        }
    }

    public static void ShowConfirm(string title, string content,
        System.Action sureCallback, System.Action cancelCallback = null, int seconds = 0,int _typeId = 0, ConfirmTickType confirmTickType = ConfirmTickType.Cancel)
    {
        ViewManager.Get<WndCommonConfirm>().SetInfo(title, content, sureCallback, cancelCallback, seconds, _typeId, confirmTickType);
    }

    /// <summary>
    /// 清掉时间轴
    /// </summary>
    private void ClearTick()
    {
        if (_tickID > 0)
        {
            TimerManager.UnRegist(_tickID);
            _tickID = 0;
        }
    }

    private void OnTick(int id)
    {
        // Trace with 3 seconds: Refresh shows 3, the first tick shows 2, the second shows 1, and
        // the third reaches 0 and presses the button for the tick type.
        _seconds--;
        if (_seconds > 0)
        {
            if(_confirmTickType == ConfirmTickType.Cancel)
            {
                _txtCancel.text = string.Format(LanguageManager.GetWord(1001371), _seconds);
            }
            else
            {
                _txtSure.text = string.Format(LanguageManager.GetWord(1001380), _seconds);
            }
        }
        else
        {
            //时间轴结束，按倒计时类型调用对应按钮的事件
            if(_confirmTickType == ConfirmTickType.Cancel)
            {
                CancelBtnClickHandler();
            }
            else
            {
                SureBtnClickHandler();
            }
        }
    }
}
