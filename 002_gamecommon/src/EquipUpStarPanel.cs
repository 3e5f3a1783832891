/*
 * Implements the star-upgrade tab of the equipment window. Equipment in the equip-bag room that
 * can be upgraded is listed on the left, and picking one looks up its upgrade rule, fills the
 * material slots and shows the target item on the right. The confirm button checks level,
 * materials, extra equipment and binding before sending an advance request through EquipControl.
 * The chosen materials live in static EquipComposeUtil state, which is cleared whenever the
 * equipment changes or an upgrade finishes. Listeners are added in OnShow and removed in OnHide,
 * so bag, selection and result events only refresh the view while it is visible.
 */
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;
using DG.Tweening;
using BRIBETEC.Base.Utils;
using BRIBETEC;

/// <summary>
/// 升星界面
/// </summary>
public class EquipUpStarPanel : EquipSubView
{
    private GameObject _leftPanel;                              //左侧装备容器
    private GameObject _equipScrollRoot;                        //物品滚动条根节点
    private GameObject _equipTemplateGo;                        //装备列表中的项预设
    private UIScrollView _equipScrollView;                      //装备列表滚动组件

    private UpStar_EquipItem _curSelectEquipItem;               //当前选取的装备
    private ItemEquipInfo _curItemInfo;                         //当前装备的信息
    private ConfigItemequip _curEquipBaseData;                  //当前装备的配置信息
    /// <summary>
    /// Set by UpdateMat from the selected equipment's part, rank, extra attribute count and
    /// quality. When it is null no upgrade rule exists, the confirm button is hidden and the target
    /// cell shows nothing.
    /// </summary>
    private ConfigEquipcompose _equipComposeBaseData;           //合成表数据

    private GameObject _noEquipPanel;                           //无装备时的容器根节点

    private GameObject _rightPanel;                             //右侧面板
    private GameObject _shengXingTargetPanel;                   //升星目标容器
    private TemplateItemCell _shengXingTartetCell;              //升阶目标cell
    private Button _shengXingBtn;                               //升星
    private Button _infoBtn;                                    //规则按钮

    /// <summary>
    /// Reused buffer that UpdateView clears and refills from the equip bag before handing it to the
    /// scroll view.
    /// </summary>
    private List<ItemEquipInfo> _dynamicEquipList;              //缓存装备列表

    /// <summary>
    /// Two slots for the rule's ExtraCost items, bound to the nodes item101 and item102.
    /// </summary>
    private List<Advance_EquipMatItem> _shengXingNormalMatItemList;       //升星普通item
    /// <summary>
    /// Two slots bound to item1 and item2: slot 0 always shows the selected equipment, and slot 1
    /// is the optional extra equipment.
    /// </summary>
    private List<Advance_EquipMatItem> _shengXingEquipMatItemList; //升星消耗装备的item

    private EquipControl _equipControl;
    private EquipModel _equipModel;
    private BagModel _bagModel;

    /// <summary>
    /// 构造
    /// </summary>
    public EquipUpStarPanel(GameObject go)
        : base(go)
    {
    }

    /// <summary>
    /// 初始化界面
    /// </summary>
    protected override void InitView()
    {
        // Controllers and models are fetched once here and reused by every handler.
        _equipControl = ControlManager.Get<EquipControl>();
        _bagModel = ModelManager.Get<BagModel>();
        _equipModel = ModelManager.Get<EquipModel>();

        _noEquipPanel = UGUITools.Find(_gameObject, "noEquip");
        // Kept hidden until UpdateView knows whether the list is empty.
        Util.SetActiveExt(_noEquipPanel, false);

        _leftPanel = UGUITools.Find(_gameObject, "leftPanel");
        _equipScrollRoot = UGUITools.Find(_leftPanel, "scroll");
        _equipTemplateGo = UGUITools.Find(_leftPanel, "scroll/item");
        // The template stays inactive because the scroll view builds its rows from it.
        _equipTemplateGo.SetActive(false);
        _equipScrollView = new UIScrollView(_equipScrollRoot, _equipTemplateGo, "UpStar_EquipItem", 280, 500);
        _equipScrollView.SetSpacing(0, 8);
        _equipScrollView.SetDir(UIScrollViewScrollType.Vertical);
        // Row clicks go to OnSelectEquipItem, which drives every refresh of the right panel.
        _equipScrollView.SetItemClickCallBack(OnSelectEquipItem);

        //右侧
        _rightPanel = UGUITools.Find(_gameObject, "rightPanel");

        _shengXingNormalMatItemList = new List<Advance_EquipMatItem>();
        _shengXingEquipMatItemList = new List<Advance_EquipMatItem>();
        //材料
        for (int i = 0; i < 2; i++)
        {
            // 消耗物
            _shengXingNormalMatItemList.Add(new Advance_EquipMatItem(UGUITools.Find(_rightPanel, string.Format("matPanel/item{0}", 100+i+1))));
             // 消耗装备
            _shengXingEquipMatItemList.Add(new Advance_EquipMatItem(UGUITools.Find(_rightPanel, string.Format("matPanel/item{0}", i + 1))));
        }
        //英雄升阶目标
        _shengXingTargetPanel = UGUITools.Find(_rightPanel, "targetPanel");
        GameObject iconCell_Shengjie = UGUITools.Find(_shengXingTargetPanel, "iconCell");
        // The cell wraps the existing iconCell object; UpdateTarget later changes only its
        // templateId.
        _shengXingTartetCell = new TemplateItemCell();
        _shengXingTartetCell.go = iconCell_Shengjie;
        // 规则按钮
        _infoBtn = UGUITools.GetComponent<Button>(_rightPanel, "btnInfo");
        _infoBtn.onClick.AddListener(() =>
        {
            // Shows the rule text (word 421) as a left-aligned tip.
            ViewManager.Get<WndTip>().ShowNormal(LanguageManager.GetWord(421), 360, TextAnchor.MiddleLeft);
        });
        //确定按钮
        _shengXingBtn = UGUITools.GetComponent<Button>(_rightPanel, "btnOK");
        // Checks run in a fixed order: level, then normal materials, then extra equipment count,
        // then binding. Any failed check shows a tip and returns without sending a request.
        _shengXingBtn.onClick.AddListener(() =>
        {
            if (_equipComposeBaseData != null)
            {
                // The minimum role level is read from constant config 729.
                ConfigConstconfig val = ConfigManager.GetConfig<ConfigConstconfig>(729);
                int needLv = (int)val.ConstValue;
                int curLv = RoleControl.SelfData._level;

                if (curLv < needLv)
                {
                    QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1000209), needLv));
                    return;
                }
                //材料是否足够
                var list = _equipModel.CheckMatEngouch(_equipComposeBaseData.ExtraCost);
                // CheckMatEngouch returns the items that are short. A non-empty result blocks the
                // upgrade and lists their names in the tip.
                if (list.Count > 0)
                {
                    QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1000562), _equipModel.JoinItemNames(list)));
                    return;
                }
                //判断辅助装备数量
                var selectIds = EquipComposeUtil.GetCurSelectExtraEquipMatList();
                int count = selectIds.Count;
                // Example: ExtraEquipNum 1 with nothing selected gives count 0 < 1, so the request
                // is refused.
                if (count < _equipComposeBaseData.ExtraEquipNum)
                {
                    QuickTips.ShowMsg(LanguageManager.GetWord(1000674));
                    return;
                }
                //材料绑定检测
                bool hasBind = false;

                // The binding check first scans the ExtraCost item ids and then the selected extra
                // equipment slots. It stops at the first bound hit, and any hit requires
                // confirmation.
                var extraCost = _equipComposeBaseData.ExtraCost;
                if (extraCost != null)
                {
                    for (int i = 0; i < extraCost.Count; i++)
                    {
                        //普通材料检测使用绑定
                        if (BagModel.HasBindMatByItemId(extraCost[i][0], 1))
                        {
                            hasBind = true;
                            break;
                        }
                    }
                }

                //装备材料检测使用绑定
                // 玩家选择的辅助装备素材
                if (!hasBind)
                {
                    for (int j = 0; j < selectIds.Count; j++)
                    {
                        if (BagModel.IsBindMatBySlot(selectIds[j]))
                        {
                            hasBind = true;
                            break;
                        }
                    }
                }

                if (!hasBind)
                {
                    // The main material list is reset so that it holds only the equipment being
                    // upgraded. The extra selection is sent unchanged.
                    EquipComposeUtil.ClearSelectEquipMat();
                    EquipComposeUtil.SelectEquipMat(_curItemInfo.slot);
                    _equipControl.RequestEquipJewelryAdvance(_equipComposeBaseData.ID, _curItemInfo.slot, EquipComposeUtil.GetCurSelectEquipMatList(), EquipComposeUtil.GetCurSelectExtraEquipMatList());
                }
                else
                {
                    string text = LanguageManager.GetWord(423);
                    // With bound materials, the same request is only sent from the dialog's
                    // confirm callback.
                    ViewManager.Get<WndAlert>().Show(text, LanguageManager.GetWord(1000040), LanguageManager.GetWord(1000041), null, (obj) =>
                    {
                        EquipComposeUtil.ClearSelectEquipMat();
                        EquipComposeUtil.SelectEquipMat(_curItemInfo.slot);
                        _equipControl.RequestEquipJewelryAdvance(_equipComposeBaseData.ID, _curItemInfo.slot, EquipComposeUtil.GetCurSelectEquipMatList(), EquipComposeUtil.GetCurSelectExtraEquipMatList());
                    });
                }
            }
            else
            {
                // Shown when the selected equipment has no upgrade rule.
                QuickTips.ShowMsg(LanguageManager.GetWord(1000675));
            }
        });
        _dynamicEquipList = new List<ItemEquipInfo>();
    }
    /// <summary>
    /// 选择了装备
    /// </summary>
    private void OnSelectEquipItem(object obj)
    {
        UpStar_EquipItem item = obj as UpStar_EquipItem;
        // Also covers the null that UpdateView passes when nothing has been selected yet.
        if (item == null)
            return;

        // Only one row stays highlighted.
        if (_curSelectEquipItem != null)
            _curSelectEquipItem.IsSelect = false;

        _curSelectEquipItem = item;
        _curSelectEquipItem.IsSelect = true;

        _curItemInfo = _curSelectEquipItem.GetDynamicData();
        _curEquipBaseData = _curItemInfo.template as ConfigItemequip;

        // 清除选择的材料
        EquipComposeUtil.ClearSelectEquipMat();
        // Material choices belong to the previous equipment, so both selections are dropped.
        EquipComposeUtil.ClearSelectExtraEquipMat();

        // UpdateMat must run first, because UpdateTarget reads the rule that UpdateMat sets.
        UpdateMat();
        UpdateTarget();
    }

    /// <summary>
    /// 升阶成功后的逻辑
    /// </summary>
    private void AdvanceSuccess(object obj = null)
    {
        // 清除选择的材料
        EquipComposeUtil.ClearSelectEquipMat();
        // Runs on EquipInfoChange. UpdateView relists the equipment and reselects it, then the
        // materials are refreshed for the new state.
        EquipComposeUtil.ClearSelectExtraEquipMat();

        UpdateView();
        UpdateMat();
    }

    /// <summary>
    /// 处理升阶成功的效果
    /// </summary>
    private void OnHandleSuccessEffect(object obj)
    {
        // The response is ignored unless it is an advance result whose compose type is the star
        // upgrade.
        MsgResponseEquipJewelryAdvance data = obj as MsgResponseEquipJewelryAdvance;
        if (data == null)
            return;

        int composeId = data.compose_id;
        var composeData = EquipComposeUtil.GetComposeBaseDataBy(composeId);
        if (composeData != null && composeData.Type == EquipComposeUtil.ComposeType_JewlryUpgrade)
        {
            // 道具装备栏发光特效
            string espath = string.Format("ViewForge/{0}/rightPanel/base/bg", "upStarPanel");  //装备栏特效容器路径,相对从界面根对象开始的相对路径
            // Glow on the equipment bar, placed by a path relative to the window root.
            EffectUtil.ShowEffect<WndEquip>(ViewManager.Get<WndEquip>(), "sfx/prefabs/ui_equip_compose_itemfence_01", espath, Vector2.zero);

            // 目标装备发光特效
            string esPath = string.Format("ViewForge/{0}/rightPanel/targetPanel/iconCell/icon", "upStarPanel");  //目标装备特效容器路径,相对从界面根对象开始的相对路径
            // This effect is placed at the bar container path, espath. The second energy effect
            // below uses the target icon path, esPath.
            EffectUtil.ShowEffect<WndEquip>(ViewManager.Get<WndEquip>(), "sfx/prefabs/ui_equip_compose_energy01", espath, Vector2.zero, (g) =>
            {
                // After 1.2 seconds the result tip is shown and the effect object is deactivated.
                Timer.StartTimeOut(1.2f, (w) =>
                {
                    string itemText = "";
                    // The item shown is SuccessId when result is 1, otherwise FailedId. An id of 0
                    // leaves the item name empty.
                    var resultId = data.result == 1 ? composeData.SuccessId : composeData.FailedId;
                    if (resultId != 0)
                    {
                        var itemCfg = ConfigManager.GetConfig<ConfigItemequip>(resultId);
                        itemText = itemCfg.ItemName;
                    }

                    string composeName = "";
                    if (composeData.Type == EquipComposeUtil.ComposeType_JewelryAdvance)
                        composeName = LanguageManager.GetWord(1000654);
                    else
                        composeName = LanguageManager.GetWord(1000655);

                    // There are three tips: success with the item, failure with the resulting
                    // item, and failure with no item.
                    if (data.result == 1)
                        QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1000656), composeName, itemText));
                    else
                    {
                        if (resultId != 0)
                            QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1000657), composeName, itemText));
                        else
                            QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1000658), composeName));
                    }
                    Util.SetActiveExt(g, false);
                });
            });

            //item
            EffectUtil.ShowEffect<WndEquip>(ViewManager.Get<WndEquip>(), "sfx/prefabs/ui_equip_compose_energy01", esPath, Vector2.zero, (g) =>
            {
                // Rotated 180 degrees about z so that it mirrors the first energy effect.
                g.transform.localRotation = Quaternion.Euler(0, 0, -180);
                Timer.StartTimeOut(1.2f, (t) =>
                {
                    Util.SetActiveExt(g, false);
                });
            });
        }
    }

    /// <summary>
    /// 事件
    /// </summary>
    private void AddListener()
    {
        // Bag changes and both material-selection events redraw the material slots.
        EventManager.Regist(EventEnum.bagUpdate, UpdateMat);
        EventManager.Regist(EventEnum.OnEquipComposeSelectExtraEquipMat, UpdateMat);
        EventManager.Regist(EventEnum.OnEquipComposeSelectEquipMat, UpdateMat);
        EventManager.Regist(EventEnum.EquipInfoChange, AdvanceSuccess);
        // Server result of the advance request: it plays the effects and shows the tip.
        EventManager.Regist(EventEnum.EquipAdvanceUpdate, OnHandleSuccessEffect);
    }

    /// <summary>
    /// 取消事件
    /// </summary>
    private void RemoveListener()
    {
        // Must match AddListener with the same delegates, so that hiding the view detaches every
        // handler.
        EventManager.UnRegist(EventEnum.bagUpdate, UpdateMat);
        EventManager.UnRegist(EventEnum.OnEquipComposeSelectExtraEquipMat, UpdateMat);
        EventManager.UnRegist(EventEnum.OnEquipComposeSelectEquipMat, UpdateMat);
        EventManager.UnRegist(EventEnum.EquipInfoChange, AdvanceSuccess);
        EventManager.UnRegist(EventEnum.EquipAdvanceUpdate, OnHandleSuccessEffect);
    }
    /// <summary>
    /// 罗列房间内符合条件的装备
    /// </summary>
    private void ListRoomEquips(List<ItemEquipInfo> list)
    {
        // Only the equip-bag room is scanned.
        ItemRoom room = ModelManager.Get<BagModel>().GetRoom(ModelConst.Room_Type_EquipBag);
        if (room == null)
            return;
        // An item is kept only if it is an equipment item, its template can advance, and
        // EquipComposeUtil allows it on this tab.
        room.Foreach((slot, info) =>
        {
            if (info == null)
                return;
            ItemEquipInfo equipInfo = info as ItemEquipInfo;
            if (equipInfo == null || info.template.Type != BagModel.ItemType.EQUIP)
                return;

            //是否可以升阶
            if (!EquipUtil.IsCanAdvance(equipInfo.templateId))
                return;
            //是否可以操作
            if (!EquipComposeUtil.IsCanShowInShengXing(equipInfo))
                return;
            //添加数据
            list.Add(equipInfo);
        });
    }

    /// <summary>
    /// 刷新材料
    /// </summary>
    private void UpdateMat(object obj = null)
    {
        // Returns at once when nothing is selected, for example when an event arrives with an
        // empty list.
        if (_curItemInfo == null)
            return;

        int slot = _curItemInfo.slot;
        _equipComposeBaseData = EquipComposeUtil.GetComposeBaseDataBy(
            EquipComposeUtil.ComposeType_JewlryUpgrade,
            _curEquipBaseData.PartType,
            _curEquipBaseData.Rank,
            _curEquipBaseData.ExtendAttrNum,
            _curEquipBaseData.Quality);

        // Both normal slots are locked first, so a rule with fewer costs, or no rule, leaves the
        // unused slots locked.
        for (int i = 0; i < 2; i++)
        {
            _shengXingNormalMatItemList[i].SetLockState();
        }
        // 材料
        if (_equipComposeBaseData != null && _equipComposeBaseData.ExtraCost != null)
        {
            List<List<int>> costList = _equipComposeBaseData.ExtraCost;
            for (int i = 0; i < costList.Count; i++)
            {
                // At most two cost entries are shown; any further entries have no slot.
                if (i >= 2)
                    break;
                // Each entry is read as [itemId, count], and the bind flag is taken from the bag.
                _shengXingNormalMatItemList[i].SetData(costList[i][0], costList[i][1],null,BagModel.HasBindMatByItemId(costList[i][0]));
            }
        }
        //装备1
        _shengXingEquipMatItemList[0].SetData(_curItemInfo.templateId, 1, _curItemInfo, _curItemInfo.isBind);
        //装备2
        _shengXingEquipMatItemList[1].SetLockState();
        // Slot 1 becomes an add button only when the rule needs extra equipment, and it offers
        // ExtraEquipCost as choices.
        if (_equipComposeBaseData != null)
        {
            if (_equipComposeBaseData.ExtraEquipNum > 0)
            {
                _shengXingEquipMatItemList[1].SetOperaDataType(Advance_EquipMatItem.PackItemOperaDataType_Add, _equipComposeBaseData.ExtraEquipCost);
                _shengXingEquipMatItemList[1].SetAddState();

                // 玩家选择的辅助装备素材
                var selectIds = EquipComposeUtil.GetCurSelectExtraEquipMatList();
                // Only the first selected extra equipment is displayed.
                if (selectIds.Count > 0)
                {
                    ItemInfo item = _bagModel.Pack.GetItem(selectIds[0]);
                    _shengXingEquipMatItemList[1].SetData(item.templateId, 1, item, item.isBind);
                }
            }
        }

        // Confirm is usable only when an upgrade rule exists.
        _shengXingBtn.SetActive(_equipComposeBaseData != null);

    }

    /// <summary>
    /// 刷新目标
    /// </summary>
    private void UpdateTarget()
    {
        // The target shows the success item of the rule, or 0 when there is no rule.
        if (_equipComposeBaseData != null)
            _shengXingTartetCell.templateId = _equipComposeBaseData.SuccessId;
        else
            _shengXingTartetCell.templateId = 0;
    }

    protected override void OnShow()
    {
        // Listeners are registered before the first refresh, so events raised during it are not
        // missed.
        AddListener();
        UpdateView();
    }

    /// <summary>
    /// 更新界面
    /// </summary>
    private void UpdateView()
    {
        _dynamicEquipList.Clear();
        ListRoomEquips(_dynamicEquipList);
        _equipScrollView.SetDatas(_dynamicEquipList.Cast<object>().ToList());
        // On the first show the first row is auto-selected. Otherwise the current row is
        // reselected to refresh the right panel, and a null selection returns harmlessly.
        if (_curSelectEquipItem == null && _equipScrollView.GetShowItemDic().Count > 0)
            _equipScrollView.SetSelectFirst();
        else
            OnSelectEquipItem(_curSelectEquipItem);

        // An empty list shows the placeholder and hides the right panel.
        Util.SetActiveExt(_noEquipPanel, _dynamicEquipList.Count <= 0);
        Util.SetActiveExt(_rightPanel, _dynamicEquipList.Count > 0);
    }

    protected override void OnHide()
    {
        base.OnHide();
        RemoveListener();
        // Hides the effects this tab started on the parent window.
        EffectUtil.HideEffect<WndEquip>(ViewManager.Get<WndEquip>());
    }

    /// <summary>
    /// 释放
    /// </summary>
    public override void OnDispose()
    {
        base.OnDispose();
        _equipScrollView.Dispose();
        _shengXingTartetCell.Dispose();
        // The scroll view and its rows are disposed, so the selected row reference is dropped.
        _curSelectEquipItem = null;

        for (int i = 0; i < _shengXingNormalMatItemList.Count; i++)
        {
            _shengXingNormalMatItemList[i].Dispose();
        }
        _shengXingNormalMatItemList.Clear();

        for (int i = 0; i < _shengXingEquipMatItemList.Count; i++)
        {
            _shengXingEquipMatItemList[i].Dispose();
        }
        _shengXingEquipMatItemList.Clear();

    }
}
