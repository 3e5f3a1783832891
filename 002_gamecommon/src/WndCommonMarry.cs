/*
 * Reusable confirmation dialog with zero, one or two buttons. A Show overload stores the message,
 * the button labels, the callbacks and a button count. OnShow runs when the window becomes visible
 * and reads that stored state to toggle and position the buttons and fill the texts. The close
 * button only hides the window and calls neither callback. Callbacks always receive null.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class WndCommonMarry : WndBase
{
    private Button _clostBtn;
    private Text _desText;

    private Text _btn1Text;
    private Text _btn2Text;

    private GameObject _sureBtnGo;
    private GameObject _cancelGo;

    private RectTransform _sureBtnRT;
    private RectTransform _cancelBtnRT;
    /// <summary>
    /// These are anchored positions. With two buttons the confirm button sits at x -114 and the
    /// cancel button at x 109; a single confirm button is centred at x 0, all at y -195.
    /// </summary>
    private Vector3 _fristBtnPos = new Vector3(-114f, -195f, 0f);
    private Vector3 _secondBtnPos = new Vector3(109f, -195f, 0f);
    private Vector3 _middleBtnPos = new Vector3(0f, -195f, 0f);

    private int _btnCount;

    private Action<object> _btn1Callback;
    private Action<object> _btn2Callback;

    private string _content;
    private string _btn1Name;
    private string _btn2Name;
    private string _middleBtnName;

    public override void Init()
    {
        base.Init();

        wndType = WndType.NeedBg;
    }

    protected override void InitUI()
    {
        base.InitUI();

        _clostBtn = GetComponent<Button>(@"CommonCloseBtn");
        _clostBtn.onClick.AddListener(() => { IsVisible = false; });

        _desText = GetComponent<Text>(@"desc1");
        _desText.text = "";

        _sureBtnGo = GetGameObject(@"sureBtn");
        _sureBtnRT = _sureBtnGo.GetComponent<RectTransform>();
        _sureBtnGo.SetActive(false);

        // Callbacks are null-checked, so a button whose slot was never assigned does nothing.
        UIButton.Get(_sureBtnGo)._onClick = (GameObject gb) => { if (_btn1Callback != null) _btn1Callback(null); };

        _cancelGo = GetGameObject(@"cancelBtn");
        _cancelBtnRT = _cancelGo.GetComponent<RectTransform>();
        _cancelGo.SetActive(false);

        UIButton.Get(_cancelGo)._onClick = (GameObject gb) => { if (_btn2Callback != null) _btn2Callback(null); };
        
        _btn1Text = GetComponent<Text>(@"sureBtn/Text");
        _btn2Text = GetComponent<Text>(@"cancelBtn/Text");
    }

    protected override void OnShow()
    {
        base.OnShow();

        // Counts other than 0, 1 or 2 leave both buttons as they were.
        if (_btnCount == 0)
        {
            _sureBtnGo.SetActive(false);
            _cancelGo.SetActive(false);
        }
        else if (_btnCount == 1)
        {
            _sureBtnGo.SetActive(true);
            _cancelGo.SetActive(false);

            _sureBtnRT.anchoredPosition3D = _middleBtnPos;
        }
        else if (_btnCount == 2)
        {
            _sureBtnGo.SetActive(true);
            _cancelGo.SetActive(true);

            _sureBtnRT.anchoredPosition3D = _fristBtnPos;
            _cancelBtnRT.anchoredPosition3D = _secondBtnPos;
        }

        _desText.text = _content;

        _btn1Text.text = _btn1Name;
        // The cancel label is written even for one button, where it holds whatever the last
        // two-button call set, but that button is hidden.
        _btn2Text.text = _btn2Name;
    }

    /// <summary>
    /// Only stages a button-less message and does not set IsVisible, so the message appears once
    /// the window is shown by other means.
    /// </summary>
    public void Show(string content)
    {
        _content = content;
        _btnCount = 0;
    }

    public void Show(string content, string btnName, Action<object> btn1Callback)
    {
        _content = content;
        _btn1Callback = btn1Callback;
        _btnCount = 1;

        _btn1Name = btnName;

        IsVisible = true;
    }

    public void Show(string content, string btn1Name, string btn2Name, Action<object> btn1Callback, Action<object> btn2Callback)
    {
        _content = content;
        _btn1Callback = btn1Callback;
        _btn2Callback = btn2Callback;
        _btnCount = 2;

        _btn1Name = btn1Name;
        _btn2Name = btn2Name;

        IsVisible = true;
    }

    protected override void OnHide()
    {
        base.OnHide();
    }
}
