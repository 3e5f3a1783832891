/*
 * Shows the marriage result with both head icons, taking the self icon from RoleControl and the
 * lover's icon from LoveModel. A flag passed through SetParam picks the button layout. Flag 1
 * hides the book button, the OK button and the tip. Any other value shows either the book button
 * or the OK button, depending on LoveUtil.HasFinishTwicePurpose. Book requests the wedding order
 * list, while OK and close just hide the window. OnHide resets the flag, so it must be passed
 * again on every open.
 */
using UnityEngine;
using UnityEngine.UI;

public class WndMarrySuc : WndBase
{
    private Button _btnClose;
    private Button _btnBook;
    private Button _btnOk;

    private Text _titleText;
    private Text _cotentText;
    private Text _textTip;
    private Image _imgHeadA;
    private Image _imgHeadB;

    /// <summary>
    /// Only compared against 1. It comes from the first SetParam argument and is 0 by default.
    /// </summary>
    private int _flag;

    public override void Init()
    {
        base.Init();
        this.wndType = WndType.NeedBg;
    }

    protected override void InitUI()
    {
        base.InitUI();

        _btnClose = GetComponent<Button>("CommonCloseBtn");
        _btnClose.onClick.AddListener(OnClickClose);
        _btnBook = GetComponent<Button>("BtnBook");
        _btnBook.onClick.AddListener(OnClickBook);
        _btnOk = GetComponent<Button>("BtnOk");
        _btnOk.onClick.AddListener(OnClickOK);

        _titleText = GetComponent<Text>("title");
        _cotentText = GetComponent<Text>("content");
        _textTip = GetComponent<Text>("textTip");

        _imgHeadA = GetComponent<Image>("imgHeadBgA/imgMask/headerIcon");
        _imgHeadB = GetComponent<Image>("imgHeadBgB/imgMask/headerIcon");


    }

    private void OnClickClose()
    {
        IsVisible = false;
    }

    private void OnClickBook()
    {
        ModelManager.Get<MarryModel>().MsgRequestOrderWeddingList();
    }

    private void OnClickOK()
    {
        OnClickClose();
    }

    protected override void OnShow()
    {
        base.OnShow();

        HeaderUtil.SetHeadIcon(_imgHeadA, RoleControl.SelfPlayerData.head_id, ImageShape.Square);
        HeaderUtil.SetHeadIcon(_imgHeadB, ModelManager.Get<LoveModel>().LoverHeadId, ImageShape.Square);

        bool hasFinish = LoveUtil.HasFinishTwicePurpose();

        // When the check is true only the book button shows; otherwise only OK shows. The tip is
        // visible in both cases.
        if (_flag != 1)
        {
            _btnBook.gameObject.SetActive(hasFinish);
            _btnOk.gameObject.SetActive(!hasFinish);
            _textTip.gameObject.SetActive(true);
        }
        else
        {
            _btnBook.gameObject.SetActive(false);
            _btnOk.gameObject.SetActive(false);
            _textTip.gameObject.SetActive(false);
        }

    }

    protected override void OnHide()
    {
        base.OnHide();
        // Reset so that a later open without a parameter uses the default layout.
        _flag = 0;
    }

    protected override void SetParam(params object[] paramlist)
    {
        base.SetParam(paramlist);
        if(paramlist == null || paramlist.Length < 1)
        {
            return;
        }

        // The first parameter must be a boxed int; any other type throws InvalidCastException at
        // this cast.
        _flag = (int)paramlist[0];
    }
}
