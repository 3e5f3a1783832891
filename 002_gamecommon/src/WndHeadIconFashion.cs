/*
 * Hosts a HeadIconPanel built on the "headIcon" child during InitUI, and shows or hides it with
 * the window. When showing finishes, it copies WndFashion's sortingOrder from ViewManager, so it
 * layers at that window's order.
 */
using UnityEngine;

public class WndHeadIconFashion : WndBase
{
    HeadIconPanel _headIconPanel;

    public override void Init()
    {
        base.Init();

    }

    protected override void InitUI()
    {
        base.InitUI();

        var headIconPanel = this.GetGameObject("headIcon");
        _headIconPanel = new HeadIconPanel(headIconPanel);
    }

    protected override void OnShow()
    {
        base.OnShow();
        _headIconPanel.Show();
    }

    protected override void OnEndShow()
    {
        base.OnEndShow();
        // WndFashion must be obtainable from ViewManager here, because its sortingOrder is read
        // directly.
        this.sortingOrder = ViewManager.Get<WndFashion>().sortingOrder;
    }

    protected override void OnHide()
    {
        base.OnHide();
        _headIconPanel.Hide();
    }

}
