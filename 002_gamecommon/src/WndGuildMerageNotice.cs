/*
 * Shows the guild merge rules with a confirmation toggle. The confirm button sends the request for
 * merge guild info and closes the window, but only while the toggle is on. Hiding resets the
 * toggle, so each opening starts unticked.
 */
using UnityEngine;
using game_common.net_msg;

public class WndGuildMerageNotice : WndBase
{
    private UnityEngine.UI.Button _closeBtn;
    private UnityEngine.UI.Text _ruleText;
    private GameObject _sureBtn;
    private NormalToggleView _toggle;

    public override void Init()
    {
        base.Init();
        _disposeOnSceneDispose = true;
        wndType = WndType.NeedBg;
    }

    protected override void InitUI()
    {
        base.InitUI();

        _closeBtn = GetComponent<UnityEngine.UI.Button>("closeBtn");
        _closeBtn.onClick.AddListener(OnClose);

        _ruleText = GetComponent<UnityEngine.UI.Text>("scorll/contentText");

        _ruleText.text = LanguageManager.GetWord(6012);

        _sureBtn = GetGameObject("autoMatchBtn");

        // The text is sized to its preferred height so the scroll area covers the whole rule text.
        UIUtil.SetHeight(_ruleText.rectTransform,_ruleText.preferredHeight);

        UIButton.Get(_sureBtn)._onClick = OnSure;

        _toggle = new NormalToggleView(OnToggleClick);
        _toggle.gameObject = GetGameObject("toggle");
        _toggle.autoSelect = false;
    }

    void OnToggleClick(NormalToggleView toggle)
    {
        // autoSelect is off, so the click flips the state here.
        toggle.IsOn = !toggle.IsOn;
    }

    void OnClose()
    {
        IsVisible = false;
    }

    protected override void OnHide()
    {
        base.OnHide();
        if (_toggle != null)
        {
            _toggle.IsOn = false;
        }
    }

    void OnSure(GameObject go)
    {
        // Without the tick the button silently does nothing.
        if (!_toggle.IsOn)
        {
            return;
        }
        ModelManager.Get<GuildMerageModel>().ReqNeedMergeGuildInfo();
        IsVisible = false;
    }
}
