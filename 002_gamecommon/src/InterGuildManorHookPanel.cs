/*
 * Panel that ties the manor window to its own visibility. Showing the panel opens
 * WndInterGuildManor through UIManager and hiding it closes that window, each after the base
 * lifecycle call; the other overrides only forward to the base.
 */
using UnityEngine;
using BRIBETEC.UI;

public class InterGuildManorHookPanel : PanelBase
{
    public InterGuildManorHookPanel(GameObject basePanel) : base(basePanel)
    {

    }

    protected override void Init()
    {
        base.Init();
    }

    protected override void RegistEvents()
    {
    }

    protected override void OnShow()
    {
        base.OnShow();
        UIManager.Instance.ShowWnd<WndInterGuildManor>();  
    }

    protected override void OnHide()
    {
        base.OnHide();
        UIManager.Instance.HideWnd<WndInterGuildManor>();
    }

    public override void OnViewShow()
    {
        base.OnViewShow();
    }

    public override void OnViewHide()
    {
        base.OnViewHide();
    }

    protected override void OnDispose()
    {
        base.OnDispose();
    }
}
