/*
 * Failure window with three buttons: equip and skill each open their own window and then hide this
 * one, and close only hides it. The listeners are attached once, in InitUI.
 */
using UnityEngine.Events;
using UnityEngine.UI;

public class WndCopyFailed : WndBase 
{

    private Text _des;
    private Button _equipBtn;
    private Button _skillBtn;
    private Button _closeBtn;
    public override void Init()
    {
        base.Init();
    }

    protected override void InitUI()
    {
        base.InitUI();
        _des = this.GetComponent<Text>("Text");
        _equipBtn = this.GetComponent<Button>("equipBtn");
        _closeBtn = this.GetComponent<Button>("closeBtn");
        _skillBtn = this.GetComponent<Button>("skillBtn");

        InitEvent();
    }

    private void InitEvent()
    {
        _equipBtn.onClick.AddListener(OnEquipBtnClickHandler);
        _closeBtn.onClick.AddListener(OnCloseBtnClickHandler);
        _skillBtn.onClick.AddListener(OnSkillBtnClickHandler);
    }

    private void OnEquipBtnClickHandler()
    {
        UIManager.Instance.ShowWnd<WndEquip>();
        // Opens the target window before hiding this one.
        OnCloseBtnClickHandler();
    }

    private void OnSkillBtnClickHandler()
    {
        UIManager.Instance.ShowWnd<WndSkillLearn>();
        OnCloseBtnClickHandler();
    }

    private void OnCloseBtnClickHandler()
    {
        UIManager.Instance.HideWnd<WndCopyFailed>();
    }

    protected override void OnHide()
    {
        base.OnHide();
        // Every hide also calls Dispose, including hides triggered by any of the three buttons.
        Dispose();
    }

}
