/*
 * A three-button pop-up menu. Its click handlers are wired once in OnInit. Show places the menu at
 * the given item's world position and makes it visible if it is hidden.
 */
using UnityEngine;
using UnityEngine.UI;

public class ViewMobaPlayMenu : UIViewBase
{

    public ViewMobaPlayMenu() : base(true)
    {
    }

    protected override void OnInit()
    {
        base.OnInit();
        UIButton.Get(Find("grid/menu0"))._onClick = OnClickSimple;
        UIButton.Get(Find("grid/menu1"))._onClick = OnClickNormal;
        UIButton.Get(Find("grid/menu2"))._onClick = OnClickDiffiuct;
    }

    public void Show(MobaPlayItemView itemview)
    {
        // The menu copies the item's world position, so it opens over that item wherever the item
        // sits.
        CachedTramsform.position = itemview.CachedTramsform.position;
        if (!IsVisible)
        {
            IsVisible = true;
        }
    }

    void OnClickSimple(GameObject go)
    {
        
    }

    void OnClickNormal(GameObject go)
    {
        
    }

    void OnClickDiffiuct(GameObject go)
    {
        
    }
}
