/*
 * Scroll row for one refine material. SetData expects a List<int> of [item id, exp added] and
 * shows the owned count, green above zero and red otherwise. It stores the id, the exp and a fixed
 * count of 1, which callers read through ItemId, ItemAddExp and ItemCnt. SetSelect toggles the
 * select marker.
 */
using UnityEngine;
using System.Collections.Generic;

public class StoneRefine_BagGoodItem : UIScrollItem
{
    private GameObject _root;

    private TemplateItemCell _coreCell;

    private UnityEngine.UI.Image _selectIcon;

    private bool _isSelect;

    private int _itemId;
    private int _itemCnt;
    private int _itemAddExp;
    
    private BagModel _bagModel;

    

    public StoneRefine_BagGoodItem(GameObject go) : base(go)
    {
        _root = go;

        _coreCell = new TemplateItemCell();
        _coreCell.go = _root;
        _coreCell._onClick = null;
        // The count text stops receiving pointer events, so it does not catch clicks meant for the
        // row.
        _coreCell.text.raycastTarget = false;

        _selectIcon = Search<UnityEngine.UI.Image>(_root, "select");

        _bagModel = ModelManager.Get<BagModel>();


        SetSelect(false);
    
    }

    public void SetSelect(bool selected)
    {
        _isSelect = selected;
        SetActive(_selectIcon.gameObject, selected);
    }

    public override void SetData(object data)
    {
        List<int> tmpList = (List<int>)data;

        _coreCell.templateId = tmpList[0];
        _coreCell.SetText(BagModel.NumOwn(tmpList[0]).ToString());
        _coreCell.SetTextColor(BagModel.NumOwn(tmpList[0]) > 0 ? Color.green : Color.red);

        _itemId = tmpList[0];
        _itemAddExp = tmpList[1];
        // The count is always 1 per SetData, whatever the bag holds.
        _itemCnt = 1;
    }


    public TemplateItemCell GetCell()
	{
		return _coreCell;
	}
  
   public int ItemId()
   {
       return _itemId;
   }

   public int ItemAddExp()
   {
       return _itemAddExp;
   }

   public int ItemCnt()
   {
       return _itemCnt;
   }

    public override void Dispose()
    {
	   _coreCell.Dispose();
    }
}
