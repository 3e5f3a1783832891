/*
 * Shows one pet equipment part as an enchanting list row, with the same layout as the
 * strengthening cell. SetData fills the icon, quality border and name for an ItemInfo and appends
 * the part's strengthening level from PetEquipModel. Selection follows
 * PetUtil.Select_Pet_Equip_Enchanting_Part. The red dot reflects CanPetEquipEnchanting for this
 * part and is refreshed on SetData and on each bagUpdate. A click only shows the highlight locally
 * and sends no event. The bagUpdate subscription made in the constructor is released when Dispose
 * calls OnDispose.
 */
using UnityEngine;
using UnityEngine.UI;

public class PetNewEquipEnchantingCellItem : UIScrollItem
{
        public bool IsSelect
        {
            get
            {
                // Reads as not selected whenever the selectImg child was not found.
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


        public bool isSelect
        {
            set
            {
                _selectGo.SetActive(value);
            }
        }
        public int EquipPartIndex
        {
            get
            {
                return _partIndex;
            }
        }



      public PetNewEquipEnchantingCellItem(GameObject go):base(go)
      {
          _gameObject = go;
          _bagModel = ModelManager.Get<BagModel>();
          _petEquipModel = ModelManager.Get<PetEquipModel>();
          _bagRoom = _bagModel.GetRoom(ModelConst.Room_Type_Bag);
          _logicMain = ModelManager.Get<PetNewLogicMain>();
          _nameText = UGUITools.GetComponent<UnityEngine.UI.Text>(go, "name");
          _iconHelper = new BRIBETEC.UI.IconHelper(Search(gameObject, new string[] { "CommonItemCell" }), true);
          m_txtStrengLvl = UGUITools.GetComponent<UnityEngine.UI.Text>(go, "strengLv");
          _selectGo = UGUITools.Find(go, "selectImg");
          _redPointGo = UGUITools.Find(go, "tip");
          UIEventListener.Get(_gameObject)._onClick = SelfButtonClicked;
          EventManager.Regist(EventEnum.bagUpdate, OnBagUpdate);
      }


      public void OnDispose()
      {
          EventManager.UnRegist(EventEnum.bagUpdate, OnBagUpdate);
          UIEventListener.Get(_gameObject)._onClick = null;
      }
      const int _starWidth = 30;
      public override void SetData(object data)
      {
          base.SetData(data);
          _itemInfo = data as ItemInfo;
          // PartType is one-based, so PartType 3 becomes part index 2, and the object is renamed
          // "item3" on the next line.
          _partIndex = (_itemInfo.template as ConfigItempetequip).PartType - 1;
          gameObject.name = string.Format("item{0}", _partIndex + 1);
          Util.SetActiveExt(_iconHelper.GameObject, _itemInfo != null);
          if (_itemInfo != null)
          {
              _iconHelper.SetIcon(_itemInfo.template.Folder, _itemInfo.template.Icon, false, null);
              _iconHelper.SetIconBorder("ui/common", GetBorderName(_itemInfo.quality));
              _nameText.text = _itemInfo.template.ItemName;
          }
          else
          {
              _nameText.text = ItemUtil.GetEquipPartName((EquipEnum)(_partIndex + 1));
          }
          // Grid data is looked up by part index, so it follows the slot rather than the
          // particular item placed in it.
          _gridInfo = _petEquipModel.GetPetEquipGridInfo(_partIndex);
          if (_gridInfo != null)
          {
              m_txtStrengLvl.text = _gridInfo.strength_lv == 0 ? "" : string.Format("+{0}", _gridInfo.strength_lv);
              // The name is rebuilt from the template name plus the suffix; level 4 gives the item
              // name followed by "+4", and level 0 leaves the plain name.
              _nameText.text = string.Format("{0}{1}", _itemInfo.template.ItemName, m_txtStrengLvl.text);
          }
          UpdateSelect();
          RefreshRedPointState();
      }


     public ItemInfo GetDynamicData()
     {
         return _itemInfo;
     }


     public game_common.net_msg.PetEquipGridData GetEquipData()
     {
         return _gridInfo;
     }
     public void UpdateSelect()
     {
         // This compares against the enchanting selection, which is a separate value from the
         // strengthening one, so each list keeps its own selected part.
         IsSelect = PetUtil.Select_Pet_Equip_Enchanting_Part == _partIndex;
     }

     /// <summary>
     /// Maps quality to a border sprite, clamping to the table ends: a negative quality gives
     /// "white", and 8 or more gives the last entry.
     /// </summary>
     public string GetBorderName(int quality)
     {
         string[] borderNames = new string[] { "white", "p-lv", "p-lan", "p-zi", "p-jin", "p-cheng", "p-fen", "p-cai" };
         if (quality < 0)
         {
             quality = 0;
         }
         else if (quality >= borderNames.Length)
         {
             quality = borderNames.Length - 1;
         }
         return borderNames[quality];
     }
     void OnBagUpdate(object obj)
     {
         RefreshRedPointState();
     }

    public int equipId;

    void RefreshRedPointState()
    {
        // The dot shows whether this part can currently be enchanted, recomputed from the model on
        // each call.
        _redPointGo.SetActive(_petEquipModel.CanPetEquipEnchanting(_partIndex));
    } 
    int _partIndex;

    

   BRIBETEC.UI.IconHelper _iconHelper;
   BagModel _bagModel;
  EquipControl _equipControl;
  PetEquipModel _petEquipModel;

  ItemInfo _itemInfo;


  Text m_txtStrengLvl;

    ItemRoom _bagRoom;

    PetNewLogicMain _logicMain;

    GameObject _gameObject;
    game_common.net_msg.PetEquipGridData _gridInfo;


    UnityEngine.UI.Text _nameText;

    UnityEngine.GameObject _selectGo;
    UnityEngine.GameObject _redPointGo;
    void SelfButtonClicked(GameObject go)
    {
        _selectGo.SetActive(true);
    }

    /// <summary>
    /// Listener and click cleanup run before the icon helper is released.
    /// </summary>
    public override void Dispose()
    {
        base.Dispose();
        OnDispose();
        _iconHelper.Dispose();
    }
    public GameObject GameObject()
    {
        return _gameObject;
    }
}
