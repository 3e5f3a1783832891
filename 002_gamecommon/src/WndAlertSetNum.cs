/*
 * Quantity dialog. SetInfo stores the texts, callbacks, starting count and cap, then either
 * refreshes the visible window or shows it, and Refresh copies them to the widgets. Tapping the
 * number opens WndNumKeyboard, whose callbacks build the value digit by digit. Every write goes
 * through buyNum, which clamps the value and updates the label. An optional countdown on the
 * cancel button ticks once a second and presses cancel at zero. Confirm passes the final buyNum to
 * the sure callback, and both buttons keep the window open if their callback calls SetInfo again.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 通用弹窗
/// </summary>
public class WndAlertSetNum : WndBase
{
    private string _title = "";
    private string _content = "";
    private string _desc = "";

    private Image _mainBg;
    private Button _commonCloseBtn;
    private Button _sureBtn;
    private Button _cancelBtn;

    private Text _titleText;
    private Text _txtCancel;
    private Text _contentText;
    private Text _txtDesc;
    private Text _numTxt;
    // get/set
    private int _buyNum;
    private Action<int> _sureCallback;
    private Action _cancelCallback;

    private bool _needShow;
    
    private int _seconds;
    private int _tickID;

    public int typeId;

    /// <summary>
    /// Raw digits typed since the keyboard opened, before clamping.
    /// </summary>
    private int clickNum = 0;
    /// <summary>
    /// Upper limit for buyNum; zero or less means no upper limit.
    /// </summary>
    private int fightCount=0;
    private int curCount = 0;
    /// <summary>
    /// Last value confirmed on the keyboard; a blank tap falls back to it.
    /// </summary>
    private int _lastNum;
    public override void Init()
    {
        base.Init();
        wndType = WndType.NoBg;
        _uiLayerConfig = UIConfig.UILayer.toppopup;
    }

    protected override void InitUI()
    {
        _commonCloseBtn = GetComponent<Button>("BtnClose");
        _mainBg = GetComponent<Image>("bg");
        _sureBtn = GetComponent<Button>("sureBtn");
        _cancelBtn = GetComponent<Button>("cancelBtn");

        _titleText = GetComponent<Text>("titleText");
        _contentText = GetComponent<Text>("contentText");
        _txtDesc = GetComponent<Text>("descText");
        _txtCancel = GetComponent<Text>("cancelBtn/Text");
        _numTxt= GetComponent<Text>("bg1/numTxt");
        UIEventListener.Get(_numTxt.gameObject)._onClick= OnNumTxtClick;

        InitEvent();
    }

    protected override void OnShow()
    {
        base.OnShow();
        Refresh();
    }


    private void Refresh()
    {
        _titleText.text = _title;
        _contentText.text = _content;
        // The starting count goes through the clamp, so an out-of-range start is corrected.
        buyNum = curCount;
        _lastNum = buyNum;
        _txtDesc.text = _desc;

        if (_seconds > 0)
        {
            _txtCancel.text = string.Format(LanguageManager.GetWord(1001371), _seconds);
            // _tickID stays non-zero while this countdown runs, which is what ClearTick tests.
            _tickID = TimerManager.Regist(1.0f, OnTick, _seconds);
        }
        else
        {
            _txtCancel.text = LanguageManager.GetWord(1000040);
        }
    }

    private void OnNumTxtClick(GameObject go)
    {
        clickNum = 0;
       UIManager.Instance.GetWndIntance<WndNumKeyboard>().Show(OnNumClickCallback,ResetClickCallBack,new Vector3(118, 10, 0),OnBlankCallback,OnOkClickCallback);
    }
    private void InitEvent()
    {
        _commonCloseBtn.onClick.AddListener(CommonCloseBtnClickHandler);
        _sureBtn.onClick.AddListener(SureBtnClickHandler);
        _cancelBtn.onClick.AddListener(CancelBtnClickHandler);

    }

    protected override void OnHide()
    {
        // Zeroed so that a later Refresh without a new SetInfo starts no countdown.
        _seconds = 0;
        ClearTick();
        base.OnHide();
        Dispose();
    }


    private void SureBtnClickHandler()
    {
        // Stops the countdown first so it can't fire cancel after confirm.
        ClearTick();
        _needShow = false;
        if (_sureCallback != null)
        {
            _sureCallback(buyNum);
        }
        if (!_needShow) IsVisible = false;
    }

    private void CancelBtnClickHandler()
    {
        ClearTick();        
        _needShow = false;
        if (_cancelCallback != null)
        {
            _cancelCallback();
        }
        if (!_needShow) IsVisible = false;
    }

    private void CommonCloseBtnClickHandler()
    {
        IsVisible = false;
    }

    //需要显示才会为true 隐藏为false
    //用于判断中间被其他隐藏真的状态
    public void SetInfo(string title, string content, string desc, Action<int> sureCallback, Action cancelCallback,
        int seconds = 0, int _typeId = 0, int _curCount = 0, int maxCount = 10)
    {
        fightCount = maxCount;
        curCount = _curCount;
        _needShow = true;
        _title = title;
        _content = content;
        _desc = desc;
        _sureCallback = sureCallback;
        _cancelCallback = cancelCallback;
        _seconds = seconds;
        typeId = _typeId;

        // Ends any countdown from a previous SetInfo before a new one can start.
        ClearTick();

        if (IsVisible && null != CachedGo)
        {
            Refresh();
        }
        else
        {
            IsVisible= true;
        }
    }


    /// <summary>
    /// Hides the window when the mouse position lies outside the main background rectangle, tested
    /// with the UI camera.
    /// </summary>
    private void OnMouseClickDown(object data)
    {
        if (_mainBg != null && !RectTransformUtility.RectangleContainsScreenPoint(_mainBg.rectTransform, Input.mousePosition, Main.Instance.UICamera))
        {
            IsVisible = false;
        }
    }

     /// <summary>
     /// Forwards to WndCommonConfirm with a cancel-side countdown; nothing of this window is used.
     /// </summary>
     public static void ShowConfirm(string title, string content, Action sureCallback, Action cancelCallback, 
        int seconds = 0, int _typeId = 0)
    {
         UIManager.Instance.ShowWnd<WndCommonConfirm>().SetInfo(title,content, sureCallback, cancelCallback,seconds,_typeId,ConfirmTickType.Cancel);
    }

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
        // At zero the cancel handler runs, which clears the tick and may hide the window.
        _seconds--;
        if (_seconds > 0)
        {
            _txtCancel.text = string.Format(LanguageManager.GetWord(1001371), _seconds);
        }
        else
        {
            CancelBtnClickHandler();
        }
    }

    private void ResetClickCallBack()
    {
        buyNum = 0;
        clickNum = 0;
    }

    private void OnNumClickCallback(int digit)
    {
        // Appends a digit: 1 then 2 gives 12. The clamp applies only to buyNum, so with a cap of
        // 10, typing 1 and 5 leaves clickNum at 15 and buyNum at 10.
        clickNum = clickNum * 10 + digit;
        buyNum = clickNum;
    }

    private void OnOkClickCallback(int inputNum)
    {
        _lastNum = buyNum;
    }

    private void OnBlankCallback()
    {
        // Tapping outside the keyboard discards unconfirmed digits.
        buyNum = _lastNum;
    }

    // 购买数量
    public int buyNum
    {
        get{return _buyNum;}
        set{      
            _buyNum = CheckBtyNum(value);
            if (_numTxt)
            {
                _numTxt.text = _buyNum.ToString();
            }
        }
    }

    // 检测数量限制
    private int CheckBtyNum(int num){
        // A negative value becomes 0. A value above a positive cap becomes the cap and shows a
        // tip, e.g. a cap of 10 turns 12 into 10.
        if (num < 0) num = 0 ;
        int max = fightCount;
        if (max >0 && num > max)
        {
            num = max;
            QuickTips.ShowMsg(LanguageManager.GetWord(1001372));
        }
        return num;
    }
}
