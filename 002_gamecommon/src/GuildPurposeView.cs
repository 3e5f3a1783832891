/*
 * Popup for editing the guild's billboard text. OnShow loads the current bill_board from the
 * shared model into a multi-line input and focuses it. Confirm rejects text longer than 75 by
 * StringUtil.GetStringCount or containing filtered words; otherwise it sends ReqChangeBillBoard
 * and hides WndGuildPopUp. Clicking the input stores a static InputFieldII._callback that opens
 * SDK.ShowEditorBox with the current text and the screen size.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC;
using BRIBETEC.UI;

public class GuildPurposeView : BaseGuildPopupView
{
    private InputFieldII _input;
    private Button _sureBtn;
    private Button _canelBtn;

    public GuildPurposeView(GameObject go = null)
        : base(go)
    {
       
    }

    protected override void InitView()
    {
        base.InitView();
        _input = GetGameObject("input").AddMissingComponent<InputFieldII>();
        _input.textComponent = GetComponent<Text>("input/Text");
        _input.placeholder = GetComponent<Text>("/inputPlaceholder");
        _input.lineType = InputFieldII.LineType.MultiLineSubmit;
        _sureBtn = GetComponent<Button>("sureBtn");
        _canelBtn = GetComponent<Button>("cancelBtn");

        // The same 75 appears in the confirm check and as the second ShowEditorBox argument;
        // characterLimit limits typed chars, while confirm measures with
        // StringUtil.GetStringCount.
        _input.characterLimit = 75;
    }

    public override GuildPopupType GetPopupType()
    {
        return GuildPopupType.Purpose;
    }

    #region 事件注册处理
    protected override void InitEvent()
    {
        base.InitEvent();

        this._sureBtn.onClick.AddListener(OnSureBtnClickHandler);
        UIButton.Get(_sureBtn.gameObject);

        this._canelBtn.onClick.AddListener(OnCancelBtnClickHandler);
        UIButton.Get(_canelBtn.gameObject);
        
        _input.onEndEdit.AddListener(OnEndEdit);

        // The click only stores the callback in a static field shared by every InputFieldII, so
        // the view clicked last owns it. The box is full screen width and a ninth of its height by
        // integer division, e.g. 1920 / 9 = 213.
        UIEventListener.Get(_input.gameObject)._onClick = (GameObject gameObject) =>
        {
            InputFieldII._callback = () =>
            {
                var height = Screen.height / 9;
                var width = Screen.width;
                SDK.ShowEditorBox(_input.text, "75", "0", "0", "30", width.ToString(), height.ToString());
            };
        };
    }

    public override void OnShow()
    {
        base.OnShow();

        _input.text = _model.selfGuildData.bill_board;
        _input.Select();
    }

    private void OnEndEdit(string str)
    {
    }

    private void OnSureBtnClickHandler()
    {
        // The length check runs before the word filter, so an over-long text shows only tip 9015.
        if (StringUtil.GetStringCount(_input.text) > 75)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(9015));
            return;
        }

        if (ModelManager.Get<ChatModel>().ContainsFilter(_input.text))
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000985));
            return;
        }

        _model.ReqChangeBillBoard(_input.text);

        UIManager.Instance.HideWnd<WndGuildPopUp>();
    }

    private void OnCancelBtnClickHandler()
    {
        UIManager.Instance.HideWnd<WndGuildPopUp>();
    }
    #endregion
}
