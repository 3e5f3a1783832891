/*
 * Panel that ties the nation war window to its own visibility. Showing the panel opens
 * WndNationWar through UIManager and hiding it closes that window, each after the base lifecycle
 * call; the other overrides only forward to the base.
 */
using UnityEngine;
using BRIBETEC.UI;

public class InterNationWarHookPanel : PanelBase
{
    public InterNationWarHookPanel(GameObject basePanel)
        : base(basePanel)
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
        UIManager.Instance.ShowWnd<WndNationWar>();    
    }

    protected override void OnHide()
    {
        base.OnHide();
        UIManager.Instance.HideWnd<WndNationWar>();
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
