/*
 * A confirm/cancel tip window. Show stores a message and two optional callbacks, then sets
 * IsVisible, and OnShow copies the stored message into the content Text. InitUI binds three
 * buttons: confirm and cancel run their callback, if one was given, before hiding, while close
 * only hides.
 */
using UnityEngine;
using UnityEngine.UI;

public class WndSimpleTips : WndBase {

    private Text _txtContent;
    private string _content;

    private System.Action _sureCallback;
    private System.Action _cancleCallback;

    public override void Init()
    {
        base.Init ();
    }
    protected override void InitUI()
    {
        base.InitUI ();
        GameObject btnClose = GetGameObject("tipPanel/CommonCloseBtn");
        UIButton.Get(btnClose)._onClick = CloseBtnClickHandler;
        GameObject btnSure = GetGameObject("tipPanel/btnConfirm");
        UIButton.Get(btnSure)._onClick = SureBtnClickHandler;
        GameObject btnCancle = GetGameObject("tipPanel/btnCancel");
        UIButton.Get(btnCancle)._onClick = CancleBtnClickHandler;
        _txtContent = GetComponent<Text>("tipPanel/content");
    }

    protected override void OnShow ()
    {
        base.OnShow ();
        // The text comes from the field Show set, not from a parameter, so _content must be
        // assigned before the window is made visible.
        _txtContent.text = _content;
    }

    public bool Show(string content , System.Action sureCallback = null , System.Action cancleCallback = null)
    {
        // The result is always true; a null callback makes the matching button just hide the
        // window.
        bool result = true;
        _content = content;
        _sureCallback = sureCallback;
        _cancleCallback = cancleCallback;
        IsVisible = true;
        return result;
    }

    void CloseBtnClickHandler (GameObject go)
    {
        IsVisible = false;
    }
    void CancleBtnClickHandler(GameObject go)
    {
        if(_cancleCallback != null)
            _cancleCallback();
        IsVisible = false;
    }

    void SureBtnClickHandler(GameObject go)
    {
        // The callback runs while the window is still visible, and hiding follows.
        if (_sureCallback != null)
            _sureCallback();
        IsVisible = false;
    }

    protected override void OnHide()
    {
        base.OnHide();
    }
}
