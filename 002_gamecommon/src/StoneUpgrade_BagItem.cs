/*
 * Scroll-list row that binds an ItemInfo to a TemplateItemCell built on the row's own root,
 * showing the item's template and count; Dispose releases the cell before the base.
 */
using UnityEngine;
using UnityEngine.UI;

public class StoneUpgrade_BagItem : UIScrollItem
{
    TemplateItemCell _cell;
    public StoneUpgrade_BagItem(GameObject go)
        : base(go)
    {
        _cell = new TemplateItemCell();
        _cell.go = ccj;
    }

    public override void SetData(object data)
    {
        base.SetData(data);
        ItemInfo itemInfo = data as ItemInfo;
        _cell.templateId = itemInfo.templateId;
        _cell.SetText(itemInfo.count.ToString());
    }

    public override void Dispose()
    {
        _cell.Dispose();
        base.Dispose();
    }
}
