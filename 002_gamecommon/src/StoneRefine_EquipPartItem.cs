/*
 * Renders one row of the gem-refining slot list. It shows the equipped item's icon and name with
 * its refine level, or a placeholder for an empty slot, plus a small icon for each inlaid gem and
 * a flag when the slot can be refined. The scroll view binds a zero-based slot index through
 * SetData, which resets every visible part on each bind. Selection is not stored per row:
 * UpdateSelect compares the slot with the shared EquipUtil.Select_Stone_Refine_Part and toggles
 * the border.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;

public class StoneRefine_EquipPartItem : UIScrollItem
{
    private GameObject _root;
    private GameObject _selectGo;
    private Text _nameText;
    private GameObject _dressFlag;
    private Text _state;
    private Image _oriImg;
    private GameObject _stateIconGo;

    private GridLayoutGroup _stoneGrid;
    private GameObject _stoneItem;
    private Dictionary<int, StoneInfo> _stoneMap = new Dictionary<int, StoneInfo>();
    private List<Image> _stoneIconList = new List<Image>();
    private List<EquipSmallStoneItem> _stoneCellList = new List<EquipSmallStoneItem>();

    private ItemCell _coreCell;
    private ItemInfo _itemInfo;
    private EquipGridData _gridInfo;
    //装备部位哦
    private int _partIndex;

    private BagModel _bagModel;
    private EquipControl _equipControl;
    private EquipModel _equipModel;
    private int _index;


    public StoneRefine_EquipPartItem(GameObject go)
        : base(go)
    {
        _root = go;
        _selectGo = UGUITools.Find(go, "selectBorder");

        _coreCell = new ItemCell();
        _coreCell.go = UGUITools.Find(go, "CommonItemCell");
        // Clicks on the item icon itself are switched off in this row.
        _coreCell.listener.enable = false;


        _nameText = UGUITools.GetComponent<Text>(go, "name");
        _oriImg = UGUITools.GetComponent<Image>(go, "oribg");

        _bagModel = ModelManager.Get<BagModel>();
        _equipControl = ControlManager.Get<EquipControl>();
        _equipModel = ModelManager.Get<EquipModel>();

        _dressFlag = UGUITools.Find(go, "dressonFlag");
        _dressFlag.SetActive(false);

        _state = UGUITools.GetComponent<Text>(go, "state");
        _state.color = ColorUtil.Colors[3];

        _stateIconGo = UGUITools.Find(go, "stateIcon");
        _stateIconGo.SetActive(false);

        _stoneGrid = UGUITools.GetComponent<GridLayoutGroup>(go, "holes/grid");
        _stoneItem = UGUITools.Find(go, "holes/stonePrefab");
        _stoneItem.SetActive(false);
    }

    public bool IsSelect
    {
        // Reports whether the select border is active; false when no select border was found.
        get { return null != _selectGo && _selectGo.activeSelf; }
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
        IsSelect = EquipUtil.Select_Stone_Refine_Part == _partIndex;
    }

    public override void SetData(object data)
    {
        base.SetData(data);

        // The slot index is zero-based; the equipment part enum and the placeholder art use index
        // + 1, so slot 0 maps to part 1.
        _partIndex = (int)data;
        _root.name = string.Format("item{0}", _partIndex + 1);

        _itemInfo = _bagModel.Equip.GetItem(_partIndex);
        bool isCanRefine = _equipModel.IsCanRefineStoneByEquipPart(_partIndex);
        Util.SetActiveExt(_stateIconGo, isCanRefine);

        uint refineLevel = 0;
        EquipGridData gridData = EquipUtil.GetEquipGridInfo(_partIndex);
        if (null != gridData)
        {
            refineLevel = gridData.stone_refine_lvl;
        }
        Util.SetActiveExt(_dressFlag, null != _itemInfo);


        Util.SetActiveExt(_coreCell.go, null != _itemInfo);
        if (null != _itemInfo)
        {
            _coreCell.SetSlot(_itemInfo, _itemInfo.slot, 3);
            // Example: an item named Helm at refine level 3 shows Helm+3; without grid data the
            // level stays 0.
            _nameText.text = string.Format("{0}+{1}", _itemInfo.template.ItemName, refineLevel);
            _oriImg.gameObject.SetActive(false);
        }
        else
        {
            _oriImg.gameObject.SetActive(true);
            UGUITools.SetImageSprite(_oriImg, "ui/common", EquipUtil.GetEquipOriImgName(_partIndex + 1), false, null);
            _nameText.text = ItemUtil.GetEquipPartName((EquipEnum)(_partIndex + 1)) + "<color=#" + Quality.GetQualityColorStr(5) + LanguageManager.GetWord(1000676);
        }

        _gridInfo = EquipUtil.GetEquipGridInfo(_partIndex);
        // Cleared on every bind so a recycled row never keeps the previous slot's stones.
        _stoneMap.Clear();
        if (null != _gridInfo)
        {
            Dictionary<int, StoneInfo> stones = _bagModel.Equip.GetGridStones(_partIndex);
            if (null != stones)
            {
                foreach (var item in stones)
                {
                    _stoneMap.Add(item.Key, item.Value);
                }
            }
        }


        _state.enabled = false;
        // Gem cells are reused by index across binds. A hole shows a gem only when its entry
        // exists with a non-zero item id; otherwise the cell is hidden but kept.
        for (int i = 0; i < StoneUtil.GetMaxHoleNum(1); i++)
        {
            StoneInfo stoneInfo = null;
            int index = i;
            _stoneMap.TryGetValue(index, out stoneInfo);

            EquipSmallStoneItem smallStoneItem = GetSmallStoneItem(i);
            if (null != stoneInfo && stoneInfo.item_id != 0)
            {
                smallStoneItem.SetVisible(true);
                ConfigItemstone stoneCfg = ConfigManager.GetConfig<ConfigItemstone>(stoneInfo.item_id);
                smallStoneItem.SetData(stoneCfg);
            }
            else
            {
                smallStoneItem.SetVisible(false);
            }
        }

        UpdateSelect();
    }

    /// <summary>
    /// Returns the icon image for a hole, growing a separate list of prefab copies under the same
    /// grid when the index is past its end.
    /// </summary>
    public Image GetStoneImage(int index)
    {
        Image image = null;
        if (index < _stoneIconList.Count)
        {
            image = _stoneIconList[index];
        }
        else
        {
            GameObject child = UGUITools.AddChild(_stoneGrid.gameObject, _stoneItem);
            image = UGUITools.GetComponent<Image>(child, "icon");
            _stoneIconList.Add(image);
        }

        return image;
    }

    /// <summary>
    /// Returns the cell for a hole, creating it from the hidden prefab under the grid on first use.
    /// Indices must be requested in rising order from 0, as SetData does, because a new cell is
    /// appended rather than placed at the index.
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
            GameObject child = UGUITools.AddChild(_stoneGrid.gameObject, _stoneItem);
            smallStoneItem = new EquipSmallStoneItem(child);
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
    /// Disposes the item cell and each gem cell created so far, then empties the cell list.
    /// </summary>
    public override void Dispose()
    {
        base.Dispose();
        _coreCell.Dispose();

        for (int i = 0; i < _stoneCellList.Count; ++i)
        {
            _stoneCellList[i].Dispose();
        }

        _stoneCellList.Clear();
    }
}
