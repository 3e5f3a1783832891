/*
 * Popup for sending one message to the whole guild. The input holds at most 50 characters, and
 * each change updates a remaining-count text. Send rejects empty text, text over 50 by
 * StringUtil.GetStringCount, or text with filtered words. Otherwise it calls ReqSendGuildMail on
 * the shared model and hides WndGuildPopUp. The description shows ConstValueEx of config 1025
 * through word 9033.
 */
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC;
using BRIBETEC.UI;

public class GuildSendAllMsgView : BaseGuildPopupView
{
    private Button _sendBtn;
    private InputFieldII _input;
    private Text _canInputNum;
    private Text _desTxt;

    public GuildSendAllMsgView(GameObject go = null)
        : base(go)
    {
    }

    protected override void InitView()
    {
        base.InitView();
        _sendBtn = GetComponent<Button>("sendBtn");
        _input = GetGameObject("InputField").AddMissingComponent<InputFieldII>();
        _input.textComponent = GetComponent<Text>("InputField/Text");
        _canInputNum = GetComponent<Text>("canInput");
        _desTxt = GetComponent<Text>("txt0");
        // onValueChange fires on each text change, so the counter follows typing rather than
        // waiting for editing to end.
        _input.onValueChange.AddListener(OnEditEnd);

        _input.characterLimit = 50;
        _input.lineType = InputFieldII.LineType.MultiLineSubmit;

        _desTxt.text = LanguageManager.GetWord(9033,
            ConfigManager.GetConfig<ConfigConstconfig>(1025).ConstValueEx);
        // As in the billboard popup, a click only stores the static callback that opens the editor
        // box at full width and a ninth of the screen height.
        UIEventListener.Get(_input.gameObject)._onClick = (GameObject gameObject) =>
        {
            InputFieldII._callback = () =>
            {
                var height = Screen.height / 9;
                var width = Screen.width;
                SDK.ShowEditorBox(_input.text,"75","0","0","30", width.ToString(),height.ToString());
            };
        };
    }

    public override GuildPopupType GetPopupType()
    {
        return GuildPopupType.SendAllMsg;
    }

    public override void OnShow()
    {
        base.OnShow();
        // Clearing a field that held text fires onValueChange, which resets the counter to 50
        // remaining.
        _input.text = "";
    }

    private void OnEditEnd(string str)
    {
        // Uses the same measure as the send check, e.g. a count of 12 leaves 38, formatted into
        // the Descript of language config 9014.
        int remaining = 50 - StringUtil.GetStringCount(str);

        _canInputNum.text = string.Format(ConfigManager.GetConfig<ConfigLanguage>(9014).Descript, remaining);
    }

    #region 事件注册处理
    protected override void InitEvent()
    {
        base.InitEvent();
        _sendBtn.onClick.AddListener(OnSendBtnClickHandler);
        UIButton.Get(_sendBtn.gameObject);
    }

    private void OnSendBtnClickHandler()
    {
        // Checks run empty, then length, then the word filter; the first failure shows its tip and
        // nothing is sent.
        if (_input.text == "")
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000982));
            return;
        }

        if (StringUtil.GetStringCount(_input.text) > 50)
        {
            QuickTips.ShowMsg(ConfigManager.GetConfig<ConfigLanguage>(9015).Descript);
            return;
        }

        if (ModelManager.Get<ChatModel>().ContainsFilter(_input.text))
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000986));
            return;
        }

        _model.ReqSendGuildMail(_input.text);
        UIManager.Instance.HideWnd<WndGuildPopUp>();
    }
    #endregion
}
