/*
 * Report dialog for a player. Show records the target, the report type and an optional uid. OnShow
 * resets the dialog: the first reason is selected, the target's name goes in the title and the
 * text box is emptied. Six toggles form a single-choice reason group, and each toggle's list
 * position is the reason code sent. Submitting validates the text, checks a bag item count and
 * then calls ReportModel.ReqReport.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class WndReport : WndBase
{
    private Button _closeBtn;
    private InputFieldII _input;
    private Text _reportTitleTxt;
    private List<NormalToggleView> _toggleList;
    /// <summary>
    /// Labels for the six reason toggles, applied in order to btn0 through btn5; looked up when the
    /// window instance is created.
    /// </summary>
    private readonly List<string> _txtList = new List<string>() { LanguageManager.GetWord(1000897), LanguageManager.GetWord(1000898), LanguageManager.GetWord(1000899), LanguageManager.GetWord(1000900), LanguageManager.GetWord(1000901), LanguageManager.GetWord(1000902)};
    private NormalToggleView _currentToggle;

    private ReportType _type;
    private uint _playerId;
    private string _name;
    private string _uid;
    public override void Init()
    {
        base.Init();
        wndType = WndType.NeedBg;
        // The window is not disposed together with the scene.
        _disposeOnSceneDispose = false;
    }

    protected override void InitUI()
    {
        base.InitUI();

        _closeBtn = GetComponent<Button>("CommonCloseBtn");
        _closeBtn.onClick.AddListener(() => { IsVisible = false; });

        UIButton.Get(GetComponent<Image>("cancelBtn").gameObject).onClick = CancelBtnClickHandle;
        UIButton.Get(GetComponent<Image>("reportBtn").gameObject).onClick = ReportBtnClickHandle;

        _reportTitleTxt = GetComponent<Text>("reportTitleText");
        _input = GetGameObject("InputField").AddMissingComponent<InputFieldII>();
        _input.textComponent = GetComponent<Text>("InputField/Text");
        _input.placeholder = GetComponent<Text>("InputField/Placeholder");
        // Report text is capped at 100 characters and may span several lines.
        _input.characterLimit = 100;
        _input.lineType = InputFieldII.LineType.MultiLineSubmit;
        _toggleList = new List<NormalToggleView>();
        // Builds exactly six toggles; this count must match _txtList and the btn0..btn5 objects.
        for (int i = 0; i < 6; i++)
        {
            NormalToggleView toggleView = new NormalToggleView(OnNormalToggleClick);
            toggleView.gameObject = GetGameObject("btnGroup/btn" + i);
            toggleView.value = _txtList[i];
            
            toggleView.SetColor(GlobalDefine.Second_NormalColor, GlobalDefine.Second_NormalColor);
            _toggleList.Add(toggleView);
        }
    }

    /// <summary>
    /// Gives single-choice behavior. Clicking the already selected toggle does nothing; otherwise
    /// the previous toggle is turned off and the new one on.
    /// </summary>
    private void OnNormalToggleClick(NormalToggleView toggle)
    {
        if (_currentToggle == toggle) return;
        if (_currentToggle != null)
        {
            _currentToggle.IsOn = false;
        }

        _currentToggle = toggle;
        _currentToggle.IsOn = true;
    }

    public void Show(uint playerId, string name, ReportType type, string uid="")
    {
        _type = type;
        _playerId = playerId;
        _uid = uid;
        _name = name;
        IsVisible = true;
    }

    protected override void OnShow()
    {
        base.OnShow();
        // Selecting toggle 0 on every show means a reason is always set, so IndexOf in the report
        // handler returns a real index.
        OnNormalToggleClick(_toggleList[0]);
        _reportTitleTxt.text = LanguageManager.GetWord(110024,_name);
        _input.text = string.Empty;
    }

    private void ReportBtnClickHandle(GameObject go)
    {
        int reason = _toggleList.IndexOf(_currentToggle);
      
        // Reason 5 requires a typed explanation; the other reasons accept empty text.
        if (reason == 5 && string.IsNullOrEmpty(_input.text))
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000903));
            return;
        }
        // Any non-empty text is checked against the chat filter before sending.
        if (!string.IsNullOrEmpty(_input.text) && ModelManager.Get<ChatModel>().ContainsFilter(_input.text))
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000904));
            return;
        }

        // Fewer than 10 of bag item 5 blocks the report with error 580013.
        if (BagModel.NumOwn(5) < 10)
        {
            QuickTips.ShowErrorMsg(580013);
            return;
        }

        // The type is sent as its int value; the dialog closes only after the request is issued.
        ModelManager.Get<ReportModel>().ReqReport(_playerId, (int)_type, reason, _input.text, _uid);
        IsVisible = false;
    }

    private void CancelBtnClickHandle(GameObject go)
    {
        IsVisible = false;
    }

    protected override void OnHide()
    {
        base.OnHide();
        Dispose();
    }
}
