/*
 * Real-name check window, shown on the top popup layer with a background. OK normalizes the name
 * and ID card inputs, derives isChildren from the birth year inside the ID, and asks the server to
 * verify the card through AntiaddictionMsg. For adults, cancel and close just hide the window; for
 * a minor they also drop the connection and return to login. AntiAddictionInfo.IsCanLogin reads
 * isChildren to decide whether limits apply.
 */
using game_common.net_msg;
using UnityEngine.UI;
using UnityEngine.Events;
using System;

public class WndPlayerInfoChecker : WndBase
{
    public static string Is_Not_Child_Key = "isNotChildSaveKey";

    Button _okBtn;
    Button _cancelBtn;
    Button _closeBtn;

    InputField _inputName;
    InputField _inputCardId;

    /// <summary>
    /// 是否为未成年人
    /// </summary>
    private bool _isChildren = false;
    public bool isChildren { get { return _isChildren; } set { _isChildren = value; } }

    public override void Init()
    {
        base.Init();
        _uiLayerConfig = UIConfig.UILayer.toppopup;
        wndType = WndType.NeedBg;
        // Each Init resets the flag, so a player counts as an adult until an ID of 18 or more
        // characters is submitted.
        _isChildren = false;
    }
    public override void Dispose()
    {
        base.Dispose();
    }
    protected override void InitUI()
    {
        base.InitUI();
        
        _okBtn = GetComponent<Button>("okBtn");
        _cancelBtn = GetComponent<Button>("cancelBtn");
        _closeBtn = GetComponent<Button>("closeBtn");

        _okBtn.onClick.AddListener(OkBtnClickFunc);
        _cancelBtn.onClick.AddListener(CancelBtnClickFunc);
        _closeBtn.onClick.AddListener(CloseBtnClickFunc);

        _inputName = GetComponent<InputField>("name/nameInputField");
        _inputCardId = GetComponent<InputField>("idCard/idInputField");
    }



    protected override void OnShow()
    {
        base.OnShow();
    }

    protected override void OnHide()
    {
        base.OnHide();
        Dispose();
    }

    private bool IsChildFormBrithStr(string brithStr)
    {
        // Only the year is compared: if the current year minus the birth year is 18 or more, the
        // player counts as an adult, even when the birthday has not yet come this year. A year
        // that fails to parse stays 0 and also counts as adult.
        string year = brithStr.Substring(0, 4);
        string month = brithStr.Substring(4, 2);
        string day = brithStr.Substring(6, 2);
        int year1 = 0;
        int month1 = 0;
        int day1 = 0;

        int.TryParse(year, out year1);
        int.TryParse(month, out month1);
        int.TryParse(day, out day1);


        int curyear = DateTime.Now.Year;
        if (curyear - year1 >= 18)
        {
            return false;
        }

        return true;
    }

    private void OkBtnClickFunc()
    {
        string newname = UITextHelper.StripSymbols(_inputName.text);

        string name = StringUtil.GetStrWithOutSpace(newname);

        string name2 = "";
        StringUtil.ToDBC(name, out name2);

        string name3 = name;
        // A name that is empty after symbols and spaces are removed shows a tip and stops before
        // the ID is read.
        if (name3.Length <= 0)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(WordIDs._1000106));
            return;
        }


        string id = UITextHelper.StripSymbols(_inputCardId.text);

        string cardId = StringUtil.GetStrWithOutSpace(id);

        string cardId2 = "";
        StringUtil.ToDBC(cardId, out cardId2);

        string cardId3 = cardId2;
        // For an ID of 18 or more characters, characters 7 to 14 are read as YYYYMMDD. The minor
        // flag is set locally at once, before the server's verification reply arrives.
        if (cardId3.Length >= 18)
        {
            string brith = cardId3.Substring(6, 8);
            _isChildren = IsChildFormBrithStr(brith);
            //S: 调用后台接口校验身份证合法性
            ModelManager.Get<AntiaddictionMsg>().ReqVerfiyAddiction(cardId3);
        }
        else if (cardId3.Length <= 0)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(WordIDs._1000107));
        }
        else
        {
            // A non-empty ID shorter than 18 characters gets a different tip than an empty one,
            // and neither case sends a request.
            QuickTips.ShowMsg(LanguageManager.GetWord(WordIDs._1000108));
        }


    }
    private void CancelBtnClickFunc()
    {
        if (!_isChildren)
        {
            UIManager.Instance.HideWnd<WndPlayerInfoChecker>();
        }
        else
        {
            NetManager.CloseConnect();
            EventManager.Send(EventEnum.showLogin);
            UIManager.Instance.HideWnd<WndPlayerInfoChecker>();
        }
    }
    private void CloseBtnClickFunc()
    {
        if (!_isChildren)
        {
            UIManager.Instance.HideWnd<WndPlayerInfoChecker>();
        }
        else
        {
            NetManager.CloseConnect();
            EventManager.Send(EventEnum.showLogin);
            UIManager.Instance.HideWnd<WndPlayerInfoChecker>();
        }
    }
    private void OnInfoCheckerShow(object obj)
    {
    }
}
