/*
 * Hosts a WeaponPanel built on the "weapon" child during InitUI, and shows or hides it with the
 * window. When showing finishes, it copies WndFashion's sortingOrder from ViewManager, so it
 * layers at that window's order.
 */
using UnityEngine;

public class WndWeaponFashion : WndBase
{
    WeaponPanel _weaponPanel;

    public override void Init()
    {
        base.Init();

    }

    protected override void InitUI()
    {
        base.InitUI();

        var weapon = this.GetGameObject("weapon");
        _weaponPanel = new WeaponPanel(weapon);
    }

    protected override void OnShow()
    {
        base.OnShow();
        _weaponPanel.Show();
    }

    protected override void OnEndShow()
    {
        base.OnEndShow();
        this.sortingOrder = ViewManager.Get<WndFashion>().sortingOrder;
    }

    protected override void OnHide()
    {
        base.OnHide();
        _weaponPanel.Hide();
    }

    public override void Dispose()
    {
        // Only the base window cleanup runs; the panel gets no dispose call.
        base.Dispose();
    }

}
