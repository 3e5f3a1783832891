/*
 * Marriage entrance menu with four buttons whose labels, visibility and actions all depend on the
 * stored mode. A Show overload sets the mode and makes the window visible, and OnShow calls
 * UpdateView to label and toggle the buttons for that mode. OnBtnClickHandler maps the clicked
 * button's index plus the mode to an action: opening another window, sending a MarryModel request
 * or showing a tip. Divorce confirmations go through WndCommonMarry, after which this window hides
 * itself. In MarryWelfare mode the window hands over to the anniversary window as soon as it is
 * shown.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class WndMarryEntrance : WndBase
{
    List<Text> _btnTextList = new List<Text>();
    List<GameObject> _btnGoList = new List<GameObject>();

    Button _closeBtn;

    /// <summary>
    /// Mode read by both UpdateView and the click handler; it stays None until a Show overload sets
    /// it.
    /// </summary>
    OpenMarryEntranceWnd _openMarryEntranceWnd = OpenMarryEntranceWnd.None;

    LoveModel loveModel
    {
        get
        {
            return ModelManager.Get<LoveModel>();
        }
    }

    MarryModel marryModel
    {
        get
        {
            return ModelManager.Get<MarryModel>();
        }
    }

    public override void Init()
    {
        base.Init();
        wndType = WndType.NeedBg;
    }

    protected override void InitUI()
    {
        base.InitUI();

        _closeBtn = GetComponent<Button>(@"CommonCloseBtn");
        _closeBtn.onClick.AddListener(() => { IsVisible = false; });

        // The order of these paths fixes the indexes 0 to 3 used by the click switch and by
        // UpdateView.
        string[] btnPathList = new string[4] { "btnGroup/button1", "btnGroup/button2", "btnGroup/button3", "btnGroup/button4" };

        for (int i = 0; i < btnPathList.Length; ++i)
        {
            GameObject btnGo = GetGameObject(btnPathList[i]);
            Text btnText = UGUITools.GetComponent<Text>(btnGo, "Text");
            UIButton.Get(btnGo)._onClick = OnBtnClickHandler;
            _btnGoList.Add(btnGo);
            _btnTextList.Add(btnText);
        }
    }

    void OnBtnClickHandler(GameObject go)
    {
        // A game object not in the list gives -1, which matches no case and does nothing.
        int index = _btnGoList.IndexOf(go);

        switch (index)
        {
            case 0:

                // Button 0 per mode: None tries to start a marriage, Personals opens the
                // declaration window, and MarryWelfare opens spouse skills only for a player in a
                // relationship. Both divorce modes request the married check, though UpdateView
                // hides this button in those modes.
                if (_openMarryEntranceWnd == OpenMarryEntranceWnd.None)
                {
                    ProcessRequestMarry();
                }
                else if (_openMarryEntranceWnd == OpenMarryEntranceWnd.Personals)
                {
                    UIManager.Instance.ShowWnd<WndPersonalsDeclaration>();
                }
                else if (_openMarryEntranceWnd == OpenMarryEntranceWnd.MarryWelfare)
                {
                    if (ModelManager.Get<LoveModel>().Status == LoveStatus.None)
                    {
                        QuickTips.ShowMsg(LanguageManager.GetWord(103014));
                    }
                    else
                    {
                        UIManager.Instance.ShowWnd<WndMarrySpouseSkill>();
                    }
                }
                else if (_openMarryEntranceWnd == OpenMarryEntranceWnd.HaveApplyDivorce || _openMarryEntranceWnd == OpenMarryEntranceWnd.NoApplyDivorce)
                {
                    marryModel.OnMsgCheckMarriedRequest();
                }

                break;

            case 1:

                // Button 1 shows a tip in None and in both divorce modes, asks for the
                // marriage-seeking total in Personals, and opens the anniversary window in
                // MarryWelfare when a relationship exists.
                if (_openMarryEntranceWnd == OpenMarryEntranceWnd.None)
                {
                    ViewManager.Get<WndTip>().ShowNormal(LanguageManager.GetWord(103003), 360f);
                }
                else if (_openMarryEntranceWnd == OpenMarryEntranceWnd.Personals)
                {
                    marryModel.OnMsgMarriageSeekingInfoTotalNumRequest();
                }
                else if (_openMarryEntranceWnd == OpenMarryEntranceWnd.MarryWelfare)
                {
                    if (ModelManager.Get<LoveModel>().Status == LoveStatus.None)
                    {
                        QuickTips.ShowMsg(LanguageManager.GetWord(103014));
                    }
                    else
                    {
                        UIManager.Instance.ShowWnd<WndMarryAnniversary>();
                    }
                }
            else if (_openMarryEntranceWnd == OpenMarryEntranceWnd.HaveApplyDivorce || _openMarryEntranceWnd == OpenMarryEntranceWnd.NoApplyDivorce)
                {
                    ViewManager.Get<WndTip>().ShowNormal(LanguageManager.GetWord(103003), 360f);
                }
                break;

            case 2:

                // Button 2 requests the married check in None, shows a tip in Personals, does
                // nothing in MarryWelfare, and starts a divorce confirmation in either divorce
                // mode.
                if (_openMarryEntranceWnd == OpenMarryEntranceWnd.None)
                {
                    marryModel.OnMsgCheckMarriedRequest();
                }
                else if (_openMarryEntranceWnd == OpenMarryEntranceWnd.Personals)
                {
                    ViewManager.Get<WndTip>().ShowNormal(LanguageManager.GetWord(103000), 360f);
                }
                else if (_openMarryEntranceWnd == OpenMarryEntranceWnd.MarryWelfare)
                {

                }
                else if (_openMarryEntranceWnd == OpenMarryEntranceWnd.NoApplyDivorce)
                {
                    // The first dialog button only hides the dialog; the second, in the cancel
                    // slot, sends the divorce request.
                    UIManager.Instance.GetWndIntance<WndCommonMarry>().Show(LanguageManager.GetWord(103031), LanguageManager.GetWord(1000040), LanguageManager.GetWord(1000041),
                                                                            (object obj1) => { UIManager.Instance.HideWnd<WndCommonMarry>(); },
                                                                            (object obj2) => { marryModel.OnMsgDivorceRequest(); });
                    IsVisible = false;
                }
                else if (_openMarryEntranceWnd == OpenMarryEntranceWnd.HaveApplyDivorce)
                {
                    ProcessHaveApplySureDivorce();
                }
                break;

            case 3:

                // Button 3 acts only in the divorce modes, where it shows a tip; UpdateView keeps
                // this button hidden in every mode.
                if (_openMarryEntranceWnd == OpenMarryEntranceWnd.None)
                {

                }
                else if (_openMarryEntranceWnd == OpenMarryEntranceWnd.Personals)
                {

                }
                else if (_openMarryEntranceWnd == OpenMarryEntranceWnd.MarryWelfare)
                {

                }
                else if (_openMarryEntranceWnd == OpenMarryEntranceWnd.HaveApplyDivorce || _openMarryEntranceWnd == OpenMarryEntranceWnd.NoApplyDivorce)
                {
                    ViewManager.Get<WndTip>().ShowNormal(LanguageManager.GetWord(103033), 360f);
                }
                break;
        }
    }

    /// <summary>
    /// None and Married both end in the same message. Only Coupled opens the marriage request
    /// window as sender, and any other status does nothing.
    /// </summary>
    void ProcessRequestMarry()
    {
        if (loveModel.Status == LoveStatus.None)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(103007));
        }
        else if (loveModel.Status == LoveStatus.Coupled)
        {
            UIManager.Instance.GetWndIntance<WndMarryLove>().Show(OpenMarryLoveType.Sender);
        }
        else if (loveModel.Status == LoveStatus.Married)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(103007));
        }
    }

    void ProcessHaveApplySureDivorce()
    {
        // When the stored divorce applicant is the local player, the second button withdraws the
        // request and closes the dialog; otherwise it answers the other side's request. Both
        // dialogs show the applicant's name and the request time.
        if (marryModel.divorceId == RoleModel.PlayerId)
        {
            UIManager.Instance.GetWndIntance<WndCommonMarry>().Show(LanguageManager.GetWord(103032, marryModel.divorceName, Util.ConvertUTCTimeToStringTime(marryModel.divorceTime, false)),
                                                                    LanguageManager.GetWord(1000040), LanguageManager.GetWord(1001341),
                                                                    (object obj1) => { UIManager.Instance.HideWnd<WndCommonMarry>(); },
                                                                    (object obj2) => { marryModel.OnMsgCancelDivorceRequest(); UIManager.Instance.HideWnd<WndCommonMarry>(); });
        }
        else
        {
            UIManager.Instance.GetWndIntance<WndCommonMarry>().Show(LanguageManager.GetWord(103032, marryModel.divorceName, Util.ConvertUTCTimeToStringTime(marryModel.divorceTime, false)), 
                                                                    LanguageManager.GetWord(1000040), LanguageManager.GetWord(1000041),
                                                                    (object obj1) => { UIManager.Instance.HideWnd<WndCommonMarry>(); },
                                                                    (object obj2) => { marryModel.OnMsgAnswerDivorceRequest(); });
        }

        // Runs after either dialog is set up, so the entrance closes behind it.
        IsVisible = false;
    }

    public void Show(int openType)
    {
        // The mode is stored even when the early return below skips showing.
        _openMarryEntranceWnd = (OpenMarryEntranceWnd)openType;

        // A married player calling with None gets no window at all.
        if (_openMarryEntranceWnd == OpenMarryEntranceWnd.None && loveModel.Status == LoveStatus.Married)
        {
            return;
        }

        // IsVisible is set only when the window is hidden; a call while it is already open stores
        // the new mode without reassigning IsVisible.
        if (IsVisible == false)
        {
            IsVisible = true;
        }
    }

    /// <summary>
    /// Unlike the int overload, this one always sets IsVisible and has no married-player check.
    /// </summary>
    public void Show(OpenMarryEntranceWnd openType)
    {
        _openMarryEntranceWnd = openType;
        IsVisible = true;
    }


    protected override void OnShow()
    {
        base.OnShow();

        UpdateView();
    }

    void UpdateView()
    {
        // Each branch writes all four labels and visibilities, so nothing from an earlier mode
        // lingers; unused buttons get empty text.
        if (_openMarryEntranceWnd == OpenMarryEntranceWnd.None)
        {
            _btnTextList[0].text = LanguageManager.GetWord(1001334);
            _btnTextList[1].text = LanguageManager.GetWord(1001337);
            _btnTextList[2].text = "";
            _btnTextList[3].text = "";

            _btnGoList[0].SetActive(true);
            _btnGoList[1].SetActive(true);
            _btnGoList[2].SetActive(false);
            _btnGoList[3].SetActive(false);
        }
        else if (_openMarryEntranceWnd == OpenMarryEntranceWnd.Personals)
        {
            _btnTextList[0].text = LanguageManager.GetWord(1001453);
            _btnTextList[1].text = LanguageManager.GetWord(1001454);
            _btnTextList[2].text = LanguageManager.GetWord(1001455);
            _btnTextList[3].text = "";

            _btnGoList[0].SetActive(true);
            _btnGoList[1].SetActive(true);
            _btnGoList[2].SetActive(true);
            _btnGoList[3].SetActive(false);
        }
        else if (_openMarryEntranceWnd == OpenMarryEntranceWnd.MarryWelfare)
        {
            _btnTextList[0].text = LanguageManager.GetWord(1000835);
            _btnTextList[1].text = LanguageManager.GetWord(1001456);
            _btnTextList[2].text = "";
            _btnTextList[3].text = "";

            _btnGoList[0].SetActive(true);
            _btnGoList[1].SetActive(true);
            _btnGoList[2].SetActive(false);
            _btnGoList[3].SetActive(false);

            // The MarryWelfare labels are set, but the entrance hides at once and the anniversary
            // window opens in its place.
            IsVisible = false;
            UIManager.Instance.ShowWnd<WndMarryAnniversary>();
        }
        else if (_openMarryEntranceWnd == OpenMarryEntranceWnd.NoApplyDivorce)
        {
            _btnTextList[0].text = "";
            _btnTextList[1].text = LanguageManager.GetWord(1001337);
            _btnTextList[2].text = LanguageManager.GetWord(1001336);
            _btnTextList[3].text = "";

            _btnGoList[0].SetActive(false);
            _btnGoList[1].SetActive(true);
            _btnGoList[2].SetActive(true);
            _btnGoList[3].SetActive(false);
        }
        else if (_openMarryEntranceWnd == OpenMarryEntranceWnd.HaveApplyDivorce)
        {
            _btnTextList[0].text = "";
            _btnTextList[1].text = LanguageManager.GetWord(1001337);
            _btnTextList[2].text = LanguageManager.GetWord(1001338);
            _btnTextList[3].text = "";

            _btnGoList[0].SetActive(false);
            _btnGoList[1].SetActive(true);
            _btnGoList[2].SetActive(true);
            _btnGoList[3].SetActive(false);
        }
    }

    protected override void OnHide()
    {
        base.OnHide();
    }
}
