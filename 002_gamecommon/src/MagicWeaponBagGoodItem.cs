/*
 * Scroll-list cell for one upgrade material in the magic weapon bag. SetData takes an [itemId,
 * addExp] pair and shows the owned count, green when above zero and red otherwise. It also stores
 * the id and experience value so the owner can read them back through the accessors. SetSelect
 * toggles the "select" highlight image and records the selected flag.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class MagicWeaponBagGoodItem:UIScrollItem
{
    private GameObject _root;
    private TemplateItemCell _coreCell;
    private Image _selectIcon;
    private bool _isSelect;
    private int _itemId;
    private int _itemCnt;
    private int _itemAddExp;
    private BagModel _bagModel;

    public MagicWeaponBagGoodItem(GameObject go):base(go)
    {
        _root = go;
        _coreCell = new TemplateItemCell();
        _coreCell.go = _root;
        // The inner cell gets no click action and its count text does not catch raycasts.
        _coreCell._onClick = null;
        _coreCell.text.raycastTarget = false;
        _selectIcon = this.Search<Image>(_root,"select");
        _bagModel = ModelManager.Get<BagModel>();
        // Every cell starts unselected.
        this.SetSelect(false);
    }

    public void SetSelect(bool selected)
    {
        _isSelect = selected;
        SetActive(_selectIcon.gameObject,selected);
    }

    public override void SetData(object data)
    {
        List<int> state = (List<int>)data;
        _coreCell.templateId = state[0];
        _coreCell.SetText(BagModel.NumOwn(state[0], true, 0).ToString());
        _coreCell.SetTextColor(BagModel.NumOwn(state[0], true, 0) > 0 ? Color.green : Color.red);
        _itemId = state[0];
        _itemAddExp = state[1];
        // The count is reset to 1 on every SetData, and ItemCnt reports it.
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
