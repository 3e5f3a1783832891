/*
 * Notice shown after a failed proposal, with fixed text from word 70019 and a close button.
 */
using UnityEngine;
using UnityEngine.UI;

public class WndProposeFail : WndBase {
    Button _btnClose;
    Text _desc;

    public override void Init()
    {
        base.Init();
        wndType = WndType.NeedBg;
    }

    protected override void InitUI() {
        base.InitUI();
        _desc = GetComponent<Text>( "desc" );
        _desc.text = LanguageManager.GetWord(70019);
        _btnClose = GetComponent<Button>( "CommonCloseBtn" );
        _btnClose.onClick.AddListener( OnClickClose );
    }

    void OnClickClose() {
        IsVisible = false;
    }
}
