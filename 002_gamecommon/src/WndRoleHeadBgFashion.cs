/*
 * Hosts a RoleHeadBgPanel built on the "roleHeadBg" child during InitUI, and shows or hides it
 * with the window. When showing finishes, it copies WndFashion's sortingOrder from ViewManager, so
 * it layers at that window's order.
 */
using UnityEngine;

public class WndRoleHeadBgFashion : WndBase
{
    RoleHeadBgPanel _roleHeadBgPanel;

    public override void Init()
    {
        base.Init();

    }

    protected override void InitUI()
    {
        base.InitUI();

        var roleHeadBg = this.GetGameObject("roleHeadBg");
        _roleHeadBgPanel = new RoleHeadBgPanel(roleHeadBg);
    }

    protected override void OnShow()
    {
        base.OnShow();
        // InitUI must have run first, since the panel is created there.
        _roleHeadBgPanel.Show();
    }

    protected override void OnEndShow()
    {
        base.OnEndShow();
        this.sortingOrder = ViewManager.Get<WndFashion>().sortingOrder;
    }

    protected override void OnHide()
    {
        base.OnHide();
        _roleHeadBgPanel.Hide();
    }

}
