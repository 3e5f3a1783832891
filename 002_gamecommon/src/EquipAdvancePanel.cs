/*
 * Drives the jewelry advance tab. The left side is a scroll list of items in the equip bag that
 * pass the advance checks. The right side shows the selected item's materials, the resulting item,
 * and the attributes before and after. Selecting a row stores the item and its template, clears
 * the shared material selection in EquipComposeUtil, then refreshes materials, target and
 * attributes in that order, because the last two read the compose config set during the material
 * refresh. Listeners are added in OnShow and removed in OnHide, and server responses arrive as
 * events that rebuild the list and play a result effect followed by a tip message.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using game_common.net_msg;
using BRIBETEC.Base.Utils;
using UnityEngine.EventSystems;
using System.Linq;

public class EquipAdvancePanel : EquipSubView
{
    private GameObject _leftPanel; //左边 
    private GameObject _equipScrollRoot;//装备目录
    private GameObject _equipTemplateGo;
    private UIScrollView _equipScrollView;
    /// <summary>
    /// The row currently selected. It is kept across UpdateView so that a list rebuild reselects it
    /// instead of jumping to the first row.
    /// </summary>
    private Advance_EquipItem _curSelectEquipItem;
    private ItemEquipInfo _curItemInfo;
    private ConfigItemequip _curEquipBaseData;
    /// <summary>
    /// Compose config for advancing the current item, set by UpdateMat. Null hides the result
    /// attributes, greys the button and makes a click show a tip instead of sending a request.
    /// </summary>
    private ConfigEquipcompose _equipComposeBaseData;
    private GameObject _noEquipPanel;
    private GameObject _rightPanel;
    private List<Advance_AttributeItem> _attributeGroups = new List<Advance_AttributeItem>();

    //进阶
    private GameObject _jinJieTargetPanel;
    private TemplateItemCell _jinJieTartetCell;
    private GameObject _jinJieTargetLockGo;
    private GameObject _jinJieHightLevelTipGo;
    private Button _jinJieBtn;
    private GameObject _attributePanel;
    /// <summary>
    /// Buffer that is cleared and refilled by ListRoomEquips on every UpdateView.
    /// </summary>
    private List<ItemEquipInfo> _dynamicEquipList;
    private List<Advance_EquipMatItem> _jinJieMatItemList;
    private EquipControl _equipControl;
    private EquipModel _equipModel;
    private BagModel _bagModel;

    public EquipAdvancePanel(GameObject go) : base(go)
    {

    }

    protected override void InitView()
    {
        _equipControl = ControlManager.Get<EquipControl>();
        _bagModel = ModelManager.Get<BagModel>();
        _equipModel = ModelManager.Get<EquipModel>();

        _noEquipPanel = UGUITools.Find(_gameObject, "noEquip");
        Util.SetActiveExt(_noEquipPanel, false);
        _leftPanel = UGUITools.Find(_gameObject, "leftPanel");
        _equipScrollRoot = UGUITools.Find(_leftPanel, "scroll");
        _equipTemplateGo = UGUITools.Find(_leftPanel, "scroll/item");
        _equipTemplateGo.SetActive(false);
        // The template row stays hidden and serves only as the source the scroll view builds its
        // Advance_EquipItem rows from.
        _equipScrollView = new UIScrollView(_equipScrollRoot, _equipTemplateGo, "Advance_EquipItem", 280, 500);
        _equipScrollView.SetSpacing(0, 8);
        _equipScrollView.SetDir(UIScrollViewScrollType.Vertical);
        _equipScrollView.SetItemClickCallBack(OnSelectEquipItem);

        _rightPanel = UGUITools.Find(_gameObject, "rightPanel");
        _attributePanel = UGUITools.Find(_rightPanel, "attributePanel");
        // Two attribute groups are built: index 0 shows the current item and index 1 shows the
        // advance result. UpdateMat and UpdateAttribute both rely on this order.
        for (int i = 0; i < 2; i++)
        {
            GameObject go = UGUITools.Find(_attributePanel, string.Format("item{0}", i + 1));
            _attributeGroups.Add(new Advance_AttributeItem(go));
        }

        _jinJieHightLevelTipGo = UGUITools.Find(_attributePanel, "Tip");

        _jinJieMatItemList = new List<Advance_EquipMatItem>();
        // Three material slots: slot 0 is the item itself, and slots 1 and 2 hold up to two extra
        // costs from the compose config.
        for (int i = 0; i < 3; i++)
        {
            GameObject go = UGUITools.Find(_rightPanel, string.Format("matPanel/item{0}", i + 1));
            _jinJieMatItemList.Add(new Advance_EquipMatItem(go));
        }

        _jinJieTargetPanel = UGUITools.Find(_rightPanel, "targetPanel");
        GameObject jinJieTargetCellGo = UGUITools.Find(_jinJieTargetPanel, "iconCell");
        _jinJieTartetCell = new TemplateItemCell();
        _jinJieTartetCell.go = jinJieTargetCellGo;
        _jinJieTargetLockGo = UGUITools.Find(jinJieTargetCellGo, "lock");
        _jinJieBtn = UGUITools.GetComponent<Button>(_rightPanel, "btnOK");
        // The checks run in order and stop at the first failure. First a compose config must
        // exist, then the role level must reach the value of const config 727, then every extra
        // cost must be in stock. Finally, a confirm dialog is shown when any material is bound.
        _jinJieBtn.onClick.AddListener(() =>
        {
            if (_equipComposeBaseData != null)
            {
                ConfigConstconfig conditionCfg = ConfigManager.GetConfig<ConfigConstconfig>(727);
                int needRoleLv = (int)conditionCfg.ConstValue;
                int roleLv = RoleControl.SelfData._level;
                if (roleLv < needRoleLv)
                {
                    QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1000209), needRoleLv));
                    return;
                }

                // CheckMatEngouch returns the item IDs that are short. A non-empty result lists
                // their names in the tip and stops the request.
                List<int> unenoughItems = _equipModel.CheckMatEngouch(_equipComposeBaseData.ExtraCost);
                if (unenoughItems.Count > 0)
                {
                    QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1000562), _equipModel.JoinItemNames(unenoughItems)));
                    return;
                }
                bool isHasBindMat = false;
                List<List<int>> extraCost = _equipComposeBaseData.ExtraCost;
                if (extraCost != null)
                {
                    // Each extraCost entry is read as [itemId, count]. Only the item ID is tested
                    // for binding here, with 1 as the second argument.
                    for (int i = 0; i < extraCost.Count; i++)
                    {
                        //如果使用的额外材料里面有绑定材料
                        if (BagModel.HasBindMatByItemId(extraCost[i][0], 1))
                        {
                            isHasBindMat = true;
                            break;
                        }
                    }
                }
                if (!isHasBindMat)
                {
                    // The equipment being advanced is itself tested for binding only when no extra
                    // material was found bound.
                    isHasBindMat = BagModel.IsBindMatByItemInfo(_curItemInfo);
                }
                if (!isHasBindMat)
                {
                    // The shared selection is reset and then given the current item's slot, so the
                    // request is built from a fresh selection rather than whatever an earlier
                    // screen left behind.
                    EquipComposeUtil.ClearSelectEquipMat();
                    EquipComposeUtil.ClearSelectExtraEquipMat();
                    EquipComposeUtil.SelectEquipMat(_curItemInfo.slot);
                    _equipControl.RequestEquipJewelryAdvance(_equipComposeBaseData.ID, _curItemInfo.slot, EquipComposeUtil.GetCurSelectEquipMatList(), EquipComposeUtil.GetCurSelectExtraEquipMatList());
                }
                else
                {
                    string title = LanguageManager.GetWord(423);
                    // With bound materials, the same reset-and-request steps run only from the
                    // callback passed to the alert.
                    ViewManager.Get<WndAlert>().Show(title, LanguageManager.GetWord(1000040), LanguageManager.GetWord(1000041), null, (obj) =>
                    {
                        EquipComposeUtil.ClearSelectEquipMat();
                        EquipComposeUtil.ClearSelectExtraEquipMat();
                        EquipComposeUtil.SelectEquipMat(_curItemInfo.slot);
                        _equipControl.RequestEquipJewelryAdvance(_equipComposeBaseData.ID, _curItemInfo.slot, EquipComposeUtil.GetCurSelectEquipMatList(), EquipComposeUtil.GetCurSelectExtraEquipMatList());
                    });
                }
            }
            else
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1000653));
            }
        });
        _dynamicEquipList = new List<ItemEquipInfo>();
    }

    /// <summary>
    /// Anything that is not an Advance_EquipItem is ignored. This covers the null passed by
    /// UpdateView when the list is empty.
    /// </summary>
    private void OnSelectEquipItem(object obj)
    {
        Advance_EquipItem item = obj as Advance_EquipItem;
        if (item == null)
            return;
        if (_curSelectEquipItem != null)
        {
            _curSelectEquipItem.IsSelect = false;
        }
        _curSelectEquipItem = item;
        _curSelectEquipItem.IsSelect = true;
        _curItemInfo = _curSelectEquipItem.GetDynamicData();
        _curEquipBaseData = _curItemInfo.template as ConfigItemequip;
        EquipComposeUtil.ClearSelectEquipMat();
        EquipComposeUtil.ClearSelectExtraEquipMat();
        // UpdateMat must run before UpdateTarget and UpdateAttribute because it sets
        // _equipComposeBaseData, which both of them read.
        UpdateMat();
        UpdateTarget();
        UpdateAttribute();
    }

    /// <summary>
    /// Handles EquipInfoChange. It clears the shared selection, then rebuilds the list, which
    /// reselects the current row and refreshes the whole right side, then refreshes the materials
    /// once more.
    /// </summary>
    private void AdvanceSuccess(object obj)
    {
        //成功后取消全部选中的
        EquipComposeUtil.ClearSelectEquipMat();
        EquipComposeUtil.ClearSelectExtraEquipMat();
        UpdateView();
        UpdateMat();
    }

    /// <summary>
    /// Handles EquipAdvanceUpdate. The response's compose_id is mapped back to its compose config.
    /// The effect and message play only when that config is of the jewelry advance type and the
    /// config is found.
    /// </summary>
    private void OnHandleSuccessEffect(object obj)
    {
        MsgResponseEquipJewelryAdvance data = obj as MsgResponseEquipJewelryAdvance;
        if (data == null)
            return;

        if(_curSelectEquipItem!=null)
        {
            _curSelectEquipItem.ShowEffect();
        }

        int composeIDData = data.compose_id;
        ConfigEquipcompose composeData = EquipComposeUtil.GetComposeBaseDataBy(composeIDData);
        if(null != composeData)
        {
            if (composeData.Type == EquipComposeUtil.ComposeType_JewelryAdvance)
            {
                // Node path of the target icon inside the equip window; the flowing-border effect
                // is attached there.
                string uiNodeName = string.Format("ViewForge/advancePanel/rightPanel/targetPanel/iconCell/icon");
                EffectUtil.ShowEffect(ViewManager.Get<WndEquip>(),
                 "sfx/prefabs/ui_fangkuangliuguang_01"
                , uiNodeName, Vector2.zero,
                    (effctobj) =>
                    {
                        // The message and the hiding of the effect wait 1.2 seconds after the
                        // effect callback runs.
                        Timer.StartTimeOut(1.2f, delegate (int count)
                        {
                            string itemName = "";
                            // A result of 1 counts as success and picks SuccessId; any other value
                            // picks FailedId. An ID of 0 means no item, and the name stays empty.
                            int itemId = data.result == 1 ? composeData.SuccessId : composeData.FailedId;
                            if (itemId != 0)
                            {
                                ConfigItemequip itemCfg = ConfigManager.GetConfig<ConfigItemequip>(itemId);
                                itemName = itemCfg.ItemName;
                            }
                            string composeTypeName = "";
                            if (composeData.Type == EquipComposeUtil.ComposeType_JewelryAdvance)//首饰
                            {
                                composeTypeName = LanguageManager.GetWord(1000654);
                            }
                            else//装备
                            {
                                composeTypeName = LanguageManager.GetWord(1000655);
                            }
                            // Three outcomes: success names the result item, failure with a failed
                            // item names that item, and failure without one uses a message with
                            // only the type name.
                            if (data.result == 1)
                            {
                                QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1000656), composeTypeName, itemName));
                            }
                            else if (itemId != 0)
                            {
                                QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1000657), composeTypeName, itemName));
                            }
                            else
                            {
                                QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1000658), composeTypeName));
                            }
                            Util.SetActiveExt(effctobj, false);
                        });
                    });
            }
        }
    }

    /// <summary>
    /// Bag changes and both material-selection events all refresh the materials. Each registration
    /// here has a matching UnRegist in RemoveListener, so the two lists must be changed together.
    /// </summary>
    private void AddListener()
    {
        EventManager.Regist(EventEnum.bagUpdate, UpdateMat);
        EventManager.Regist(EventEnum.OnEquipComposeSelectExtraEquipMat, UpdateMat);
        EventManager.Regist(EventEnum.OnEquipComposeSelectEquipMat, UpdateMat);
        EventManager.Regist(EventEnum.EquipInfoChange, AdvanceSuccess);
        EventManager.Regist(EventEnum.EquipAdvanceUpdate, OnHandleSuccessEffect);
    }

    private void RemoveListener()
    {
        EventManager.UnRegist(EventEnum.bagUpdate, UpdateMat);
        EventManager.UnRegist(EventEnum.OnEquipComposeSelectExtraEquipMat, UpdateMat);
        EventManager.UnRegist(EventEnum.OnEquipComposeSelectEquipMat, UpdateMat);
        EventManager.UnRegist(EventEnum.EquipInfoChange, AdvanceSuccess);
        EventManager.UnRegist(EventEnum.EquipAdvanceUpdate, OnHandleSuccessEffect);
    }

    /// <summary>
    /// Walks every slot of the equip bag and appends items whose template Type is 2 and that pass
    /// both advance checks. A return inside the lambda only skips the current slot.
    /// </summary>
    private void ListRoomEquips(List<ItemEquipInfo> list)
    {
        ItemRoom room = ModelManager.Get<BagModel>().GetRoom(ModelConst.Room_Type_EquipBag);
        if (null == room)
            return;
        room.Foreach((slot, info) =>
        {
            if (null != info)
            {
                ItemEquipInfo equip = info as ItemEquipInfo;
                if (null != equip && equip.template.Type == 2)
                {
                    //服装不显示
                    if (!EquipUtil.IsCanAdvance(equip.templateId))
                        return;
                    if (!EquipComposeUtil.IsCanShowInShengJie(equip)) {
                        return;
                    }
                    list.Add(equip);
                }
            }
        });
    }

    /// <summary>
    /// The optional parameter lets this serve both as an event handler and as a direct call. It
    /// does nothing until an item has been selected.
    /// </summary>
    private void UpdateMat(object obj = null)
    {
        if (_curItemInfo != null)
        {
            // The compose config is found from the current template's part type, rank, extend
            // attribute count and quality.
            _equipComposeBaseData = EquipComposeUtil.GetComposeBaseDataBy(EquipComposeUtil.ComposeType_JewelryAdvance, _curEquipBaseData.PartType, _curEquipBaseData.Rank, _curEquipBaseData.ExtendAttrNum, _curEquipBaseData.Quality);
            // Slot 0 always shows the selected item itself, with a count of 1 and the item's own
            // bind flag.
            _jinJieMatItemList[0].SetData(_curItemInfo.templateId, 1, _curItemInfo, _curItemInfo.isBind);
            // The extra slots are locked before filling, so a config with fewer than two extra
            // costs leaves the unused slots locked. For example, a single cost [5001, 2] fills
            // slot 1 with 2 of item 5001 and leaves slot 2 locked.
            _jinJieMatItemList[1].SetLockState();
            _jinJieMatItemList[2].SetLockState();
            if (_equipComposeBaseData != null)
            {
                _jinJieMatItemList[1].SetLockState();
                _jinJieMatItemList[2].SetLockState();
                List<List<int>> extraCost = _equipComposeBaseData.ExtraCost;
                if (extraCost.Count > 0)
                {
                    List<int> cost = extraCost[0];
                    _jinJieMatItemList[1].SetData(cost[0], cost[1], null, BagModel.HasBindMatByItemId(cost[0], 1));
                    if (extraCost.Count > 1)
                    {
                        cost = extraCost[1];
                        _jinJieMatItemList[2].SetData(cost[0], cost[1], null, BagModel.HasBindMatByItemId(cost[0], 1));
                    }
                }
            }
            // Without a config, the result attributes are hidden, the high-level tip is shown and
            // the button is greyed.
            _attributeGroups[1].SetVisible(_equipComposeBaseData != null);
            Util.SetActiveExt(_jinJieHightLevelTipGo, _equipComposeBaseData == null);
            _jinJieBtn.SetGray(_equipComposeBaseData == null);
        }
    }


    /// <summary>
    /// The target cell shows the compose config's success item. Without a config, the lock overlay
    /// appears and the template ID is reset to 0.
    /// </summary>
    private void UpdateTarget()
    {
        Util.SetActiveExt(_jinJieTargetLockGo, _equipComposeBaseData == null);
        if (_equipComposeBaseData != null)
        {
            _jinJieTartetCell.templateId = _equipComposeBaseData.SuccessId;
        }
        else
        {
            _jinJieTartetCell.templateId = 0;
        }
    }


    /// <summary>
    /// Group 1 is filled only when a config exists. Otherwise it keeps its earlier data, but
    /// UpdateMat has already hidden it.
    /// </summary>
    private void UpdateAttribute()
    {
        if (_curEquipBaseData != null)
        {
            _attributeGroups[0].SetData(_curEquipBaseData.ID);
        }
        if (_equipComposeBaseData != null)
        {
            _attributeGroups[1].SetData(_equipComposeBaseData.SuccessId);
        }
    }

    /// <summary>
    /// Registers the listeners and then rebuilds the list; OnHide removes the same listeners.
    /// </summary>
    protected override void OnShow()
    {
        AddListener();
        UpdateView();
    }

    private void UpdateView()
    {
        _dynamicEquipList.Clear();
        ListRoomEquips(_dynamicEquipList);
        _equipScrollView.SetDatas(_dynamicEquipList.Cast<object>().ToList(), false, false);
        // With no row chosen yet and some rows shown, the scroll view selects its first row.
        // Otherwise the kept row is passed again to refresh the right side, and with an empty list
        // that value is null and is ignored.
        if (_curSelectEquipItem == null && _equipScrollView.GetShowItemDic().Count > 0)
        {
            _equipScrollView.SetSelectFirst();
        }
        else
        {
            OnSelectEquipItem(_curSelectEquipItem);
        }
        // An empty list shows the no-equipment panel in place of the right panel.
        Util.SetActiveExt(_noEquipPanel, _dynamicEquipList.Count <= 0);
        Util.SetActiveExt(_rightPanel, _dynamicEquipList.Count > 0);
    }

    protected override void OnHide()
    {
        base.OnHide();
        RemoveListener();
        // Also hides any effect shown on the equip window, such as the advance result effect.
        EffectUtil.HideEffect<WndEquip>(ViewManager.Get<WndEquip>());
    }

    void OnBagUpdate(object obj)
    {
        BagEvent bagEvent = (BagEvent)obj;
    }

    /// <summary>
    /// Disposes the scroll view, both attribute groups and all material slots, and drops the
    /// selected row. The lists are cleared afterwards, so a second call has nothing left to
    /// dispose.
    /// </summary>
    public override void OnDispose()
    {
        base.OnDispose();
        _equipScrollView.Dispose();
        _curSelectEquipItem = null;

        for (int i = 0; i < _attributeGroups.Count; i++)
        {
            _attributeGroups[i].Dispose();
        }
        _attributeGroups.Clear();
        for (int i = 0; i < _jinJieMatItemList.Count; i++)
        {
            _jinJieMatItemList[i].Dispose();
        }
        _jinJieMatItemList.Clear();
    }

}
