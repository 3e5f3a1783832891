/*
 * Renders one equipment-part row in the tattoo list, bound to a part index 0..7 supplied as row
 * data. Binding finds the worn item for that part and shows its icon and name, or a placeholder
 * image and part name when nothing is worn. It also flags a pending inlay or upgrade and draws a
 * small icon per filled hole. Hole widgets are cloned on demand from a hidden prefab and reused
 * across binds. The highlight comes from comparing the row's part with the shared
 * EquipUtil.Select_Stone_Tattoo_Part.
 */
using System.Collections.Generic;
using game_common.net_msg;
using UnityEngine;
using UnityEngine.UI;

public class StoneTattoo_EquipPartItem : UIScrollItem
{
    GameObject _root;
    GameObject _selectGo;
    Text _nameText;
    GameObject _dressFlag;
    Text _state;
    Image _oriImg;
    GameObject _stateIconGo;
    GridLayoutGroup _stoneGrid;
    GameObject _stoneItem;

    ItemCell _coreCell;
    /// <summary>
    /// Copy of the part's hole-to-stone dictionary, rebuilt on each bind.
    /// </summary>
    Dictionary<int, StoneInfo> _stoneMap = new Dictionary<int, StoneInfo>();
    List<Image> _stoneIconList = new List<Image>();
    List<EquipSmallStoneItem> _stoneCellList = new List<EquipSmallStoneItem>();

    ItemInfo _itemInfo;
    EquipGridData _gridInfo;
    int _partIndex;
    private BagModel _bagModel;
    private EquipControl _equipControl;
    private EquipModel _equipModel;
    private int _index;

    public StoneTattoo_EquipPartItem(GameObject go) : base(go)
    {
        _root = go;

        _selectGo = UGUITools.Find(go, "selectBorder");

        _coreCell = new ItemCell();
        _coreCell.go = UGUITools.Find(go, "CommonItemCell");
        // The icon's own listener is off; selection goes through the scroll view's row callback.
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
        get
        {
            // Reports whether the select border is active; false when no select border was found.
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
        IsSelect = EquipUtil.Select_Stone_Tattoo_Part == _partIndex;
    }

    public override void SetData(object data)
    {
        base.SetData(data);
        // The data is the part index. The root is renamed from it, so part 2 becomes item3.
        _partIndex = (int)data;
        _root.name = string.Format("item{0}", _partIndex + 1);
        _itemInfo = _bagModel.Equip.GetItem(_partIndex);

        // The state icon shows when the part can take a new stone or upgrade one.
        bool isCanInlay = _equipModel.IsCanInlayEquipTattooStone(_partIndex);
        bool isCanUpgrade = _equipModel.IsCanUpgradeEquipTattooStone(_partIndex);
        Util.SetActiveExt(_stateIconGo, isCanInlay || isCanUpgrade);

        Util.SetActiveExt(_dressFlag, _itemInfo != null);
        Util.SetActiveExt(_coreCell.go, _itemInfo != null);
        if (_itemInfo != null)
        {
            _coreCell.SetSlot(_itemInfo, _itemInfo.slot, ItemCell.ITemCellShowType.TYPE_EQUIPMENT,true);        
            _nameText.text = _itemInfo.template.ItemName;

            _oriImg.gameObject.SetActive(false);
        }
        else
        {
            _oriImg.gameObject.SetActive(true);
            // Uses the 1-based part number for the placeholder image and the part name, so part 0
            // maps to EquipEnum value 1. The name gets a coloured suffix from the language table.
            UGUITools.SetImageSprite(_oriImg, "ui/common", EquipUtil.GetEquipOriImgName(_partIndex + 1));
            _nameText.text = ItemUtil.GetEquipPartName((EquipEnum)(_partIndex + 1)) + "<color=#" + Quality.GetQualityColorStr(5) + LanguageManager.GetWord(1000676);
        }

        // Cleared on every bind so a recycled row never keeps the previous slot's stones.
        _gridInfo = EquipUtil.GetEquipGridInfo(_partIndex);
        _stoneMap.Clear();
        if (null != _gridInfo)
        {
            var dic = _bagModel.Equip.GetGridTattooStones(_partIndex);
            if (null != dic)
            {
                var enumerator = dic.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    _stoneMap.Add(enumerator.Current.Key, enumerator.Current.Value);
                }
            }
        }

        // Creates one widget per possible hole even when the hole is empty, so list positions stay
        // equal to hole indices. Holes without a stone, or with item_id 0, are hidden.
        for (int i = 0; i < StoneUtil.GetMaxHoleNum(StoneUtil.Tattoo); i++)
        {
            StoneInfo si = null;
            int holeIndex = (i);
            _stoneMap.TryGetValue(holeIndex, out si);

            EquipSmallStoneItem smallItem = GetSmallStoneItem(i);
            if (si != null && si.item_id != 0)
            {
                smallItem.SetVisible(true);
                var staticData = ConfigManager.GetConfig<ConfigItemstone>(si.item_id);
                smallItem.SetData(staticData);
            }
            else
            {
                smallItem.SetVisible(false);
            }
        }

        // The highlight is refreshed last so a recycled row matches the current selection.
        UpdateSelect();
    }

    public Image GetStoneImage(int index)
    {
        Image stoneImage = null;
        // A call past the end appends exactly one clone. Requesting indices in increasing order
        // from 0 therefore keeps list position equal to hole index.
        if (index < _stoneIconList.Count)
        {
            stoneImage = _stoneIconList[index];
        }
        else
        {
            GameObject go = UGUITools.AddChild(_stoneGrid.gameObject, _stoneItem);
            stoneImage = UGUITools.GetComponent<Image>(go, "icon");
            _stoneIconList.Add(stoneImage);
        }
        return stoneImage;
    }

    public EquipSmallStoneItem GetSmallStoneItem(int index)
    {
        EquipSmallStoneItem result = null;
        // Uses the same on-demand growth as GetStoneImage, but wraps each clone in an
        // EquipSmallStoneItem.
        if (index < _stoneCellList.Count)
        {
            result = _stoneCellList[index];
        }
        else
        {
            GameObject go = UGUITools.AddChild(_stoneGrid.gameObject, _stoneItem);
            result = new EquipSmallStoneItem(go);
            _stoneCellList.Add(result);
        }
        return result;
    }

    public int PartIndex
    {
        get
        {
            return _partIndex;
        }
    }

    public override void Dispose()
    {
        base.Dispose();
        // Releases the core cell and every hole widget, then empties the widget list.
        _coreCell.Dispose();
        for (int i = 0; i < _stoneCellList.Count; i++)
        {
            _stoneCellList[i].Dispose();
        }
        _stoneCellList.Clear();
    }

}
