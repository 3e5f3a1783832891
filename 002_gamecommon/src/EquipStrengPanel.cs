/*
 * Drives the equipment-strengthening tab: the left side shows the player's name, level, id, combat
 * value, a 3D body preview and eight equipment cells, and the right side shows the chosen slot's
 * current and next strengthen level with the item and currency cost. Clicking a cell stores its
 * slot in _curSelectSlot, and UpdateStrengView then loads the two level configs that the cost
 * display, the status checks and the buttons all read. OnShow registers event handlers and
 * refreshes everything; OnHide unregisters them and clears the selection. Bag, money, grid, level
 * and combat events redraw only the parts they affect.
 */
using System.Collections.Generic;
using game_common.net_msg;
using UnityEngine;
using UnityEngine.UI;

public class EquipStrengPanel : EquipSubView
{

    private List<GameObject> _equipCellGoList = new List<GameObject>();
    /// <summary>
    /// Maps display position to equipment slot: the cell at position i shows slot
    /// _equipCellOrderList[i], so position 1 shows slot 4 and position 4 shows slot 1, while the
    /// other positions map to themselves.
    /// </summary>
    private List<int> _equipCellOrderList = new List<int> { 0, 4, 2, 3, 1, 5, 6, 7 };

    /// <summary>
    /// -1 means no slot chosen; OnCellClick sets it to the clicked cell's slot Index, and the
    /// strengthen button refuses while it is -1.
    /// </summary>
    private int _curSelectSlot = -1;

    private GameObject _go;

    private GameObject _leftPanel;
    private GameObject _rightPanel;
    private GameObject _noEquipPanel;

    private Text _nameText;
    private Text _lvText;
    private Text _roleIdText;
    private Text _fightValueText;
    private GameObject _fightValueContainerGo;
    private GameObject _fightValueImgGo;
    private GameObject _roleDisplay;

    private Button _equipSuitBtn;
    private Text _equipSuitText;

    private Text _curSelectTitle;
    private GameObject _needPanel;
    private TemplateItemCell _needCoreCell;
    private GameObject _needAddGo;
    private Button _addMoneyBtn;
    private Text _needNumText;
    private Image _needMoneyIcon;
    private Image _ownMoneyIcon;
    private Text _needMoneyText;
    private Text _ownMoneyText;
    private Button _oneKeyStrengBtn;
    private Button _strengBtn;
    private GameObject _oneKeyStrengTip;
    private GameObject _strengTip;

    private GameObject _equipCellParent;
    private GameObject _cellTemplate;
    private List<EquipStrengCell> _cellList;
    private EquipStrengCell _curSelectCell;

    /// <summary>
    /// Filled by UpdateStrengView for _curSelectSlot; _nextStrengConfig stays null when the slot
    /// has no next level, which is how MAX_LEVEL is detected.
    /// </summary>
    private EquipGridData _curEquipGridData;
    private ConfigStrengthequipconfig _curStrengConfig;
    private ConfigStrengthequipconfig _nextStrengConfig;
    private bool _isMaterailEnough;
    private UIColoringModel dyeRoleDisplay;

    private BagModel _bagModel;
    private EquipModel _equipModel;
    private EquipControl _equipControl;
    private List<EquipStrengBaseInfoItem> _baseInfoItems;

    public EquipStrengPanel(GameObject go)
        : base(go)
    {
        _bagModel = ModelManager.Get<BagModel>();
        _equipModel = ModelManager.Get<EquipModel>();
        _equipControl = ControlManager.Get<EquipControl>();
        _baseInfoItems = new List<EquipStrengBaseInfoItem>();
    }

    /// <summary>
    /// Field initializers run before the constructor body, so these eight language strings are read
    /// when the panel is created; the last two entries share id 1007.
    /// </summary>
    private List<string> _tips = new List<string>{
		ConfigManager.GetConfig<ConfigLanguage>(1001).Descript,
		ConfigManager.GetConfig<ConfigLanguage>(1002).Descript,
		ConfigManager.GetConfig<ConfigLanguage>(1003).Descript,
		ConfigManager.GetConfig<ConfigLanguage>(1004).Descript,
		ConfigManager.GetConfig<ConfigLanguage>(1005).Descript,
		ConfigManager.GetConfig<ConfigLanguage>(1006).Descript,
		ConfigManager.GetConfig<ConfigLanguage>(1007).Descript,
		ConfigManager.GetConfig<ConfigLanguage>(1007).Descript
	};
    
    /// <summary>
    /// Money changes only alter the affordability part of the display, so only the cost texts and
    /// button tips are redrawn.
    /// </summary>
    private void OnMoneyUpdate(object obj)
    {
        UpdateStrengMaterial();
    }

    /// <summary>
    /// Receives the list of parts that were strengthened; any other payload plays no effect. Left
    /// and right bracelet values are swapped before the path is built, so the effect plays on the
    /// other bracelet's cell object.
    /// </summary>
    private void OnHandleStrengthEffect( object obj )
    {
        List<uint> changedParts = obj as List<uint>;

        if ( changedParts != null )
        {
            for ( int i = 0; i < changedParts.Count; i++ )
            {
                uint enumPart = changedParts[ i ];

                if ( enumPart == (uint)EquipEnum.LeftHandBracelet )
                {
                    enumPart = (uint)EquipEnum.RightHandBracelet;
                }
                else if ( enumPart == (uint)EquipEnum.RightHandBracelet )
                {
                    enumPart = (uint)EquipEnum.LeftHandBracelet;
                }

                string path = string.Format( "ViewForge/strengPanel/leftPanel/equipCells/equipCell{0}/bg", enumPart );
                EffectUtil.ShowEffect<WndEquip>( ViewManager.Get<WndEquip>(), "sfx/prefabs/ui_shengqi_shengji_01", path, Vector2.zero, null );
            }
        }   
    }

    /// <summary>
    /// Must stay paired with RemoveListener using the same handlers; OnShow and OnHide call them,
    /// so handlers exist only while the tab is visible.
    /// </summary>
    private void AddListener()
    {
        EventManager.Regist(EventEnum.bagUpdate, OnBagUpdate);
        EventManager.Regist(EventEnum.MoneyUpdate, OnMoneyUpdate);
        EventManager.Regist(EventEnum.EquipGridUpdate, EquipGridUpdate);
        EventManager.Regist( EventEnum.OnChangeMyLevel, UpdateLv );
        EventManager.Regist(EventEnum.SelfFightValueChange, SelfFightValueChange);
        EventManager.Regist(EventEnum.OnEquipStrengthSuccess, OnHandleStrengthEffect);
    }

    private void RemoveListener()
    {
        EventManager.UnRegist(EventEnum.bagUpdate, OnBagUpdate);
        EventManager.UnRegist(EventEnum.MoneyUpdate, OnMoneyUpdate);
        EventManager.UnRegist(EventEnum.EquipGridUpdate, EquipGridUpdate);
        EventManager.UnRegist( EventEnum.OnChangeMyLevel, UpdateLv );
        EventManager.UnRegist(EventEnum.SelfFightValueChange, SelfFightValueChange);
        EventManager.UnRegist(EventEnum.OnEquipStrengthSuccess, OnHandleStrengthEffect);
    }

    protected override void InitView()
    {
        _go = gameObject;

        InitLeftPanel();
        InitRightPanel();

        _noEquipPanel = GetGameObject("rightPanel/noEquipPanel");

    }

    /// <summary>
    /// Builds the left side; _cellList must exist before UpdateEquipView calls GetCell.
    /// </summary>
    private void InitLeftPanel()
    {
		_cellList = new List<EquipStrengCell>();

        _leftPanel = GetGameObject("leftPanel");
        _nameText = UGUITools.GetComponent<Text>(_leftPanel, "textGroup/nameText");
        _lvText = UGUITools.GetComponent<Text>(_leftPanel, "textGroup/levelText");
        _fightValueText = UGUITools.GetComponent<Text>(_leftPanel, "FightValue/fightValueText");
        _fightValueText.text = "";
        _roleIdText = UGUITools.GetComponent<Text>(_leftPanel, "textGroup/roleIdText");
        _equipCellParent = UGUITools.Find(_leftPanel, "equipCellParent");
        _cellTemplate = UGUITools.Find(_leftPanel, "equipCellParent/CommonItemCell");
        _equipSuitBtn = UGUITools.GetComponent<Button>(_leftPanel, "equipSuitBtn");
        // Shows the suit bonus text for the current suit count in a fixed-size tip placed to the
        // right of centre.
        _equipSuitBtn.onClick.AddListener(() =>
        {
            WndTip tip = ViewManager.Get<WndTip>();
            int input = EquipUtil.GetStrengSuitAttachNum();
            string content = EquipUtil.GetStrengSuitContent(input);
            tip.textAnchor = TextAnchor.MiddleLeft;
            tip.width = 560f;
            tip.height = 60f;
            tip.Show(content, HorizontalWrapMode.Wrap, VerticalWrapMode.Overflow, TextAnchor.MiddleLeft);
            tip.SetXy(260f, 0f);
        });
        _equipSuitText = UGUITools.GetComponent<Text>(_equipSuitBtn.gameObject, "Text");

        // equipCell0..7 are stored by display position, so _equipCellGoList[i] is the backdrop for
        // the cell at position i.
        for (int i = 0; i < 8; i++)
        {
            GameObject equipCellGo = UGUITools.Find(_leftPanel, "equipCells/equipCell" + i);
            _equipCellGoList.Add(equipCellGo);
        }

        _fightValueContainerGo = UGUITools.Find(_leftPanel, "bg/fightValueContainer");
        _fightValueImgGo = UGUITools.Find( _leftPanel, "bg/fightValueContainer/fight1" );
        _roleDisplay = UGUITools.Find(_leftPanel, "roleDisplay");
        dyeRoleDisplay = new UIColoringModel(_roleDisplay);
    }

    private void InitRightPanel()
    {
        _rightPanel = GetGameObject("rightPanel");
        _curSelectTitle = UGUITools.GetComponent<Text>(_rightPanel, "strengName");

        _needPanel = UGUITools.Find(_rightPanel, "needPanel");
        // item

        _needCoreCell = new TemplateItemCell();
        _needCoreCell.go = UGUITools.Find(_needPanel, "item");
        _needNumText = UGUITools.GetComponent<Text>(_needPanel, "item/num");
        _needAddGo = UGUITools.Find(_needPanel, "item/add");
        // Opens the item source tip for the first cost item of the next level; nothing happens
        // once the slot has no next level or the item config is missing.
        UIUtil.SetClickFunc(_needAddGo, (go) =>
       {
           if (_nextStrengConfig != null)
           {
               ConfigFormulasconfig formula = ConfigManager.GetConfig<ConfigFormulasconfig>(_nextStrengConfig.CostId);
               ConfigItemBase configItem = ConfigManager.GetConfig<ConfigItemBase>(formula.CostList[0][0]);
               WndTemplateItemTip wndTips = ViewManager.Get<WndTemplateItemTip>();
               if (configItem != null) 
               {
                   wndTips.fakeQuality = -1;
                   wndTips.Show(configItem, ItemMenuType.GainWay, TipCloseOptions.Out);
               }
           }
       }, null);

        _needMoneyIcon = UGUITools.GetComponent<Image>(_needPanel, "needMoneyIcon");
        _ownMoneyIcon = UGUITools.GetComponent<Image>(_needPanel, "ownMoneyIcon");
        _needMoneyText = UGUITools.GetComponent<Text>(_needPanel, "needNum");
        _ownMoneyText = UGUITools.GetComponent<Text>(_needPanel, "ownNum");
        _addMoneyBtn = UGUITools.GetComponent<Button>(_needPanel, "addBtn");
        _addMoneyBtn.onClick.AddListener(() =>
        {
            BuyUtil.GuildToGetCoin( (int)eCurrencyID.Sliver ,false);
        });

        _oneKeyStrengBtn = UGUITools.GetComponent<Button>(_needPanel, "oneKeyBtn");
        _oneKeyStrengTip = UGUITools.Find(_oneKeyStrengBtn.gameObject, "tip");
        // One-key strengthen checks only the grid returned by GetGridLowestStrengLevelInfo, and
        // only SATISFY sends the request; every other state shows a message.
        _oneKeyStrengBtn.onClick.AddListener(() =>
        {
            int materialState = GetOneKeyMaterialState();
            if (materialState == (int)MATERIAL_STATE.QIANGHUA_MAX)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1000668));
            }
            else if (materialState == (int) MATERIAL_STATE.ITEM_NOT_ENOUGH)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1000669));
            }
            else if (materialState == (int)MATERIAL_STATE.MONEY_NOT_ENOUGH)
            {
                string msg = LanguageManager.GetWord(9029);
                QuickTips.ShowMsg(msg);
            }
            else if (materialState == (int) MATERIAL_STATE.MAX_LEVEL)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1000670));
            }
            else if (materialState == (int) MATERIAL_STATE.SATISFY)
            {
                _equipControl.ReqOneKeyStrengthEquipHole();
            }
        });

        _strengBtn = UGUITools.GetComponent<Button>(_needPanel, "strengBtn");
        _strengTip = UGUITools.Find(_strengBtn.gameObject, "tip");
        // Single strengthen works on the selected slot; each failing state shows its own message,
        // and only SATISFY sends the request with the slot number.
        _strengBtn.onClick.AddListener(() =>
        {
            if (_curSelectSlot == -1)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1000671));
                return;
            }

            int materialState = GetStrengMaterialState();

            if (materialState == (int)MATERIAL_STATE.QIANGHUA_MAX)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1000668));
            }
            else if (materialState == (int)MATERIAL_STATE.ITEM_NOT_ENOUGH)
            {
                
                QuickTips.ShowMsg(LanguageManager.GetWord(1000669));
            }
            else if (materialState == (int) MATERIAL_STATE.MONEY_NOT_ENOUGH)
            {
                string msg = LanguageManager.GetWord(9029);
                QuickTips.ShowMsg(msg);
            }
            else if (materialState == (int) MATERIAL_STATE.MAX_LEVEL)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1000672));
            }
            else if (materialState == (int) MATERIAL_STATE.SATISFY)
            {
                _equipControl.ReqStrengthEquipHole((uint)_curSelectSlot);
            }
        });

        // item1 shows the current level's stats and item2 shows the next level's, as filled by
        // UpdateStrengView.
        for (int i = 0; i < 2; i++)
        {
            GameObject itemGo = UGUITools.Find(_rightPanel, string.Format("item{0}", i + 1));
            _baseInfoItems.Add(new EquipStrengBaseInfoItem(itemGo));
        }
    }

    /// <summary>
    /// Rebuilds the body preview when DisposeUIModel has cleared it, but only after InitView has
    /// set _go, so calling it before initialization does nothing.
    /// </summary>
    public void ReAddModel()
    {
        if (_go != null)
        {
            if (dyeRoleDisplay == null)
            {
                dyeRoleDisplay = new UIColoringModel(_roleDisplay);
            }
            PlayerFashionData fashionData = PlayerFashionData.GetSelfPlayerFashionDataInstance();
            this.dyeRoleDisplay.ShowCompleteBody(fashionData, 600, 450, new Vector3(), true, 1f, true, 180);
        }
    }

    /// <summary>
    /// Only equipment bag changes alter what this tab shows; other bag rooms are ignored.
    /// </summary>
    private void OnBagUpdate(object obj)
    {
        BagEvent bagEvent = (BagEvent)obj;
        if (bagEvent.roomType == ModelConst.Room_Type_EquipBag)
        {
            UpdateEquipView();
        }
    }

    /// <summary>
    /// Without a scene player nothing is drawn, not even the equipment cells.
    /// </summary>
    public void UpdateView()
    {
        if (Model.SelfScenePlayer == null)
        {
            return;
        }
        _nameText.text = Model.SelfScenePlayer.name;
        _lvText.text = "Lv." + Model.SelfScenePlayer.player.level;
        _roleIdText.text = Model.SelfScenePlayer.playerid.ToString();
        int FightValue = Model.SelfScenePlayer.player.combat;
        _fightValueText.text = FightValue.ToString();

        UpdateEquipView();

    }

    /// <summary>
    /// Redraws all eight cells and then sets the selection again, so a refresh keeps the chosen
    /// slot or, when none is chosen, selects position 0 (slot 0).
    /// </summary>
    private void UpdateEquipView()
    {
        for (int i = 0; i < 8; i++)
        {
            EquipStrengCell cell = GetCell(i);

            ItemInfo itemInfo = _bagModel.Equip.GetItem(_equipCellOrderList[i]);
            if (itemInfo != null)
            {
                // The backdrop image is hidden when the slot holds an item and shown when it is
                // empty.
                Util.GetComponent<Image>(_equipCellGoList[i].gameObject, "equipCell").gameObject.SetActive(false);
            }
            else
            { 
                Util.GetComponent<Image>(_equipCellGoList[i].gameObject, "equipCell").gameObject.SetActive(true);
            }
            // SetSlot gets the display position, while Index is set to the real slot; OnCellClick
            // and the strengthen request read Index.
            cell.SetSlot(itemInfo, i, ModelConst.Room_Type_EquipBag);
            cell.Index = _equipCellOrderList[i];

            EquipGridData data = EquipUtil.GetEquipGridInfo(_equipCellOrderList[i]);
            if (data != null)
            {
                cell.SetStrengLv(data.strength_level);
            }
        }

        // All highlights are cleared first, so only the remembered cell ends up highlighted.
        for (int i = 0; i < 8; i++)
        {
            var equipCell = GetCell(i);
            equipCell.IsSelect = false;
        }
        if (_curSelectCell != null)
        {
            UpdateStrengView();
            _curSelectCell.IsSelect = true;
        }
        else
        {
            // With no remembered cell, this acts as a click on position 0, which sets
            // _curSelectSlot and runs UpdateStrengView.
            OnCellClick(GetCell(0));
        }

        int suitAttachNum = EquipUtil.GetStrengSuitAttachNum();
        _equipSuitText.text = suitAttachNum.ToString();
    }

    private void EquipGridUpdate(object obj)
    {
        UpdateEquipView();
    }

    /// <summary>
    /// Cells are created lazily from the template and appended; UpdateEquipView asks for indices
    /// 0..7 in order, so each new cell lands at the index that was asked for.
    /// </summary>
    private EquipStrengCell GetCell(int index)
    {
        if (index < _cellList.Count)
        {
            return _cellList[index];
        }

        var cell = new EquipStrengCell();
        cell.go = UGUITools.AddChild(_equipCellParent, _cellTemplate);
        cell._onClick = OnCellClick;
        _cellList.Add(cell);

        return cell;
    }

    /// <summary>
    /// Non-strengthen cells are ignored. A click on a new cell moves the highlight and reloads the
    /// right panel; a second click on the selected cell opens its item tip instead.
    /// </summary>
    private void OnCellClick(CellBase cell)
    {
        EquipStrengCell strengCell = cell as EquipStrengCell;
        if (strengCell == null)
        {
            return;
        }
        _curSelectSlot = strengCell.Index;

        if (strengCell != _curSelectCell)
        {
            if (_curSelectCell != null)
            {
                _curSelectCell.IsSelect = false;
            }
            _curSelectCell = strengCell;
            UpdateStrengView();
        }
        else
        {
			ItemCellUtil.OnClickCell(_curSelectCell, ItemMenuType.Use, TipCloseOptions.Out);
        }
        _curSelectCell.IsSelect = true;
    }

	/// <summary>
	/// Called by the level-change event, which may arrive before the left panel is built, hence the
	/// null check.
	/// </summary>
	private void UpdateLv(object data)
	{
		if (_lvText != null)
		{
			_lvText.text = "Lv." + Model.SelfScenePlayer.player.level;
		}
	}

    private void SelfFightValueChange(object obj)
    {
        if ( _fightValueText != null )
        {
            int FightValue = Model.SelfScenePlayer.player.combat;
            _fightValueText.text = FightValue.ToString();
        }
    }


    /// <summary>
    /// Part enums and strengthen configs are keyed by slot + 1, so slot 0 is looked up as part 1.
    /// The current and next level configs are loaded here and cached for UpdateStrengMaterial and
    /// GetStrengMaterialState.
    /// </summary>
    private void UpdateStrengView()
    {
        _curSelectTitle.text = string.Format(LanguageManager.GetWord(1000673), ItemUtil.GetEquipPartName((EquipEnum)(_curSelectSlot + 1)));
        _curEquipGridData = EquipUtil.GetEquipGridInfo(_curSelectSlot);
        uint level = _curEquipGridData.strength_level;

        _curStrengConfig = _equipModel.GetEquipGridStrengConfig(_curSelectSlot + 1, level);
        _nextStrengConfig = _equipModel.GetEquipGridStrengConfig(_curSelectSlot + 1, level + 1);
        if (_curStrengConfig != null)
        {
            _baseInfoItems[0].SetData(_curStrengConfig, 0);
        }
        else
        {
            // With no config for the current level, item1 is given the slot instead of a config.
            _baseInfoItems[0].SetData(null, _curSelectSlot);
        }

        if (_nextStrengConfig != null)
        {
            _baseInfoItems[1].SetData(_nextStrengConfig, 0);
        }
        UpdateStrengMaterial();

        // The cost panel is shown only when the slot holds an item; otherwise the no-equipment
        // panel takes its place.
        var itemInfo = _bagModel.Equip.GetItem(_curSelectSlot);
        Util.SetActiveExt(_needPanel, itemInfo != null);
        Util.SetActiveExt(_noEquipPanel, itemInfo == null);
    }
    /// <summary>
    /// Cost texts are filled only when a next level exists; the two button tips are always
    /// recomputed.
    /// </summary>
    private void UpdateStrengMaterial()
    {
        if (_nextStrengConfig != null)
        {
            ConfigFormulasconfig formula = ConfigManager.GetConfig<ConfigFormulasconfig>(_nextStrengConfig.CostId);
            // CostList[0] holds {item id, amount} and CostMoney holds {currency id, amount}. For
            // example, owning 3 of a required 5 shows "3/5" in red, shows the add icon and dims
            // the item to 0.4 alpha.
            _needCoreCell.templateId = formula.CostList[0][0];
            int own = BagModel.NumOwn(formula.CostList[0][0]);
            int need = formula.CostList[0][1];
            _needNumText.text = string.Format("{0}/{1}", own, need);

            if (own >= need)
            {
                _needNumText.color = Color.green;
                _needAddGo.SetActive(false);
                _needCoreCell.SetAlpha(1);
            }
            else
            {
                _needNumText.color = Color.red;
                _needAddGo.SetActive(true);
                _needCoreCell.SetAlpha(0.4f);
            }

            int ownMoney = _bagModel.OwnMoney(formula.CostMoney[0]);
            int needMoney = formula.CostMoney[1];

            _needMoneyText.text = needMoney.ToString();
            _ownMoneyText.text = ownMoney.ToString();
            MoneyUtil.GetMoneyIconSprite(_needMoneyIcon, formula.CostMoney[0]);
            MoneyUtil.GetMoneyIconSprite(_ownMoneyIcon, formula.CostMoney[0]);

            // Owned money is drawn in dark blue when it covers the cost and in red when it does
            // not.
            _ownMoneyText.color = ownMoney >= needMoney
                ? ColorUtil.HtmlColorToUnityColor("#153a60")
                : ColorUtil.HtmlColorToUnityColor("#b50d0d");
        }

        int state = GetStrengMaterialState();
        Util.SetActiveExt(_strengTip, state == (int)MATERIAL_STATE.SATISFY);

        int oneKeyState = GetOneKeyMaterialState();
        Util.SetActiveExt(_oneKeyStrengTip, oneKeyState == (int)MATERIAL_STATE.SATISFY);


    }

    /// <summary>
    /// Checks run in a fixed order: the player-level cap first, then whether a next level exists,
    /// then the item, then money. So a grid at a cap of 20 reports QIANGHUA_MAX even when materials
    /// suffice, and lacking both the item and money reports ITEM_NOT_ENOUGH.
    /// </summary>
    private int GetStrengMaterialState() 
    {
        int level = RoleControl.SelfData._level;
        var growthConfig = ConfigManager.GetConfig<ConfigPlayergrowth>(level);
        EquipGridData gridData = EquipUtil.GetEquipGridInfo(_curSelectSlot);
        if (gridData != null && gridData.strength_level >= growthConfig.EquipStrengthLimit)
        {
            return (int)MATERIAL_STATE.QIANGHUA_MAX;
        }

        if (_nextStrengConfig != null)
        {
            ConfigFormulasconfig formula = ConfigManager.GetConfig<ConfigFormulasconfig>(_nextStrengConfig.CostId);
            int own = BagModel.NumOwn(formula.CostList[0][0]);
            int need = formula.CostList[0][1];
            if (own < need)
            {
                return (int)MATERIAL_STATE.ITEM_NOT_ENOUGH;
            }

            int ownMoney = _bagModel.OwnMoney(formula.CostMoney[0]);
            int needMoney = formula.CostMoney[1];

            if (ownMoney < needMoney) {
                return (int)MATERIAL_STATE.MONEY_NOT_ENOUGH;
            }
        }
        else 
        {
            return (int)MATERIAL_STATE.MAX_LEVEL;
        }
        return (int)MATERIAL_STATE.SATISFY;
    }

    /// <summary>
    /// Same checks as GetStrengMaterialState, applied to the pair returned by EquipUtil: element 0
    /// is used as the slot (looked up as part slot + 1) and element 1 as that grid's strength
    /// level.
    /// </summary>
    private int GetOneKeyMaterialState()
    {
        List<uint> gridInfo = EquipUtil.GetGridLowestStrengLevelInfo();
        int level = RoleControl.SelfData._level;
        var growthConfig = ConfigManager.GetConfig<ConfigPlayergrowth>(level);

        if (gridInfo[1] >= growthConfig.EquipStrengthLimit)
        {
            return (int)MATERIAL_STATE.QIANGHUA_MAX;
        }

        ConfigStrengthequipconfig nextStrengthConfig = _equipModel.GetEquipGridStrengConfig((int)gridInfo[0] + 1, gridInfo[1] + 1);
        if (nextStrengthConfig != null)
        {
            ConfigFormulasconfig formula = ConfigManager.GetConfig<ConfigFormulasconfig>(nextStrengthConfig.CostId);
            int own = BagModel.NumOwn(formula.CostList[0][0]);
            int need = formula.CostList[0][1];
            if (own < need)
            {
                return (int)MATERIAL_STATE.ITEM_NOT_ENOUGH;
            }

            int ownMoney = _bagModel.OwnMoney(formula.CostMoney[0]);
            int needMoney = formula.CostMoney[1];

            if (ownMoney < needMoney)
            {
                return (int)MATERIAL_STATE.MONEY_NOT_ENOUGH;
            }
        }
        else
        {
            return (int)MATERIAL_STATE.MAX_LEVEL;
        }
        return (int)MATERIAL_STATE.SATISFY;
    }


 

    /// <summary>
    /// Listeners are registered before the first refresh, so events raised during the refresh are
    /// already handled.
    /// </summary>
    protected override void OnShow()
    {
        base.OnShow();
        AddListener();

        ReAddModel();

        UpdateView();
    }

    /// <summary>
    /// With _curSelectCell cleared, the next UpdateEquipView selects position 0 again; the upgrade
    /// effects played on the window are hidden as well.
    /// </summary>
    protected override void OnHide()
    {
        base.OnHide();

        RemoveListener();

        _curSelectCell = null;
        _curSelectSlot = 0;
        EffectUtil.HideEffect<WndEquip>( ViewManager.Get<WndEquip>() );
    }

    /// <summary>
    /// Fetched from ModelManager on every access instead of being cached.
    /// </summary>
    private RoleModel Model
    {
        get
        {
            return ModelManager.Get<RoleModel>();
        }
    }

    /// <summary>
    /// After this ReAddModel creates a new preview; without it, ReAddModel reuses the old one.
    /// </summary>
    public void DisposeUIModel()
    {
        if ( dyeRoleDisplay != null )
        {
            dyeRoleDisplay.Dispose();
            dyeRoleDisplay = null;
        }
    }

    /// <summary>
    /// Disposes the preview, the lazily created cells and the cost item cell before the base class
    /// cleans up.
    /// </summary>
    public override void OnDispose()
    {
        DisposeUIModel();

        for (var i = 0; i < _cellList.Count; i++)
        {
            _cellList[i].Dispose();
        }
        _cellList.Clear();

        _needCoreCell.Dispose();

        base.OnDispose();
    }


    /// <summary>
    /// Failure states are negative and success is 0; the click handlers and tip logic compare them
    /// as ints.
    /// </summary>
    private enum MATERIAL_STATE
    {
        ITEM_NOT_ENOUGH = -3,
        MONEY_NOT_ENOUGH = -2,
        MAX_LEVEL = -1,
        SATISFY = 0,
        QIANGHUA_MAX = -4
    }

}
