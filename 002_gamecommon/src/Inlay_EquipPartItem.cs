/*
 * Draws one equipment part row in the inlay scroll list. SetData takes the part index as a boxed
 * int. It fills either the equipped item cell or a placeholder image and name, and flags whether a
 * stone can be inlaid or upgraded. It then copies the part's socketed stones into _stoneMap and
 * shows one small stone cell per hole, up to the stone hole maximum. Stone cells are cloned on
 * demand from the hidden prefab and reused by later SetData calls. UpdateSelect compares the row's
 * part index with the shared static EquipUtil.Select_Stone_Inlay_Part.
 */
using UnityEngine;
using System.Collections.Generic;
using game_common.net_msg;

public class Inlay_EquipPartItem : UIScrollItem
{
    private GameObject _root;

    private GameObject _selectGo;

    private UnityEngine.UI.Text _nameText;

    private GameObject _dressFlag;
    private UnityEngine.UI.Image _oriImg;

    private GameObject _stateIconGo;

    private UnityEngine.UI.GridLayoutGroup _stoneGrid;

    private GameObject _stoneItem;

    private ItemCell _coreCell;

    /// <summary>
    /// Maps hole index to the stone in it; SetData clears and rebuilds it for every part.
    /// </summary>
    private Dictionary<int, StoneInfo> _stoneMap = new Dictionary<int, StoneInfo>();

    /// <summary>
    /// Image pool filled by GetStoneImage; it is kept apart from _stoneCellList, although both add
    /// children under the same grid.
    /// </summary>
    private List<UnityEngine.UI.Image> _stoneIconList = new List<UnityEngine.UI.Image>();
    private List<EquipSmallStoneItem> _stoneCellList = new List<EquipSmallStoneItem>();

    private ItemInfo _itemInfo;

    private EquipGridData _gridInfo;

    private int _partIndex;

    private BagModel _bagModel;

    public Inlay_EquipPartItem(GameObject go) : base(go)
    {
        _root = go;
        _selectGo = UGUITools.Find(go, "selectBorder");

        _coreCell = new ItemCell();
        _coreCell.go = UGUITools.Find(go, ("CommonItemCell"));
        
        _coreCell.listener.enable = false;
        
        
        _nameText = UGUITools.GetComponent<UnityEngine.UI.Text>(go, "name");
        _oriImg = UGUITools.GetComponent<UnityEngine.UI.Image>(go, "oribg");

        _bagModel = ModelManager.Get<BagModel>();
        _equipControl = ControlManager.Get<EquipControl>();

        _equipModel = ModelManager.Get<EquipModel>();

        _dressFlag = UGUITools.Find(go, "dressonFlag");
        _dressFlag.SetActive(false);

        _stateIconGo = UGUITools.Find(go, "stateIcon");
        _stateIconGo.SetActive(false);

        _stoneGrid = UGUITools.GetComponent<UnityEngine.UI.GridLayoutGroup>(go, "holes/grid");
        _stoneItem = UGUITools.Find(go, "holes/stonePrefab");
        // The prefab is only a template for the clones made under the grid, so it is hidden so
        // that it does not show as a hole itself.
        _stoneItem.SetActive(false);
    }

    public bool IsSelect
    {
        get
        {
            // Reads as false when no select border child was found; the setter does nothing in
            // that case.
            return null != _selectGo && _selectGo.activeSelf;
        }
        set
        {
            if (null != _selectGo)
            {
                _selectGo.SetActive(value);
            }
        }
    }

    public void UpdateSelect()
    {
        // The selected part is shared static state, so the panel sets it first and then asks each
        // row to compare its own index against it.
        IsSelect = EquipUtil.Select_Stone_Inlay_Part == _partIndex;
    }

    private EquipControl _equipControl;

    private EquipModel _equipModel;

    private int _index;

    private int _hasStoneNum;

    public override void SetData(object data)
    {
        base.SetData(data);

        // The data must be a boxed int holding the 0-based part index; any other type makes this
        // cast throw.
        _partIndex = (int)data;

        // Object names use 1-based numbers, e.g. part 0 becomes "item1".
        _root.name = string.Format("item{0}", (_partIndex + 1));

        _itemInfo = _bagModel.Equip.GetItem(_partIndex);

       bool isCanInlay = _equipModel.IsCanInlayEquipStone(_partIndex);

        bool isCanUp = _equipModel.IsCanUpgradeEquipStone(_partIndex);

       // The state icon shows if either an inlay or an upgrade is possible on this part.
       Util.SetActiveExt(this._stateIconGo, isCanInlay || isCanUp);

       Util.SetActiveExt(this._dressFlag, null != _itemInfo);
        Util.SetActiveExt(this._coreCell.go, null != _itemInfo);

        if (_itemInfo != null)
        {
            _coreCell.SetSlot(_itemInfo, _itemInfo.slot, SlotArea.EQUIP);
            _nameText.text = _itemInfo.template.ItemName;

            _oriImg.gameObject.SetActive(false);
        }
        else
        {
            _oriImg.gameObject.SetActive(true);
            // The placeholder sprite name takes the 1-based part number, e.g. part 2 asks for
            // GetEquipOriImgName(3).
            UGUITools.SetImageSprite(_oriImg, "ui/common", EquipUtil.GetEquipOriImgName(_partIndex + 1));
            string colorStr = Quality.GetQualityColorStr(5);
            // With no item equipped, the name is the part name, then an opening color tag in
            // quality 5's color, then the localized word 1000676.
            _nameText.text = ItemUtil.GetEquipPartName((EquipEnum)(_partIndex + 1)) + "<color=#" + colorStr + LanguageManager.GetWord(1000676);
        }

        _gridInfo = EquipUtil.GetEquipGridInfo(_partIndex);
        // Cleared first so stones from the part this row showed before do not linger; when grid
        // info is null the map stays empty and every hole is hidden.
        _stoneMap.Clear();
        if (_gridInfo != null)
        {
            Dictionary<int, StoneInfo> gridStones = _bagModel.Equip.GetGridStones(_partIndex);
            if (null != gridStones)
            {
                var ita = gridStones.GetEnumerator();
                while (ita.MoveNext())
                {
                    // Add cannot hit a duplicate key here, because the map was just cleared and
                    // the keys come from another dictionary.
                    _stoneMap.Add(ita.Current.Key, ita.Current.Value);
                }
            }
        }

        _hasStoneNum = EquipUtil.GetGridStoneNum(_partIndex);

        // Walks every hole up to the maximum for the stone type. Example: with stones in holes 0
        // and 2, cells 0 and 2 show icons and the rest are hidden. A stone whose item_id is 0
        // counts as empty.
        for (int t = 0; t < StoneUtil.GetMaxHoleNum(StoneUtil.Stone); t++)
        {
            StoneInfo si = null;
            int tt = t;
            _stoneMap.TryGetValue(tt, out si);

            // After the first SetData, a cell exists for every hole and is reused.
            EquipSmallStoneItem smallStoneItem = GetSmallStoneItem(t);
            if (si != null && si.item_id != 0)
            {
                smallStoneItem.SetVisible(true);

                ConfigItemstone cis = ConfigManager.GetConfig<ConfigItemstone>(si.item_id);
                smallStoneItem.SetData(cis);
            }
            else
            {
                smallStoneItem.SetVisible(false);
            }
        }

        UpdateSelect();
    }

    /// <summary>
    /// Returns the pooled image at index, or clones the prefab under the grid and appends its
    /// "icon" image. The new image always goes at the end of the list, so callers must ask for
    /// indices in order from 0.
    /// </summary>
    public UnityEngine.UI.Image GetStoneImage(int index)
    {
        UnityEngine.UI.Image img = null;
        if (index < _stoneIconList.Count)
        {
            img = _stoneIconList[index];
        }
        else
        {
            GameObject go = UGUITools.AddChild(_stoneGrid.gameObject, _stoneItem);
            img = UGUITools.GetComponent<UnityEngine.UI.Image>(go, "icon");
            _stoneIconList.Add(img);
        }
        return img;
    }

    /// <summary>
    /// Same lazy pattern as GetStoneImage but for stone cells; SetData asks for indices 0, 1, 2… in
    /// order, so each new cell lands at its own index.
    /// </summary>
    public EquipSmallStoneItem GetSmallStoneItem(int index)
    {
        EquipSmallStoneItem smallStoneItem = null;
        if (index < _stoneCellList.Count)
        {
            smallStoneItem = _stoneCellList[index];
        }
        else
        {
            GameObject go = UGUITools.AddChild(_stoneGrid.gameObject, _stoneItem);
            smallStoneItem = new EquipSmallStoneItem(go);

            _stoneCellList.Add(smallStoneItem); 
        }

        return smallStoneItem;
    }

    public int PartIndex
    {
        get
        {
            return _partIndex;
        }
    }

    /// <summary>
    /// Releases the core cell and every stone cell; clearing the list makes a later SetData build
    /// fresh cells.
    /// </summary>
    public override void Dispose()
    {
        base.Dispose();
        _coreCell.Dispose();
        for (int t = 0; t < _stoneCellList.Count; t++)
        {
            _stoneCellList[t].Dispose();
        }

        _stoneCellList.Clear();
    }
}
