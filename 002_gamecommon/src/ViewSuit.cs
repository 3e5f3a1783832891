/*
 * Runs the equipment "suit forge" tab, where an equip-bag item is turned into a suit piece of the
 * chosen suit type. InitView builds the widgets once. OnShow registers event handlers and opens
 * the current tab. The tab sets EquipUtil.CurSelectSuitType, rebuilds the item list from the equip
 * bag and selects an item. Selecting an item resolves the target suit and make config in
 * UpdateData, then refreshes the materials, target cell, description, action area and red dots.
 * The forge button validates the selection and sends EquipControl.ReqAddSuit, and the server reply
 * arrives as an EquipSuitUpdate event that plays an effect.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC;
using BRIBETEC.UI;
using BRIBETEC.Base.Utils;

public class ViewSuit : EquipSubView
{
    private UnityEngine.GameObject _leftPanel;
    private UnityEngine.GameObject _equipScrollRoot;
    // 装备滚动视图
    private UnityEngine.GameObject _equipTemplateGo;
    /// <summary>
    /// Shared template-based list of Suit_EquipItem views fed from _dynamicEquipList; its click
    /// callback drives the whole right panel.
    /// </summary>
    UIScrollView _equipScrollView;

    UIGroup _tabs;
    List<ButtonHelper> _tabBtns = new List<ButtonHelper>();
    /// <summary>
    /// Red-dot objects keyed by tab index 0..2, using the same tab-to-suit-type mapping as
    /// HandleTabChange.
    /// </summary>
    Dictionary<int, UnityEngine.GameObject> _tabRedDotDic = new Dictionary<int, UnityEngine.GameObject>();

    GameObject _rightPanel;

    GameObject _targetPanel;
    ItemCell _targetCell;
    Text _targetNameText;

    Text _suitNameText;

    UnityEngine.GameObject _matPanel;
    /// <summary>
    /// Exactly three material slots, filled by UpdateMat from the make config's cost entries.
    /// </summary>
    List<Suit_MatItem> _matItemList;

    ScrollRect _descScrollRect;
    Text _descText;

    Button _suitForgeBtn;

    Text _operationText;

    UnityEngine.GameObject _suitForgeRedTipGo;

    UnityEngine.UI.Button _infoBtn;

    GameObject _noEquipPanel;

    BagModel _bagModel;
    EquipModel _equipModel;
    EquipControl _equipControl;

    /// <summary>
    /// Make config for _suitMakeId; its Cost list is used both for the material display and for the
    /// enough-materials check before a forge request.
    /// </summary>
    ConfigEquipsuitmake _baseData;
    /// <summary>
    /// Suit id the selected item would become under the current tab, taken from the item's make-id
    /// list in UpdateData.
    /// </summary>
    private int _toSuitId;
    private int _suitMakeId;

    List<ItemEquipInfo> _dynamicEquipList;
    /// <summary>
    /// Currently selected list view. It is null until the list selects something, and it is reset
    /// to null on tab change and on hide.
    /// </summary>
    Suit_EquipItem _curSelectEquipItem;

    /// <summary>
    /// Guards tab clicks so re-clicking the active tab does nothing; OnHide sets it to -1.
    /// </summary>
    int _tabIndex;

    public ViewSuit(UnityEngine.GameObject go) : base(go)
    {

    }

    protected override void InitView()
    {
        // Models and control are cached once here and read by every update method afterwards.
        _bagModel = ModelManager.Get<BagModel>();
        _equipModel = ModelManager.Get<EquipModel>();
        _equipControl = ControlManager.Get<EquipControl>();

        _leftPanel = UGUITools.Find(_gameObject, "leftPanel");
        _equipScrollRoot = UGUITools.Find(_leftPanel, "scroll");
        _equipTemplateGo = UGUITools.Find(_leftPanel, "scroll/item");
        _equipTemplateGo.SetActive(false);
        // The template object is hidden above, so only the clones the scroll view creates are
        // shown.
        _equipScrollView = new UIScrollView(_equipScrollRoot, _equipTemplateGo, nameof(Suit_EquipItem), 280, 505);
        _equipScrollView.SetSpacing(0, 8);
        _equipScrollView.SetDir(UIScrollViewScrollType.Vertical);
        _equipScrollView.SetItemClickCallBack(OnSelectEquipItem);
        _dynamicEquipList = new List<ItemEquipInfo>();





        // One caption per tab, built from the same localized format word with the suit prefix for
        // fix-name index 0, 1 and 2.
        string[] btnTexts = new string[]
        {
            string.Format(LanguageManager.GetWord(1000703), EquipUtil.GetEquipFixNameByIndex(0, false)),
            string.Format(LanguageManager.GetWord(1000703), EquipUtil.GetEquipFixNameByIndex(1, false)),
            string.Format(LanguageManager.GetWord(1000703), EquipUtil.GetEquipFixNameByIndex(2, false)),
        };

        for (int i = 0; i < btnTexts.Length; i++)
        {
            // Copies the loop variable so each click closure keeps its own tab index.
            int index = i;
            var gameObject = UGUITools.Find(_leftPanel, "toggles/btn" + i);
            ButtonHelper helper = new ButtonHelper(gameObject);
            helper.SetName(btnTexts[i]);

            helper.SetClickEvent(() =>
            {
                if (_tabIndex != index)
                {
                    HandleTabChange(index);
                }
            });


            _tabBtns.Add(helper);

            var red = UGUITools.Find(_leftPanel, "toggles/btn" + i + "/tip");
            Util.SetActiveExt(red, false);
            _tabRedDotDic.Add(i, red);
        }

        _rightPanel = UGUITools.Find(_gameObject, "rightPanel");

        _targetPanel = UGUITools.Find(_rightPanel, "Demo/targetPanel");

        var iconCell = UGUITools.Find(_targetPanel, "iconCell");
        _targetCell = new ItemCell();
        _targetCell.go = iconCell;
        // Opens the standard item tip for the target cell with no menu actions.
        _targetCell._onClick = go => { ItemCellUtil.OnClickCell(_targetCell, ItemMenuType.None, TipCloseOptions.Out); };

        _targetNameText = UGUITools.GetComponent<Text>(_targetPanel, "name");








        //Suits
        _suitNameText = UGUITools.GetComponent<Text>(_rightPanel, "Desc/Description/suitName");


        _matPanel = UGUITools.Find(_rightPanel, "Demo/matPanel");
        _matItemList = new List<Suit_MatItem>();
        // Binds matPanel children item1..item3 to list indices 0..2.
        for (int i = 0; i < 3; i++)
        {
            var item = UGUITools.Find(_matPanel, string.Format("item{0}", i + 1));
            Suit_MatItem matItem = new Suit_MatItem(item);
            _matItemList.Add(matItem);
        }

        _descScrollRect = UGUITools.GetComponent<ScrollRect>(_rightPanel, "Desc/scroll");

        _descText = UGUITools.GetComponent<Text>(_rightPanel, "Desc/scroll/des");

        _suitForgeBtn = UGUITools.GetComponent<Button>(_rightPanel, "Desc/btnOK");
        _suitForgeRedTipGo = UGUITools.Find(_suitForgeBtn.gameObject, "tip");
        Util.SetActiveExt(_suitForgeRedTipGo, false);
        // Checks run in order: a selection exists, it has item data, the item is not already in
        // the target suit, the item is not a high-level suit, and every cost material is in stock.
        // Only then is the forge request sent with the current make id.
        _suitForgeBtn.onClick.AddListener(() =>
        {
            if (_curSelectEquipItem == null)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1000704));
                return;
            }

            ItemEquipInfo itemEquipInfo = _curSelectEquipItem.GetDynamicData();
            if (itemEquipInfo == null)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1000705));
                return;
            }

            if (itemEquipInfo.equipInfo.suit_id == _toSuitId)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1000706));
                return;
            }

            //AD 属性成型不能再次升级，且不消耗材料
            if (EquipUtil.IsHightLevelSuit(_suitMakeId, itemEquipInfo))
            {
                QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1000707), EquipUtil.GetEquipFixNameBySuitType(EquipUtil.SUIT_TYPE_2)));
                return;
            }

            // An empty list means every cost entry is satisfied; otherwise the missing items'
            // names are joined into the tip.
            var lackList = _equipModel.CheckMatEngouch(_baseData.Cost);
            if (lackList.Count > 0)
            {
                QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1000562), _equipModel.JoinItemNames(lackList)));
                return;
            }
            _equipControl.ReqAddSuit(_curSelectEquipItem.GetDynamicData(), _suitMakeId);
        });

        _infoBtn = UGUITools.GetComponent<UnityEngine.UI.Button>(_rightPanel, "Demo/btnInfo");
        _infoBtn.onClick.AddListener(() =>
        {
            ViewManager.Get<WndTip>().ShowNormal(LanguageManager.GetWord(1401), 360, TextAnchor.MiddleLeft);
        });

        _operationText = UGUITools.GetComponent<Text>(_rightPanel, "Desc/operationText");
        Util.SetActiveExt(_operationText.gameObject, false);

        _noEquipPanel = UGUITools.Find(_gameObject, "noEquip");
        Util.SetActiveExt(_noEquipPanel, false);

    }

    /// <summary>
    /// Opens a tab: tab 0 selects SUIT_TYPE_1, tab 1 selects SUIT_TYPE_3 and tab 2 selects
    /// SUIT_TYPE_2. The Lua hook result controls the flow: 1 stops the change entirely, and 2 lets
    /// the change run and then calls the "HandleTabChangeed" hook afterwards.
    /// </summary>
    void HandleTabChange(int index)
    {
        int code = _uiTab.CheckLuaFunc("HandleTabChange", index.ToString());
        if (code == 1)
        {
            return;
        }

        _tabIndex = index;
        _tabBtns.Selected(_tabIndex);
        if (index == 0) EquipUtil.CurSelectSuitType = EquipUtil.SUIT_TYPE_1;
        else if (index == 1) EquipUtil.CurSelectSuitType = EquipUtil.SUIT_TYPE_3;
        else if (index == 2) EquipUtil.CurSelectSuitType = EquipUtil.SUIT_TYPE_2;

        // Clearing the part and the selection makes RefreshList select the first item of the new
        // tab's list instead of re-selecting the old view.
        EquipUtil.Select_Equip_Suit_Part = 0;
        _curSelectEquipItem = null;
        RefreshList();


        if (code == 2)
        {
            code = _uiTab.CheckLuaFunc("HandleTabChangeed", index.ToString());
        }
    }

    /// <summary>
    /// Handles the add-suit reply: plays the compose effect on the target cell's icon, then waits
    /// 1.2 seconds after the effect callback before showing the success tip (result == 1) or the
    /// failure tip.
    /// </summary>
    private void OnHandleSuitEffect(object obj)
    {

        var msg = obj as game_common.net_msg.MsgResponseAddSuit;

        string name = "ViewSuit/rightPanel/Demo/targetPanel/iconCell/icon";

        EffectUtil.ShowEffect<WndEquip>(ViewManager.Get<WndEquip>(), "sfx/prefabs/ui_equip_compose_itemfence", name, Vector2.zero, (t) =>
        {
            BRIBETEC.Base.Utils.Timer.StartTimeOut(1.2f, (w) =>
            {
                if (msg.result == 1)
                {
                    QuickTips.ShowMsg(LanguageManager.GetWord(1000708));
                }
                else
                {
                    QuickTips.ShowMsg(LanguageManager.GetWord(1000709));
                }
            });
        });

    }

    /// <summary>
    /// Must stay paired with RemoveListener; OnShow registers and OnHide unregisters.
    /// EquipInfoChange rebuilds the list and red dots, and bagUpdate refreshes materials and red
    /// dots.
    /// </summary>
    void AddListener()
    {
        EventManager.Regist(EventEnum.EquipInfoChange, OnEquipSuitUpdate);
        EventManager.Regist(EventEnum.bagUpdate, UpdateMat);
        EventManager.Regist(EventEnum.EquipSuitUpdate, OnHandleSuitEffect);
        EventManager.Regist(EventEnum.EquipInfoChange, UpdateRedTip);
        EventManager.Regist(EventEnum.bagUpdate, UpdateRedTip);
    }

    void RemoveListener()
    {
        EventManager.UnRegist(EventEnum.EquipInfoChange, OnEquipSuitUpdate);
        EventManager.UnRegist(EventEnum.bagUpdate, UpdateMat);
        EventManager.UnRegist(EventEnum.EquipSuitUpdate, OnHandleSuitEffect);
        EventManager.UnRegist(EventEnum.EquipInfoChange, UpdateRedTip);
        EventManager.UnRegist(EventEnum.bagUpdate, UpdateRedTip);
    }


    /// <summary>
    /// Appends only equip-bag entries that are ItemEquipInfo, have template Type 2, and pass
    /// IsCanForgeSuit for the current suit type and the item's part. The caller clears the list
    /// first.
    /// </summary>
    private void ListRoomEquips(List<ItemEquipInfo> list)
    {
        ItemRoom room = _bagModel.GetRoom(ModelConst.Room_Type_EquipBag);
        if (room == null) return;

        room.Foreach((slot, item) =>
        {
            if (item == null) return;
            var equipItem = item as ItemEquipInfo;
            if (equipItem == null || item.template.Type != 2) return;
            if (!EquipUtil.IsCanForgeSuit(EquipUtil.CurSelectSuitType, equipItem.templateId, (item.template as ConfigItemequip).PartType)) return;
            list.Add(equipItem);
        });
    }

    /// <summary>
    /// Central refresh path for a selection. UpdateData must run before UpdateMat, UpdateDesc and
    /// UpdateOperation, because they read the _toSuitId, _suitMakeId and _baseData that it sets.
    /// </summary>
    private void OnSelectEquipItem(object obj)
    {
        var view = obj as Suit_EquipItem;
        _curSelectEquipItem = view;
        Util.SetActiveExt(_noEquipPanel, _curSelectEquipItem == null);
        Util.SetActiveExt(_rightPanel, _curSelectEquipItem != null);
        if (_curSelectEquipItem.GetDynamicData() != null)
        {
            // Records the selected item's slot as the current suit part in EquipUtil.
            EquipUtil.Select_Equip_Suit_Part = _curSelectEquipItem.GetDynamicData().slot;
        }
        UpdateSelect();
        UpdateData();
        UpdateMat(null);
        UpdateTarget();
        UpdateDesc();
        UpdateOperation();
        UpdateRedTip();
    }

    /// <summary>
    /// Lets every visible list item redraw its own selected state.
    /// </summary>
    private void UpdateSelect()
    {
        var itemDic = _equipScrollView.GetShowItemDic();
        foreach (var pair in itemDic)
        {
            var item = (Suit_EquipItem)pair.Value;
            item.UpdateSelect();
        }
    }

    /// <summary>
    /// Also used as the bagUpdate handler, so the argument is ignored. All three slots show zero
    /// when the item is already in the target suit or is a high-level suit.
    /// </summary>
    private void UpdateMat(object obj)
    {
        if (_curSelectEquipItem == null)
            return;

        var itemEquipInfo = _curSelectEquipItem.GetDynamicData();

        //普通升级，材料从后往前匹配
        if (itemEquipInfo.equipInfo.suit_id != _toSuitId)
        {
            //强化升级时，材料全部显示为0
            if (EquipUtil.IsHightLevelSuit(_suitMakeId, itemEquipInfo))
            {
                for (int i = 0; i < _matItemList.Count; i++)
                {
                    _matItemList[i].SetData(0, 0);
                }
            }
            else
            {
                // A single cost entry goes in the middle slot. For example, Cost = [[a, n]] shows
                // a/n in slot 1 and clears slots 0 and 2.
                if (_baseData.Cost.Count == 1)
                {
                    _matItemList[1].SetData(_baseData.Cost[0][0], _baseData.Cost[0][1]);
                    _matItemList[0].SetData(0, 0);
                    _matItemList[2].SetData(0, 0);
                }
                else
                {
                    // With two or more entries, they fill slots from index 0, capped at three. For
                    // example, two entries fill slots 0 and 1, and the loop below clears slot 2.
                    for (int i = 0; i < _baseData.Cost.Count; i++)
                    {
                        if (i >= 3)
                            break;
                        _matItemList[i].SetData(_baseData.Cost[i][0], _baseData.Cost[i][1]);
                    }
                    for (int i = _baseData.Cost.Count; i < _matItemList.Count; i++)
                    {
                        _matItemList[i].SetData(0, 0);
                    }
                }
            }
        }
        else
        {
            for (int i = 0; i < _matItemList.Count; i++)
            {
                _matItemList[i].SetData(0, 0);
            }
        }
    }

    private void UpdateTarget()
    {
        var itemEquipInfo = _curSelectEquipItem.GetDynamicData();

        if (itemEquipInfo != null)
        {
            // Shows the selected item with its own slot in the target cell.
            _targetCell.SetSlot(itemEquipInfo, itemEquipInfo.slot, 3);

            // Target name = prefix of the tab's suit type + the item's template name.
            _targetNameText.text = string.Format("{0}{1}", EquipUtil.GetEquipFixNameBySuitType(EquipUtil.CurSelectSuitType), itemEquipInfo.template.ItemName);
        }
    }

    /// <summary>
    /// Picks the make id and target suit by index into the item's EquipSuitMakeId list: SUIT_TYPE_1
    /// uses index 0, SUIT_TYPE_2 uses index 1 and SUIT_TYPE_3 uses index 2. Note that this is not
    /// the tab order.
    /// </summary>
    private void UpdateData()
    {
        var itemEquipInfo = _curSelectEquipItem.GetDynamicData();
        var _configData = (ConfigItemequip)itemEquipInfo.template;
        var _equipSuitMakeIds = _configData.EquipSuitMakeId;
        var suitList = EquipUtil.GetToSuitList(_equipSuitMakeIds);
        //strong,bodyguard,attack
        if (EquipUtil.CurSelectSuitType == EquipUtil.SUIT_TYPE_1)
        {
            _toSuitId = suitList[0];
            _suitMakeId = _equipSuitMakeIds[0];
        }
        else if (EquipUtil.CurSelectSuitType == EquipUtil.SUIT_TYPE_2)
        {
            _toSuitId = suitList[1];
            _suitMakeId = _equipSuitMakeIds[1];

        }
        else if (EquipUtil.CurSelectSuitType == EquipUtil.SUIT_TYPE_3)
        {
            _toSuitId = suitList[2];
            _suitMakeId = _equipSuitMakeIds[2];
        }

        _baseData = _equipModel.GetEquipSuitMakeConfig(_suitMakeId);
    }

    /// <summary>
    /// Computes the suit type that follows the item's current type for its part, using slot + 1.
    /// The forge button shows only when the tab's type equals that next type; otherwise the
    /// operation text shows. The text gets body/total piece counts only when the tab's type equals
    /// the item's current type.
    /// </summary>
    private void UpdateOperation()
    {
        ItemEquipInfo itemEquipInfo = _curSelectEquipItem.GetDynamicData();
        int previosSuitType = EquipUtil.GetSuitTypeBySuitId((int)itemEquipInfo.equipInfo.suit_id);
        int nextSuitType = EquipUtil.GetNextSuitType(itemEquipInfo.slot + 1, previosSuitType);

        Util.SetActiveExt(_suitForgeBtn.gameObject, EquipUtil.CurSelectSuitType == nextSuitType);
        Util.SetActiveExt(_operationText.gameObject, EquipUtil.CurSelectSuitType != nextSuitType);
        _operationText.text = EquipUtil.CurSelectSuitType == previosSuitType ? string.Format(LanguageManager.GetWord(1000697), EquipUtil.GetBodySuitNum(_toSuitId), EquipUtil.GetTotalSuitNum(_toSuitId)) : "";
        // High-level suits keep the button visible but grayed; the click handler also rejects
        // them.
        _suitForgeBtn.SetGray(EquipUtil.IsHightLevelSuit(_suitMakeId, itemEquipInfo));
    }

    /// <summary>
    /// Also an event handler, so the argument is ignored. Tab dots use the same tab-to-type mapping
    /// as HandleTabChange, and the forge-button dot checks the current type against the selected
    /// item, or null when nothing is selected.
    /// </summary>
    private void UpdateRedTip(object obj = null)
    {
        _tabRedDotDic[0].SetActive(_equipModel.IsCanForgeSuitByType(EquipUtil.SUIT_TYPE_1));
        _tabRedDotDic[1].SetActive(_equipModel.IsCanForgeSuitByType(EquipUtil.SUIT_TYPE_3));
        _tabRedDotDic[2].SetActive(_equipModel.IsCanForgeSuitByType(EquipUtil.SUIT_TYPE_2));

        var suitForgeActived = _equipModel.IsCanForgeSuitByItem(EquipUtil.CurSelectSuitType, _curSelectEquipItem == null ? null : _curSelectEquipItem.GetDynamicData());
        Util.SetActiveExt(_suitForgeRedTipGo, suitForgeActived);
    }

    protected override void OnShow()
    {
        AddListener();
        // _subIndex chooses the opening tab. This call bypasses the click guard, so the tab is
        // always rebuilt on show.
        HandleTabChange(_subIndex);

        UpdateRedTip();
    }

    /// <summary>
    /// Rebuilds the list from the equip bag. With no selection it scrolls to the top and selects
    /// the first entry; otherwise it re-runs the selection path for the existing view so the right
    /// panel reflects changed data. An empty list shows the no-equip panel and hides the right
    /// panel.
    /// </summary>
    private void RefreshList()
    {
        _dynamicEquipList.Clear();

        ListRoomEquips(_dynamicEquipList);

        if (_dynamicEquipList.Count > 0)
        {
            _equipScrollView.SetDatas(_dynamicEquipList.Cast<object>().ToList(), false);

            if (_curSelectEquipItem == null)
            {
                _equipScrollView.FocusIndexToTop(0);
                _equipScrollView.SetSelectFirst();
            }
            else
            {
                OnSelectEquipItem(_curSelectEquipItem);
            }
        }
        else
        {
            Util.SetActiveExt(_noEquipPanel, true);
            Util.SetActiveExt(_rightPanel, false);
        }
    }
    /// <summary>
    /// Chooses which suit's description to show by taking the larger order value of the item's
    /// current type and the tab's type, then matching it against the suit-type constants.
    /// </summary>
    private void UpdateDesc()
    {
        ItemEquipInfo itemEquipInfo = _curSelectEquipItem.GetDynamicData();
        ConfigItemequip _configData = (ConfigItemequip)itemEquipInfo.template;
        List<int> _equipSuitMakeIds = _configData.EquipSuitMakeId;
        var suitList = EquipUtil.GetToSuitList(_equipSuitMakeIds);
        int previosSuitType = EquipUtil.GetSuitTypeBySuitId((int)itemEquipInfo.equipInfo.suit_id);
        int toSuitType = EquipUtil.CurSelectSuitType;
        int orderPrevSuitType = EquipUtil.ChangeSuitTypeToOrder(previosSuitType);
        int orderToSuitType = EquipUtil.ChangeSuitTypeToOrder(toSuitType);
        ConfigEquipsuit _configEquipSuitData = null;
        //strong,bodyguard,attack
        int orderSuitType = orderPrevSuitType > orderToSuitType ? orderPrevSuitType : orderToSuitType;
        if (orderSuitType == EquipUtil.SUIT_TYPE_1)
        {
            _configEquipSuitData = ConfigManager.GetConfig<ConfigEquipsuit>(suitList[0]);
        }
        else if (orderSuitType == EquipUtil.SUIT_TYPE_2)
        {
            //1-6部件使用副属性，冲锋和护罩；7,8部件使用主属性，攻击
            if (EquipUtil.Is1To6Part(itemEquipInfo.slot + 1))
                _configEquipSuitData = ConfigManager.GetConfig<ConfigEquipsuit>(suitList[2]);
            else
                _configEquipSuitData = ConfigManager.GetConfig<ConfigEquipsuit>(suitList[1]);
        }
        else if (orderSuitType == EquipUtil.SUIT_TYPE_3)
        {
            _configEquipSuitData = ConfigManager.GetConfig<ConfigEquipsuit>(suitList[1]);
        }
        if (_configEquipSuitData != null)
        {
            // Title format: prefix + suit name + body count + "/" + total count.
            _suitNameText.text = string.Format("{0}{1}{2}/{3}", EquipUtil.GetEquipFixName(_configEquipSuitData.ID), _configEquipSuitData.Name,
                EquipUtil.GetBodySuitNum(_configEquipSuitData.ID),
                EquipUtil.GetTotalSuitNum(_configEquipSuitData.ID));

            _descText.text = EquipUtil.GetSuitEffect(_configEquipSuitData.ID);

            // The text height is set to its preferred height. Text taller than 354 enables
            // scrolling and is shifted up by the overflow, for example height 454 gives y = -100.
            // Shorter text disables scrolling and resets y to 0.
            UIUtil.SetHeight(_descText.rectTransform, _descText.preferredHeight);
            if (_descText.preferredHeight > 354)
            {
                _descScrollRect.enabled = true;
                UIUtil.SetY(_descText.rectTransform, -(_descText.preferredHeight - 354));
            }
            else
            {
                _descScrollRect.enabled = false;
                UIUtil.SetY(_descText.rectTransform, 0);
            }
        }
        else
        {
            _descText.text = string.Empty;
        }
    }

    /// <summary>
    /// Any equipment info change rebuilds the list, which re-selects the current view.
    /// </summary>
    private void OnEquipSuitUpdate(object obj)
    {
        RefreshList();
    }
    /// <summary>
    /// Unregistering here matches the AddListener call in OnShow. Clearing the selection and part
    /// makes the next show start from the first item.
    /// </summary>
    protected override void OnHide()
    {
        base.OnHide();
        RemoveListener();

        _curSelectEquipItem = null;
        EquipUtil.Select_Equip_Suit_Part = 0;

        //为了触发一次打开的时候的更新，所以加这句代码
        _tabIndex = -1;

        // Stops any compose effect still playing on the equip window.
        EffectUtil.HideEffect<WndEquip>(ViewManager.Get<WndEquip>());
    }

    /// <summary>
    /// Releases the scroll view and tab button helpers created in InitView.
    /// </summary>
    public override void OnDispose()
    {
        base.OnDispose();

        _equipScrollView.Dispose();

        for (int i = 0; i < _tabBtns.Count; i++)
        {
            _tabBtns[i].Dispose();
        }
        _tabBtns.Clear();
    }
}
