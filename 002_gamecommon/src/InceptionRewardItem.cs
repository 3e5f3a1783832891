/*
 * Wraps one reward cell of a scroll list. SetData takes a two-element list of template id and
 * count and shows it through a TemplateItemCell. For template id 4 the count is scaled by player
 * level, so count 3 at level 20 shows 3 × (100 + 20 × 20) = 1500.
 */
using UnityEngine;
using System.Collections.Generic;

public class InceptionRewardItem : UIScrollItem
{
    TemplateItemCell _coreCell;
    public InceptionRewardItem(GameObject go) : base(go)
    {
        _root = go;
        _coreCell = new TemplateItemCell();
        _coreCell.go = _root;
    }

    public override void SetData(object obj)
    {
        var data = (List<int>)obj;
        int itemId = data[0];
        int itemCount = data[1];
        _coreCell.setNative = false;
        _coreCell.templateId = itemId;
        if (itemId == 4)
        {
            int lv = RoleControl.SelfData._level;
            int exp = itemCount * (100 + lv * lv);
            _coreCell.count = exp;
        }
        else
            _coreCell.count = itemCount;
    }

    public void Dispose()
    {
        _coreCell.Dispose();
    }

}
