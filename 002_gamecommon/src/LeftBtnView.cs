/*
 * Wraps a GameObject as a list item button that marks itself selected after the base click
 * handling has run.
 */
using UnityEngine;
using UnityEngine.UI;

public class LeftBtnView : BaseItemView
{
    public LeftBtnView(GameObject go) : base(go)
    {
        InitView();
    }

    protected override void InitView()
    {
        base.InitView();
    }

    protected override void ItemViewClickHandler(GameObject go)
    {
        base.ItemViewClickHandler(go);
        Selected(true);
    }

}
