/*
 * Popup for expelling a guild member, who is taken from the base view's data as a GuildMemberData.
 * Four preset reasons come from localized words and label txt0–txt3. Five toggles choose either
 * one of those presets (indexes 0–3) or typed text (index 4), and only index 4 enables the input.
 * OnShow writes a warning with the member's name and a gold amount. Confirm sends
 * ReqKickOutFromGuild with the member's player_id and the chosen reason.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC;
using game_common.net_msg;
using BRIBETEC.UI;

public class GuildExpelView : BaseGuildPopupView
{
    private Button _sureBtn;
    private Button _cancelBtn;
    private InputFieldII _input;
    private Text _expelTxt;

    /// <summary>
    /// Index of the lowest toggle that is on; 0–3 pick a _resionList entry and 4 picks the typed
    /// reason.
    /// </summary>
    private int _currentIndex;
    private List<string> _resionList = new List<string>(4);
    private List<Toggle> _toggleList = new List<Toggle>();

    public GuildExpelView(GameObject go = null)
        : base(go)
    {
       
    }

    protected override void InitView()
    {
        base.InitView();

        _sureBtn = GetComponent<Button>("sureBtn");
        _cancelBtn = GetComponent<Button>("cancelBtn");
        // AddMissingComponent puts an InputFieldII on the InputField object, and the text and
        // placeholder children are then attached by path.
        _input = GetGameObject("InputField").AddMissingComponent<InputFieldII>();
        _input.textComponent = GetComponent<Text>("InputField/Text");
        _input.placeholder = GetComponent<Text>("InputField/Placeholder");
        _input.lineType = InputFieldII.LineType.MultiLineSubmit;

        _expelTxt = GetComponent<Text>("txts/expelTxt");

        // Words 9051 to 9054 become the preset reasons, kept in _resionList in the same order as
        // txt0 to txt3.
        for (int i = 0; i < 4; i++)
        {
            string word = LanguageManager.GetWord(9051 + i);
            _resionList.Add(word);
            GetComponent<Text>("txts/txt" + i).text = word;
        }

        // Five toggles, one per preset plus a fifth for a custom reason; each starts off and
        // reports changes to OnValueChange.
        for (int i = 0; i < 5; i++)
        {
            var toggle = GetComponent<Toggle>("toggles/btn" + i);
            toggle.isOn = false;
            toggle.onValueChanged.AddListener(OnValueChange);
            _toggleList.Add(toggle);
        }

        _input.characterLimit = 20;
    }

    public override void OnShow()
    {
        base.OnShow();

        GuildMemberData merber = data as GuildMemberData;
        // A member with guild_place 5 uses ConstValueEx of config 1060 as the amount; any other
        // place uses its ConstValue.
        int gold = merber.guild_place == 5
            ? (int)ConfigManager.GetConfig<ConfigConstconfig>(1060).ConstValueEx
            : (int)ConfigManager.GetConfig<ConfigConstconfig>(1060).ConstValue;

        _expelTxt.text = LanguageManager.GetWord(9013, merber.name, gold);

        _input.text = "";

        // If toggle 0 was off, turning it on fires OnValueChange, which resets _currentIndex to 0
        // and disables the input.
        _toggleList[0].isOn = true;
    }

    public override GuildPopupType GetPopupType()
    {
        return GuildPopupType.Expel;
    }

    public override void OnHide()
    {
        base.OnHide();
        _toggleList[0].isOn = true;
    }

    #region 事件注册处理
    protected override void InitEvent()
    {
        base.InitEvent();

        _cancelBtn.onClick.AddListener(OnCancelBtnClickHandler);
        _sureBtn.onClick.AddListener(OnSureBtnClickHandler);
    }

    private void OnValueChange(bool change)
    {
        // Only the switch-on event is handled; the off event of the previously chosen toggle
        // returns here.
        if (!change)
        {
            return;
        }

        // Scans in index order, so when several toggles are on the lowest index wins.
        for (int i = 0; i < 5; i++)
        {
            if (_toggleList[i].isOn)
            {
                _currentIndex = i;
                break;
            }
        }

        _input.enabled = _currentIndex == 4;
    }

    private void OnSureBtnClickHandler()
    {
        GuildMemberData merber = data as GuildMemberData;
        // A guild_place below 4 stops here with tip 9011 and sends nothing.
        if (merber.guild_place < 4)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(9011));
            return;
        }

        string resion;
        // Indexes 0–3 use the preset text; index 4 needs non-empty typed text, or tip 9012 is
        // shown.
        if (_currentIndex <= 3)
        {
            resion = _resionList[_currentIndex];
        }
        else
        {
            if (_input.text == "")
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(9012));
                return;
            }

            resion = _input.text;
        }

        _model.ReqKickOutFromGuild(merber.player_id, resion);

        UIManager.Instance.HideWnd<WndGuildPopUp>();
    }

    private void OnCancelBtnClickHandler()
    {
        UIManager.Instance.HideWnd<WndGuildPopUp>();
    }
    #endregion
}
