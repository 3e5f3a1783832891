/*
 * Scroll-view item for one share reward. SetData reads a two-int list as template id and count
 * into a TemplateItemCell bound to the item's root, and Dispose releases that cell.
 */
using System.Collections.Generic;
using UnityEngine;

public class FBShareRewardItem : UIScrollItem
{
    private GameObject _root;
    private TemplateItemCell _coreCell;
    private BagModel _bagModel;

    public FBShareRewardItem(GameObject go) : base(go)
    {
        _root = go;
        _coreCell = new TemplateItemCell();
        _coreCell.go = _root;
        _bagModel = ModelManager.Get<BagModel>();
    }

    public override void SetData(object data)
    {
        List<int> dataReward = (List<int>)data;
        _coreCell.templateId = dataReward[0];
        _coreCell.count = dataReward[1];
    }

    public TemplateItemCell GetCell()
    {
        return _coreCell;
    }

    public override void Dispose()
    {
        _coreCell.Dispose();
    }
}
