/*
 * Shows a prompt for a missing item or currency. Show refuses non-positive ids, stores the id and
 * amount and makes the window visible. OnShow hides both views and then shows the one that fits
 * the id. A click on the mask hides the window, and OnHide disposes it.
 */
using UnityEngine;

public class WndLackOfItem : WndBase
{
    private int _id;
    private int _count;
    private ViewLackOfItem _viewItem;
    private ViewLackofCurrency _viewCurrency;
    protected override void InitUI()
    {
        _viewItem = new ViewLackOfItem(GetGameObject("ViewItem"));
        _viewCurrency = new ViewLackofCurrency(GetGameObject("ViewCurrency"));
        UIEventListener.Get(UGUITools.Find(CachedGo, "mask"))._onClick = OnClick;
    }
    public void Show(int itemID, int numLack)
    {
        // Ids below 1000 are currencies, which OnShow shows in the currency view; only ids of 0 and
        // below are refused.
        if (itemID <= 0)
        {
            return;
        }
        _id = itemID;
        _count = numLack;
        IsVisible = true;
    }
    protected override void OnShow()
    {
        base.OnShow();
        // Both views are hidden first, so only one of them shows, whichever view was used before.
        _viewItem.Hide();
        _viewCurrency.Hide();
        if (_id < 1000)
        {
            _viewCurrency.Show(_id, _count);
            return;
        }
        _viewItem.Show(_id, _count);

    }
    protected override void OnHide()
    {
        base.OnHide();
        Dispose();
    }
    private void OnClick(GameObject go)
    {
        IsVisible = false;
    }
    
}
