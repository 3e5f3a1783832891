/*
 * Two-choice alert with a vertical layout, where each choice is tied to a money type: constType1
 * sets the icon on button 1 and the left label, and constType2 on button 2 and the right label.
 * Show stores the arguments and sets IsVisible, and OnShow copies them onto the widgets. Either
 * button runs its callback and then hides the window; the close button and a click on the mask
 * only hide it.
 */
using System;
using UnityEngine.UI;

/// <summary>
/// 竖行弹窗
/// </summary>
public class WndAlertVertical : WndBase
{
    private string _content = "";
    private string _contentTitle = "";
    private string _btn1Name = "";
    private string _btn2Name = "";
    private string _leftdesc = "";
    private string _rightdesc = "";
    private UIButton _btn1;
    private UIButton _btn2;
    private Button _btnClose;
    private Text _contentText;
    private Text _btn1Text;
    private Text _btn2Text;
    private Text _lblLeft;
    private Text _lblRight;
    private Image _Imagebtn1Icon;
    private Image _Imagebtn2Icon;
    private Image _ImageLeftIcon;
    private Image _ImageRightIcon;
    private Image _mask;
    private int constType1;
    private int constType2;
    private Action _btn1Callback;
    private Action<object> _btn2Callback;
    private bool isShowMask= true;
    private object param;
    public override void Init()
    {
        base.Init();
    }

    protected override void InitUI()
    {
        base.InitUI();
        _btnClose = GetComponent<Button>("btnClose");
        _btnClose.onClick.AddListener(BtnCloseClickHandler);

        // Button clicks arrive through UIButton components added here to the btn1 and btn2
        // objects.
        _btn1 = GetGameObject("btn1").AddComponent<UIButton>();
        _btn1._onClick = Btn1ClickHandler;
        _btn2 = GetGameObject("btn2").AddComponent<UIButton>();
        _btn2._onClick = Btn2ClickHandler;
        _contentText = GetComponent<Text>("contentText");
        _btn1Text = GetComponent<Text>("btn1/Text");
        _btn2Text = GetComponent<Text>("btn2/Text");
        _Imagebtn1Icon = GetComponent<Image>("btn1/icon");
        _Imagebtn2Icon = GetComponent<Image>("btn2/icon");
        _ImageLeftIcon = GetComponent<Image>("lblLeft/icon");
        _ImageRightIcon = GetComponent<Image>("lblRight/icon");
        _lblLeft = GetComponent<Text>("lblLeft");
        _lblRight = GetComponent<Text>("lblRight");
        _mask = GetComponent<Image>("mask");
        // Clicking the mask closes the window without running either callback.
        UIEventListener.Get(_mask.gameObject)._onClick = BgCloseClickHandler;
    }

    public void Show(string _title = "", string content = "", string btn1Name = "", string btn2Name = "",int btn1Type=0,int btn2Type=0,string left1str="", string rightstr="", Action btn1Callback = null, Action<object> btn2Callback = null, bool isMask = false,object _param=null)
    {
        _contentTitle = _title;
        _content = content;
        _btn1Name = btn1Name;
        _btn2Name = btn2Name;
        _leftdesc = left1str;
        _rightdesc = rightstr;
        constType1= btn1Type;
        constType2= btn2Type;
        _btn1Callback = btn1Callback;
        _btn2Callback = btn2Callback;
        isShowMask = true;
        param = _param;
        IsVisible = true;
    }

    protected override void OnShow()
    {
        base.OnShow();
        _contentText.text = _content;
        _btn1Text.text = _btn1Name;
        _btn2Text.text = _btn2Name;
        _lblLeft.text = _leftdesc;
        _lblRight.text = _rightdesc;
        // The same money type fills the button icon and the label icon on its side.
        MoneyUtil.GetMoneyIconSprite(_Imagebtn1Icon,constType1,false);
        MoneyUtil.GetMoneyIconSprite(_ImageLeftIcon,constType1,false);
        MoneyUtil.GetMoneyIconSprite(_Imagebtn2Icon, constType2, false);
        MoneyUtil.GetMoneyIconSprite(_ImageRightIcon,constType2, false);

        _mask.gameObject.SetActive(isShowMask);
    }

    private void BtnCloseClickHandler()
    {
        IsVisible = false;
    }

    private void BgCloseClickHandler(UnityEngine.GameObject go)
    {
        IsVisible = false;
    }

    private void Btn1ClickHandler(UnityEngine.GameObject go)
    {
        if (_btn1Callback != null)
            _btn1Callback();
        IsVisible = false;
    }

    private void Btn2ClickHandler(UnityEngine.GameObject go)
    {
        // The second callback receives the param given to Show, and the window hides after it
        // returns.
        if (_btn2Callback != null)
            _btn2Callback(param);
        IsVisible = false;
    }

    protected override void OnHide()
    {
        base.OnHide();
        Dispose();
    }

    public override void Dispose()
    {
        base.Dispose();
    }
}
