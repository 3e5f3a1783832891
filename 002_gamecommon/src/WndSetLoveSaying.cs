/*
 * Editor for the couple's love saying, limited to 30 characters with a live length counter. The
 * field is emptied on both show and hide. OK sends LoveModel.ReqSetLoveSaying only when the player
 * is in a relationship and the text is not empty, then closes the window.
 */
using UnityEngine;
using UnityEngine.UI;

public class WndSetLoveSaying : WndBase {
    Text _inputCount;
    InputField _input;
    UIButton _btnOK;
    Button _btnClose;

    public override void Init()
    {
        base.Init();
        wndType = WndType.NeedBg;
    }

    protected override void InitUI() {
        base.InitUI();
        _input = GetComponent<InputField>( "InputField" );
        _input.characterLimit = 30;
        _inputCount = GetComponent<Text>( "inputCount" );
        _btnOK = UIButton.Get(GetGameObject("btnOk"));
        _btnClose = GetComponent<Button>( "CommonCloseBtn" );
        _btnOK._onClick = OnClickBtnOK;
        _btnClose.onClick.AddListener( OnClickBtnClose );
        _input.onValueChange.AddListener( OnInputChange );
    }

    void OnClickBtnClose() {
        IsVisible = false;
    }

    protected override void OnShow() {
        base.OnShow();
        _input.text = string.Empty;
        OnInputChange( string.Empty );
    }

    protected override void OnHide() {
        _input.text = string.Empty;
        base.OnHide();
    }

    void OnClickBtnOK(GameObject go) {
        LoveModel _model = ModelManager.Get<LoveModel>();
        // Single players get a tip, and the window closes without sending.
        if( _model.Status == global::LoveStatus.LoveStatus_Not ) {
            QuickTips.ShowMsg( "get out,you single dog~~" );
            IsVisible = false;
            return;
        }
        if( string.IsNullOrEmpty( _input.text ) ) {
            QuickTips.ShowMsg( LanguageManager.GetWord(1001359) );
            return;
        }
        // The second argument is always true from this window.
        _model.ReqSetLoveSaying( _input.text, true );
        IsVisible = false;
    }

    void OnInputChange( string s ) {
        _inputCount.text = string.Format( LanguageManager.GetWord(1001358), _input.text.Length );
    }
}
