/*
 * Account deletion dialog. InitUI sets both the close button and the cancel button to hide the
 * window, wires the delete button to a handler with an empty body, and finds the input field.
 * OnHide also calls Dispose, so closing the dialog disposes the window as well as hiding it.
 */
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine;

/// <summary>
/// 注销账号界面
/// </summary>
public class WndDeleteAccount : WndBase
{
    private Button _closeBtn;
    private GameObject _cancelBtnGo;
    private GameObject _deleteBtnGo;
    private InputField _input;

    public override void Init()
    {
        base.Init();
    }

    protected override void InitUI()
    {
        base.InitUI();
        _closeBtn = GetComponent<Button>("CommonPopupWnd1/CommonCloseBtn");
        _closeBtn.onClick.AddListener(() => { IsVisible = false; });
        _cancelBtnGo = GetGameObject("cancelBtn");
        UIButton.Get(_cancelBtnGo)._onClick = CancelBtnClickHandler;
        _deleteBtnGo = GetGameObject("deleteBtn");
        UIButton.Get(_deleteBtnGo)._onClick = DeleteBtnClickHandler;
        _input = GetComponent<InputField>("InputField");
    }

    protected override void OnShow()
    {
        base.OnShow();
       
    }


    private void CancelBtnClickHandler(GameObject go)
    {
        IsVisible = false;
    }

    private void DeleteBtnClickHandler(GameObject go)
    {
    }

    protected override void OnHide()
    {
        base.OnHide();
        Dispose();
    }

    public override void Dispose()
    {
        base.Dispose();
    }

    
}
