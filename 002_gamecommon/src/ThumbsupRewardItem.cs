/*
 * Wraps one scroll item's GameObject in a TemplateItemCell and fills it from an int list holding
 * the template id and then the count. GetCell exposes the cell, and Dispose disposes it.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;
using BRIBETEC;

public class ThumbsupRewardItem : UIScrollItem
{
    private GameObject _root;
    private TemplateItemCell _coreCell;

    private BagModel _bagModel;




    public ThumbsupRewardItem(GameObject go) : base(go)
    {
        _root = go;
        _coreCell = new TemplateItemCell();
        _coreCell.go = _root;
        _bagModel = ModelManager.Get<BagModel>();
    }

    public override void SetData(object data)
    {
        // The data must be a List<int> with at least two entries; any other object fails the cast.
        List<int> itemInof = (List<int>)data;
        _coreCell.templateId = itemInof[0];
        _coreCell.count = itemInof[1];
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
