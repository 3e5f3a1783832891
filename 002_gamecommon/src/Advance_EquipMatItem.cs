/*
 * One material slot in the equipment advance view, shown in one of three states: a template icon
 * with an owned/needed count (SetData), a lock (SetLockState) or an add button (SetAddState). What
 * a click on the icon does depends on whether a concrete item was passed in. If that item is the
 * piece worn in its part, an item tip opens; otherwise it is deselected as an extra material and
 * an event is sent. With no item, a template tip is shown. The add button opens WndEquipOperate
 * with the type and list last given to SetOperaDataType.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Advance_EquipMatItem
{
    /// <summary>
    /// Data type of the add button that picks the extra (helper) equipment: WndEquipOperate's Extra
    /// mode, which takes the allowed template ids as its list.
    /// </summary>
    public const int PackItemOperaDataType_Add = (int)ComposeMaterialParam.Extra;

    GameObject _root;
    /// <summary>
    /// icon格子
    /// </summary>
    TemplateItemCell _templateCell;
    /// <summary>
    /// 锁定图标
    /// </summary>
    GameObject _lockGo;
    /// <summary>
    /// 增加图标
    /// </summary>
    GameObject _addGo;


    ItemInfo _info;
    /// <summary>
    /// 增加按钮操作读取数据的地址
    /// </summary>
    int _dataType;
    /// <summary>
    /// 操作的对象
    /// </summary>
    List<int> _dataList = new List<int>();

    public Advance_EquipMatItem(GameObject go)
    {
        _root = go;
        var tpath = UGUITools.Find(_root, "iconCell");
        _templateCell = new TemplateItemCell();
        _templateCell.go = tpath;
        _templateCell.listener._onClick = (t) =>
        {
            if (null != _info)
            {
                var cfg = _info.template as ConfigItemequip;
                // The worn piece for this part is looked up at index PartType - 1 of the equip bag
                // and compared with the slot's item.
                var wearInfo = ModelManager.Get<BagModel>().Equip.GetItem(cfg.PartType - 1);
                if (wearInfo == _info)
                {
                    var equipTip = ViewManager.Get<WndItemTip>();
                    equipTip.Show(_info, null, TipCloseOptions.Out, ItemMenuType.GainWay);
                    return;
                }
                EquipComposeUtil.UnSelectExtraEquipMat(_info.slot);
                EventManager.Send(EventEnum.OnEquipComposeSelectExtraEquipMat, null);
                return;
            }
            var tempalteTip = ViewManager.Get<WndTemplateItemTip>();
            if (null != _templateCell.template)
            {
                tempalteTip.fakeQuality = -1;
                tempalteTip.Show(_templateCell.template, ItemMenuType.GainWay, TipCloseOptions.Out);
            }
        };
        _lockGo = UGUITools.Find(_root, "lock");
        _addGo = UGUITools.Find(_root, "add");
        UIUtil.SetClickFunc(_addGo, (x) =>
        {
            // The fields are read at click time, so a later SetOperaDataType call changes what
            // this opens.
            UIManager.Instance.ShowWnd<WndEquipOperate>(_dataType, _dataList);
        });
    }

    public void SetOperaDataType(int oType, List<int> equipList = null)
    {
        // The caller's list reference is kept as is, and it may be null when the argument is
        // omitted.
        _dataList = equipList;
        _dataType = oType;
    }

    public void SetData(int itemId, int needNum, ItemInfo itemInfo = null, bool isBind = false)
    {
        _info = itemInfo;
        Util.SetActiveExt(_lockGo, itemId == 0);
        _templateCell.templateId = itemId;
        _templateCell.SetText("");
        _templateCell.SetBindVisible(isBind);

        Util.SetActiveExt(_lockGo, false);
        Util.SetActiveExt(_addGo, false);

        // Equipment shows no count. For other items, a passed-in item counts as exactly one owned,
        // and otherwise the bag total is used. Example: own 2 and need 3 gives a red "2/3".
        if (itemId > 0 && !ItemUtil.CheckIsEquip(itemId, ItemEnum.All))//只有材料隶属士兵装备栏,不隶属装备栏
        {
            int own = null != itemInfo ? 1 : BagModel.NumOwn(itemId);
            _templateCell.SetText(string.Format("{0}/{1}", own, needNum));
            _templateCell.SetTextColor(own >= needNum ? Color.green : Color.red);
        }
    }

    public void SetLockState()
    {
        Util.SetActiveExt(_lockGo, true);
        Util.SetActiveExt(_addGo, false);
        _templateCell.templateId = 0;
        _templateCell.SetText("");
        _templateCell.SetBindVisible(false);
    }

    public void SetAddState()
    {
        Util.SetActiveExt(_lockGo, false);
        Util.SetActiveExt(_addGo, true);
        _templateCell.templateId = 0;
        _templateCell.SetText("");
        _templateCell.SetBindVisible(false);
    }

    public void Dispose()
    {
        _templateCell.Dispose();
    }
}
