/*
 * Scroll-list entry that shows one equipment piece in the advance list. It shows the icon cell,
 * the name with the strengthen level of the piece's slot, and a tip icon when that slot can be
 * advanced. SetData drives everything from an ItemEquipInfo, and a null or differently typed item
 * hides the icon cell and the worn flag. The GameObject is renamed to the template id so that
 * ShowEffect can build a scene path to this entry's icon.
 */
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;

public class Advance_EquipItem : UIScrollItem
{
    GameObject _root;
    GameObject _selectGo;

    Text _nameText;
    GameObject _dressFlag;
    GameObject _tipGo;
    ItemCell _coreCell;
    ItemEquipInfo _itemInfo;

    BagModel _bagModel;
    EquipModel _equipModel;

    public Advance_EquipItem(GameObject go) : base(go)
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
        Util.SetActiveExt(_tipGo, false);
    }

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

        Util.SetActiveExt(_dressFlag, !(_itemInfo == null));
        Util.SetActiveExt(_coreCell.go, !(_itemInfo == null));
        Util.SetActiveExt(_tipGo, false);

        // The name becomes the lookup key in ShowEffect's path; an empty entry keeps whatever name
        // it had before.
        if (null != _itemInfo)
            _root.name = _itemInfo.templateId.ToString();

        if (null != _itemInfo)
        {
            _coreCell.SetSlot(_itemInfo, _itemInfo.slot, 3, true);
            // Level stays 0 when the slot has no grid data, so the name then reads like "Sword+0".
            uint level = 0;
            game_common.net_msg.EquipGridData eqData = EquipUtil.GetEquipGridInfo(_itemInfo.slot);
            if (null != eqData)
            {
                level = eqData.strength_level;
            }
            _nameText.text = string.Format("{0}+{1}", _itemInfo.template.ItemName, level);
            Util.SetActiveExt(_tipGo, _equipModel.IsCanAdvanceByPart(_itemInfo.slot));
        }
    }

    public void ShowEffect()
    {
        string viewPath = string.Format("ViewForge/advancePanel/leftPanel/scroll/scrollGrid/{0}/CommonItemCell/icon", _root.name);
        // The effect object is switched off 1.2 seconds after it has loaded, and HideEffect is
        // then called on the equip window as well.
        EffectUtil.ShowEffect<WndEquip>(ViewManager.Get<WndEquip>(), "sfx/prefabs/ui_fangkuangliuguang_02", viewPath, Vector2.zero, delegate (GameObject t) {
            Timer.StartTimeOut(1.2f, delegate (int w) {
                Util.SetActiveExt(t, false);
                EffectUtil.HideEffect<WndEquip>(ViewManager.Get<WndEquip>());
            });
        });
    }

    /// <summary>
    /// Returns the item last passed to SetData, or null if that was not an ItemEquipInfo.
    /// </summary>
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
