/*
 * Report dialog for a chat player. InitUI builds one ChatReportOptionView from a prefab for each
 * entry in optionNames and wires the close, cancel and OK buttons. Show stores the target's id and
 * name and either refreshes a window that is already open or makes it visible, and OnShow then
 * writes the name into the title. OnHide clears the stored target, options toggle independently,
 * and OK needs text in the input field when the last option is on.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class WndChatReport : WndBase
{
    protected override void InitUI()
    {
        base.InitUI();
        _name = this.GetComponent<Text>("name");
        _tip = this.GetComponent<Text>("tip");
        _input = this.GetComponent<InputField>("InputField");
        // The report text is capped at 100 characters.
        _input.characterLimit = 100;

        var optionroot = GetGameObject("options");
        var optionrpefab = GetGameObject("optionprefab");
        // optionNames is a field initializer, so its localized texts are fetched when the window
        // object is constructed, before InitUI runs.
        for (int i = 0; i < optionNames.Length; ++i)
        {
            var go = UGUITools.AddChild(optionroot, optionrpefab);
            ChatReportOptionView view = new ChatReportOptionView();
            view.SetGo(go, OnClickOption);
            _options.Add(view);
            view.SetText(optionNames[i]);
        }

        _btnClose = this.GetComponent<Button>("CommonCloseBtn");
        _btnCancle = UIButton.Get(GetGameObject("btnCancle"));
        _btnOK = UIButton.Get(GetGameObject("btnOK"));
        _btnClose.onClick.AddListener(OnClickClose);
        _btnCancle._onClick = OnClickCancle;
        _btnOK._onClick = OnClickOK;
    }

    public void Show(int playerid, string playername)
    {
        _playerID = playerid;
        _playerName = playername;
        // An open window won't pass through OnShow again, so Refresh is called directly to show
        // the new name.
        if (IsVisible && null != CachedGo)
        {
            Refresh();
            return;
        }
        IsVisible = true;
    }

    protected override void OnShow()
    {
        base.OnShow();
        Refresh();
    }

    protected override void OnHide()
    {
        // Resetting here means a later Show must supply fresh target data.
        _playerID = 0;
        _playerName = string.Empty;
        base.OnHide();
    }

    void Refresh()
    {
        _name.text = string.Format(LanguageManager.GetWord(1001772), _playerName);
    }

    void OnClickClose()
    {
        IsVisible = false;
    }

    void OnClickCancle(GameObject go)
    {
        IsVisible = false;
    }

    readonly List<ChatReportOptionView> _options = new List<ChatReportOptionView>();
    /// <summary>
    /// A click flips only the clicked option and leaves the others as they are, so several options
    /// can be on at once.
    /// </summary>
    void OnClickOption(ChatReportOptionView optionview)
    {
        optionview.IsOn = !optionview.IsOn;
        if (!optionview.IsOn)
        {
            return;
        }
        var lastview = _options[_options.Count - 1];
    }

    void OnClickOK(GameObject go)
    {
        // Only the last entry of optionNames requires a description: if it is on and the input is
        // empty, a tip is shown and the handler stops.
        var lastview = _options[_options.Count - 1];
        if (lastview.IsOn && string.IsNullOrEmpty(_input.text))
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001773));
            return;
        }
    }

    string[] optionNames = new string[]
    {
        LanguageManager.GetWord(1001767), 
        LanguageManager.GetWord(1001768),
        LanguageManager.GetWord(1001769),
        LanguageManager.GetWord(1001770), 
        LanguageManager.GetWord(1001771), 
        LanguageManager.GetWord(1000191),
    };

    private Text _name;
    private Text _tip;
    private InputField _input;
    private Button _btnClose;
    private UIButton _btnOK;
    private UIButton _btnCancle;
    private int _playerID;
    private string _playerName;
}
