/*
 * Shows one forging material slot: an icon with an owned/needed count, or a lock when the slot has
 * no item.
 */
using UnityEngine;

public class Suit_MatItem
{
    private GameObject _root;
    private TemplateItemCell _cell;
    private GameObject _lockGo;

    public Suit_MatItem(GameObject go)
    {
        _root = go;
        GameObject cellGo = UGUITools.Find(_root, "iconCell");
        _cell = new TemplateItemCell();
        _cell.go = cellGo;

        _lockGo = UGUITools.Find(_root, "lock");
    }

    public void SetData( int itemId, int needNum)
    {
        Util.SetActiveExt(_lockGo, itemId == 0);
        _cell.templateId = itemId;
        _cell.SetText(string.Empty);
        // Only positive ids get a count: owning 3 of 5 shows "3/5" in red, while an id of 0 leaves
        // the lock visible and the text blank.
        if (itemId > 0)
        {
            int own = BagModel.NumOwn(itemId, true, 0);
            _cell.SetText(string.Format("{0}/{1}", own, needNum));
            _cell.SetTextColor(own >= needNum ? Color.green : Color.red);
        }
    }


}
