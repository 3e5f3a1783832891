/*
 * Draws one row of an equipment list for star upgrading: the item icon, its name with the slot's
 * strength level appended, a worn marker and an upgrade-available icon. SetData takes an
 * ItemEquipInfo; any other value hides the icon and marker, and GetDynamicData returns the stored
 * item to the list.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class UpStar_EquipItem : UIScrollItem
{
    private GameObject _root;
    private GameObject _selectGo;
    private Text _nameText;
    private GameObject _dressFlag;
    private GameObject _tipGo;

    private ItemCell _coreCell;

    private ItemEquipInfo _itemInfo;
    private BagModel _bagModel;
    private EquipModel _equipModel;

    /// <summary>
    /// The icon's own click listener is disabled so that clicks are handled by the list row.
    /// </summary>
    public UpStar_EquipItem(GameObject go) : base(go)
    {
        _bagModel = ModelManager.Get<BagModel>();
        _equipModel = ModelManager.Get<EquipModel>();

        _root = go;
        _selectGo = UGUITools.Find(go, "selectBorder");

        _coreCell = new ItemCell();
        _coreCell.go = UGUITools.Find(go, "CommonItemCell");
        _coreCell.listener.enable = false;

        _nameText = UGUITools.GetComponent<Text>(go, "name");
        _dressFlag = UGUITools.Find(go, "dressonFlag");
        Util.SetActiveExt(_dressFlag, false);

        _tipGo = UGUITools.Find(go, "stateIcon");
        Util.SetActiveExt( _tipGo, false );
   }

    /// <summary>
    /// Selection is held by whether the border object is active; with no border it reads false and
    /// writes are ignored.
    /// </summary>
    public bool IsSelect
    {
        get
        {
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

    public override void SetData(object data)
    {
        base.SetData(data);
        _itemInfo = data as ItemEquipInfo;

        Util.SetActiveExt(_dressFlag, _itemInfo != null);
        Util.SetActiveExt(_coreCell.go, _itemInfo != null);
        Util.SetActiveExt( _tipGo, false );

        if (_itemInfo != null)
        {
            _coreCell.SetSlot(_itemInfo, _itemInfo.slot, ModelConst.Room_Type_EquipBag);

            // A slot with no grid data is shown as +0, for example "Sword+0".
            uint strengthLevel = 0;
            var equipGridData = EquipUtil.GetEquipGridInfo(_itemInfo.slot);
            if ( equipGridData != null )
            {
                strengthLevel = equipGridData.strength_level;
            }

            _nameText.text =  _itemInfo.template.ItemName + "+" + strengthLevel; 

            // The tip icon is shown only when the equip model says this part can be upgraded.
            Util.SetActiveExt( _tipGo, _equipModel.IsCanUpStarByPart( _itemInfo.slot ) );
        }
    }

    public ItemEquipInfo GetDynamicData()
    {
        return _itemInfo;
    }

    public override void Dispose()
    {
        base.Dispose();
        _coreCell.Dispose();
    }
}
