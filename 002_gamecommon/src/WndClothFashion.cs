/*
 * Window that hosts a ClothPanel: InitUI builds it on the "cloth" child and hands it the
 * WndFashion instance, OnShow and OnHide forward to it, the sorting order is copied from
 * WndFashion after showing, and Dispose releases the panel before the base cleanup.
 */
using UnityEngine;

/// <summary>
/// 幻化
/// </summary>
public class WndClothFashion : WndBase
{
    private ClothPanel _clothPanel;

    public override void Init()
    {
        base.Init();
    }

    protected override void InitUI()
    {
        base.InitUI();
        GameObject goCloth = GetGameObject("cloth");
        var wndFashion = UIManager.Instance.GetWndIntance<WndFashion>();
        _clothPanel = new ClothPanel(goCloth,wndFashion);
    }

    protected override void OnShow()
    {
        base.OnShow();
        _clothPanel.Show();
    }

    protected override void OnEndShow()
    {
        base.OnEndShow();
        this.sortingOrder = ViewManager.Get<WndFashion>().sortingOrder;
    }

    protected override void OnHide()
    {
        base.OnHide();
        _clothPanel.Hide();
    }

    public override void Dispose()
    {
        // The panel exists only if InitUI ran, hence the null check.
        if (_clothPanel != null)
        {
            _clothPanel.Dispose();
        }
        base.Dispose();
    }
}
