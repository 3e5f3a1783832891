/*
 * Hosts a WingPanel built on the "wing" child during InitUI, and shows or hides it with the
 * window. When showing finishes, it copies WndFashion's sortingOrder from ViewManager, so it
 * layers at that window's order.
 */
using UnityEngine;

public class WndWingFashion : WndBase
{
    WingPanel _wingPanel;

    public override void Init()
    {
        base.Init();
    }

    protected override void InitUI()
    {
        base.InitUI();

        var wing = this.GetGameObject("wing");
        _wingPanel = new WingPanel(wing);
    }

    protected override void OnShow()
    {
        base.OnShow();
        // InitUI must have run first, since the panel is created there.
        _wingPanel.Show();
    }

    protected override void OnEndShow()
    {
        base.OnEndShow();
        this.sortingOrder = ViewManager.Get<WndFashion>().sortingOrder;
    }

    protected override void OnHide()
    {
        base.OnHide();
        _wingPanel.Hide();
    }

    public override void Dispose()
    {
        base.Dispose();
    }

}
