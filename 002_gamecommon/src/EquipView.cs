/*
 * Drives the equipment panel for the local player. Init runs once to find the UI parts and wire
 * the buttons. Show registers the events, activates the panel, fills the cells and builds the role
 * model, and Hide undoes each of these steps. UpdateView maps eight display positions to
 * equip-room slots through _equipCellOrderList, creates cells on demand, and refreshes the suit
 * counts, the player info and one special cell. Bag, rename, money and player-created events call
 * back into UpdateView or into narrower refreshes while the panel is shown.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using game_common.net_msg;

public class EquipView
{
    /// <summary>
    /// Guards Show and Hide so events are registered and removed only once; UpdateView does nothing
    /// while this is false.
    /// </summary>
    bool _isShow;
    int _page;

    GameObject _go;
    GameObject _cellParent;
    GameObject _cellTemplate;  // 装备格子
	GameObject _numTemplate;

    BagModel _bagModel;

    /// <summary>
    /// Indexed by display position 0..7; GetCell fills it lazily in that order.
    /// </summary>
    List<BagEquipItemCell> _cellList;
    List<ItemCell> _specialCellList; // 翅膀，灵体等特殊格子
	/// <summary>
	/// Destroyed and cleared in Hide; OnSelfInit only deactivates them.
	/// </summary>
	List<GameObject> _numGos;

    // 玩家
    GameObject _roleDisplay;//模型显示
    GameObject _combatParent;

	/// <summary>
	/// Rebuilt from scratch by each ShowModel call and disposed in Hide, so at most one display
	/// exists at a time.
	/// </summary>
	UIColoringModel dyeRoleDisplay;

    Text _name;
    Text _lev;
    Text _id;

    Text _silver;
    Text _yuanBao;
    Text _bindYuanBao;

    Image _carrerIcon;
    
    private Button _careerBtn;
    private Button _strengSuitBtn;
    private Button _stoneSuitBtn;
	private Button _starSuitBtn;

    private Text _strengText;
    private Text _stoneText;
	private Text _starText;
    private Text _textFightValue;
    private List<string> _tips = new List<string>()
    {ConfigManager.GetConfig<ConfigLanguage>(1001).Descript,
    ConfigManager.GetConfig<ConfigLanguage>(1003).Descript,
    ConfigManager.GetConfig<ConfigLanguage>(1005).Descript,
    ConfigManager.GetConfig<ConfigLanguage>(1007).Descript,
    ConfigManager.GetConfig<ConfigLanguage>(1002).Descript,
    ConfigManager.GetConfig<ConfigLanguage>(1004).Descript,
    ConfigManager.GetConfig<ConfigLanguage>(1006).Descript,
    ConfigManager.GetConfig<ConfigLanguage>(1007).Descript};

    private Image imgWing;

    /// <summary>
    /// Display position i shows equip slot _equipCellOrderList[i]: position 1 shows slot 4 and
    /// position 4 shows slot 1, while the other positions map to themselves. UpdateView's count of
    /// 8 depends on this list having eight entries.
    /// </summary>
    private List<int> _equipCellOrderList = new List<int>() { 0,4,2,3,1,5,6,7 };

    #region OpenAfterShine
    
    static UnityAction nameChange;
    static UnityAction ceerChange;
    static UnityAction positionChange;
    static Action<GameObject> strengUse;
    static Action<GameObject> stoneUse;
    static Action<GameObject> clickWeapen;
    static Action<GameObject> clickEquipment;

    #endregion
    /// <summary>
    /// Runs once: a second call, or a call with a null object, returns at once. The panel keeps the
    /// _isShow state, so it stays hidden until Show is called.
    /// </summary>
    public void Init(GameObject go)
    {
        if (null != _go || null == go)
        {
            return;
        }
        _go = go;
        _go.SetActive(_isShow);
       

        // Cached here because OnMoneyChange reads money from this model on every money event.
        _bagModel = ModelManager.Get<BagModel>();

        _cellList = new List<BagEquipItemCell>();
        _specialCellList = new List<ItemCell>();

        _cellParent = UGUITools.Find(_go, "cells");
        _cellTemplate = UGUITools.Find(_go, "EquipCell");

        _roleDisplay = UGUITools.Find(_go, "roleDisplay");

        // 玩家自身
        _name = UGUITools.GetComponent<Text>(_go, "Role/nameText");
        _lev = UGUITools.GetComponent<Text>(_go, "Role/levelText");
        _id = UGUITools.GetComponent<Text>(_go, "ID/roleIdText");
        _silver = UGUITools.GetComponent<Text>(_go, "silver");
        _yuanBao = UGUITools.GetComponent<Text>(_go, "yuanBao");
        _bindYuanBao = UGUITools.GetComponent<Text>(_go, "bindYuanBao");
        _combatParent = UGUITools.Find(_go, "combat");

        _numGos = new List<GameObject>();
        _numTemplate = UGUITools.Find(_go, "combat/fight1");



        _careerBtn = UGUITools.GetComponent<Button>(_go, "Role/careerBtn");
        _careerBtn.onClick.AddListener(CareerBtnClickHandler);

        _carrerIcon = UGUITools.GetComponent<Image>(_go, "Role/careerBtn/bg/bg2");
        _textFightValue = UGUITools.GetComponent<Text>(_go, "FightValue/fightValueText");

        _strengSuitBtn = UGUITools.GetComponent<Button>(_go, "equipStreng");
        // Each suit button reads the current attach count, builds that suit's description and
        // shows it in the shared tip window at (160, 0). Only the width differs: 300 here, 280 for
        // stone and 260 for star.
        _strengSuitBtn.onClick.AddListener(() =>
        {
            int attachNum = EquipUtil.GetStrengSuitAttachNum();
            string desc = EquipUtil.GetStrengSuitContent(attachNum);
            WndTip wndTip = ViewManager.Get<WndTip>();
            wndTip.textAnchor = TextAnchor.MiddleLeft;
            wndTip.width = 300;
            wndTip.height = 60;
            wndTip.Show(desc, HorizontalWrapMode.Wrap, VerticalWrapMode.Overflow, TextAnchor.MiddleLeft);
            wndTip.SetXy(160, 0);
        });
        _strengText = UGUITools.GetComponent<Text>(_strengSuitBtn.gameObject, "Text");
        _stoneSuitBtn = UGUITools.GetComponent<Button>(_go, "equipStone");
        _stoneSuitBtn.onClick.AddListener(() =>
        {
            int attachNum = EquipUtil.GetStoneSuitAttachNum();
            string desc = EquipUtil.GetStoneSuitContent(attachNum);
            WndTip wndTip = ViewManager.Get<WndTip>();
            wndTip.textAnchor = TextAnchor.MiddleLeft;
            wndTip.width = 280;
            wndTip.height = 60;
            wndTip.Show(desc, HorizontalWrapMode.Wrap, VerticalWrapMode.Overflow, TextAnchor.MiddleLeft);
            wndTip.SetXy(160, 0);
        });
        _stoneText = UGUITools.GetComponent<Text>(_stoneSuitBtn.gameObject, "Text");
		_starSuitBtn = UGUITools.GetComponent<Button>(_go, "equipStar");
		_starSuitBtn.onClick.AddListener(() =>
		{
            int attachNum = EquipUtil.GetEquipSuitStarAttachNum();
			string desc = EquipUtil.GetEquipStarSuitContent(attachNum);
			WndTip wndTip = ViewManager.Get<WndTip>();
			wndTip.textAnchor = TextAnchor.MiddleLeft;
			wndTip.width = 260;
			wndTip.height = 60;
			wndTip.Show(desc, HorizontalWrapMode.Wrap, VerticalWrapMode.Overflow, TextAnchor.MiddleLeft);
			wndTip.SetXy(160, 0);
		});
		_starText = UGUITools.GetComponent<Text>(_starSuitBtn.gameObject, "Text");

        imgWing = UGUITools.GetComponent<Image>(_go, "gridBg/cellBg6/icon");

        //onClick empty
        InitEmptyItemClickFunc();
        UIUtil.SetClickFunc(_roleDisplay, delegate (GameObject g)
        {
            OnClickEmpty(g);
        });

        UIEventListener.Get(UGUITools.Find(_go, "mask"))._onClick = OnClickEmpty;

        // The silver and yuanbao buttons both call the same coin-acquire helper, passing only a
        // different money type.
        UIButton.Get(UGUITools.Find(_go, "_btnSilver"))._onClick = (obj) =>
        {
            BuyUtil.GuildToGetCoin((int)MONEY_TYPE.MONEY_TYPE_COIN, false);
        };
        UIButton.Get(UGUITools.Find(_go, "_btnYuanBao"))._onClick = (obj) =>
        {
            BuyUtil.GuildToGetCoin((int)MONEY_TYPE.MONEY_TYPE_YUANBAO, false);
        };

        // Called once here with null, so the handler runs before any event has been registered.
        onWingChange(null);
    }

    /// <summary>
    /// The YuLongRing and IceRing slot icons (equipCell + enum value) each open the gain-way window
    /// for item config 4101. These icons are active only while their slot is empty, which
    /// UpdateView controls.
    /// </summary>
    private void InitEmptyItemClickFunc()
    {
        int index = (int)SpecialEquipType.YuLongRing;
        GameObject YulongObj = UGUITools.Find(_go, "equipCells/equipCell" + index + "/icon");
        UIUtil.SetClickFunc(YulongObj, delegate (GameObject g)
        {
            ConfigItemBase cib = ConfigManager.GetConfig<ConfigItemBase>(4101); //玉龙戒
            ViewManager.Get<WndGainWay>().Show(cib);
        });

        int index2 = (int)SpecialEquipType.IceRing;
        GameObject IceObj = UGUITools.Find(_go, "equipCells/equipCell" + index2 + "/icon");
        UIUtil.SetClickFunc(IceObj, delegate (GameObject g)
        {
            ConfigItemBase cib2 = ConfigManager.GetConfig<ConfigItemBase>(4101);
            ViewManager.Get<WndGainWay>().Show(cib2);
        });
    }
    /// <summary>
    /// Hides the item tip only if it is visible; otherwise the click does nothing.
    /// </summary>
    private void OnClickEmpty(GameObject go)
    {
        WndItemTip wnd = ViewManager.Get<WndItemTip>();
        if (wnd.IsVisible)
        {
            wnd.IsVisible = false;
        }
    }

    /// <summary>
    /// Looks up the career config by the local player's model_id and shows its description in a
    /// popup. This assumes SelfScenePlayer is already set.
    /// </summary>
    void CareerBtnClickHandler()
    {
        ConfigCareerconfig data = ConfigManager.GetConfig<ConfigCareerconfig>(ModelManager.Get<RoleModel>().SelfScenePlayer.model_id);

        UIManager.Instance.ShowWnd<WndPopup>().Show(LanguageManager.GetWord(1000218), data.Descript, false, null);
    }

    /// <summary>
    /// Must stay paired with RemoveEvent, and Show and Hide call one each. selfPlayerCreated is
    /// registered with two handlers: OnSelfInit refreshes only the header, while OnObjUpdate
    /// rebuilds the whole view.
    /// </summary>
    public void AddEvent()
    {
        EventManager.Regist(EventEnum.selfPlayerCreated, OnSelfInit);
        EventManager.Regist(EventEnum.Rename, OnRename);

        EventManager.Regist(EventEnum.bagUpdate, OnBagUpdate);
        EventManager.Regist(EventEnum.selfPlayerCreated, OnObjUpdate);
        EventManager.Regist(EventEnum.PutOnWing, onWingChange);
		EventManager.Regist(EventEnum.OnWeaponChange, OnWeaponChnageHander);
        EventManager.Regist(EventEnum.MoneyUpdate, OnMoneyChange);
    }

    public void RemoveEvent()
    {
        EventManager.UnRegist(EventEnum.selfPlayerCreated, OnSelfInit);
        EventManager.UnRegist(EventEnum.Rename, OnRename);

        EventManager.UnRegist(EventEnum.bagUpdate, OnBagUpdate);
        EventManager.UnRegist(EventEnum.selfPlayerCreated, OnObjUpdate);
        EventManager.UnRegist(EventEnum.PutOnWing, onWingChange);
        EventManager.UnRegist(EventEnum.OnWeaponChange, OnWeaponChnageHander);
        EventManager.UnRegist(EventEnum.MoneyUpdate, OnMoneyChange);
    }

    /// <summary>
    /// _isShow must be set before UpdateView, because UpdateView returns early while the panel is
    /// hidden.
    /// </summary>
    public void Show()
    {
        if (_isShow)
        {
            return;
        }

        // A static flag on BagModel that stays true while this panel is open and is reset in Hide.
        BagModel.IsEquipOpen = true;
        _isShow = true;

        AddEvent();

        _go.SetActive(true);
        UpdateView();

        ShowModel();

        onWingChange(null);
    }

    /// <summary>
    /// Disposes any previous display before creating a new one on _roleDisplay, so repeated calls
    /// through OnSelfInit never stack models. The body is then drawn from the local player's
    /// fashion data.
    /// </summary>
    void ShowModel()
    {
        if (dyeRoleDisplay != null)
        {
            dyeRoleDisplay.Dispose();
            dyeRoleDisplay = null;
        }

        if (dyeRoleDisplay == null)
        {
            dyeRoleDisplay = new UIColoringModel(_roleDisplay);
        }

        PlayerFashionData data = PlayerFashionData.GetSelfPlayerFashionDataInstance();

        dyeRoleDisplay.ShowCompleteBody(data, 600, 450, new Vector3(0, 0, 0), true, 1f, true, 180);
    }

    /// <summary>
    /// Mirrors Show in reverse: it clears the flags, removes the events, hides the object, disposes
    /// the model and destroys the combat number objects.
    /// </summary>
    public void Hide()
    {
        if (!_isShow)
        {
            return;
        }

        BagModel.IsEquipOpen = false;
        _isShow = false;

        RemoveEvent();

        _go.SetActive(false);



        if (dyeRoleDisplay != null)
        {
            dyeRoleDisplay.Dispose();
            dyeRoleDisplay = null;
        }

        if (null != _numGos)
        {
            for (int i = 0; i < _numGos.Count; i++)
            {
                UnityEngine.Object.Destroy(_numGos[i]);
            }

            _numGos.Clear();
        }
    }

    

    void OnRename(object obj)
    {
        if (null != _name)
        {
            _name.text = ModelManager.Get<RoleModel>().SelfScenePlayer.name;
        }
    }

    void OnObjUpdate(object key)
    {
        if (key is int)
        {
            int sceneId = (int)key;
        }
        if (key is uint)
        {
            uint playerId = (uint)key;
        }

        UpdateView();
    }

	/// <summary>
	/// Casts the event argument straight to BagEvent and refreshes only for room type 3, the same
	/// room UpdateView reads equipment from.
	/// </summary>
	void OnBagUpdate(object obj)
	{
		BagEvent evt = (BagEvent)obj;
		if (evt.roomType == 3)
		{
			UpdateView();
		}
	}

    /// <summary>
    /// Reads every slot again on each call instead of applying a difference, so any bag event can
    /// simply call this method.
    /// </summary>
    void UpdateView()
    {
        if (!_isShow)
        {
            return;
        }

        #region 暂时所有装备都显示
        int count = 8;


        for (int i = 0; i < count; ++i)
        {
            // Cells are requested in order 0..7, so a newly created cell always lands at the index
            // it was asked for.
            BagEquipItemCell cell = GetCell(i);

            ItemInfo info = ModelManager.Get<BagModel>().Equip.GetItem(_equipCellOrderList[i]);
            // The cell gets the mapped equip slot as its slot, matching the item it shows.
            // Room 3 is never auto-locked.
            cell.SetSlot(info, _equipCellOrderList[i], 3);
            // The "add" icon under equipCell{i} shows only for an empty slot, and the cell icon
            // catches raycasts only when an item is present. For example, if slot 4 is empty at i
            // = 1, equipCell1/icon is active and the cell's icon ignores clicks.
            GameObject addCell = UGUITools.Find(_go, "equipCells/equipCell" + i + "/icon");
            if (null != addCell)
            {
                addCell.SetActive(info == null);
            }
            cell.SetIconRaycast(info != null);

            // The strength label changes only when grid info exists for the slot; otherwise the
            // text stays as it was.
            EquipGridData gridInfo = EquipUtil.GetEquipGridInfo(_equipCellOrderList[i]);
            if (gridInfo != null)
            {
                cell.SetStrengLv(gridInfo.strength_level);
            }
        }

        #endregion
        // Refreshes the header (model, career icon, name, level, id, money, combat) every time the
        // cells are redrawn.
        OnSelfInit(null);

        int strengNum = EquipUtil.GetStrengSuitAttachNum();
        int stoneNum = EquipUtil.GetStoneSuitAttachNum();
        int equipstarNum = EquipUtil.GetEquipSuitStarAttachNum();
        _strengText.text = strengNum.ToString();
        _stoneText.text = stoneNum.ToString();
        _starText.text = equipstarNum.ToString();

        // A single special cell, bound to slot 14 of room 3.
        for (int i = 0; i < 1; i++)
        {
            ItemCell cell = GetSpecialCell(i);

            ItemInfo info = null;
            switch (i)
            {
                case 0:
                    {
						info = ModelManager.Get<BagModel>().Equip.GetItem(14);
						cell.SetSlot(info, 14, 3);
                        break;
                    }
            }
        }
    }

    /// <summary>
    /// The career icon is made fully transparent first; CareerIconCallback sets alpha back to 1
    /// only when a sprite actually arrives. Without a scene player, the icon is cleared and every
    /// header text is set to empty.
    /// </summary>
    void OnSelfInit(object o)
    {
        ShowModel();
        Color c = _carrerIcon.color;
        c.a = 0;
        _carrerIcon.color = c;
        RoleModel model = ModelManager.Get<RoleModel>();
       

        int start = 0;
        if (null != model.SelfScenePlayer)
        {
            CareerUtil.GetCareerIconSprite(model.SelfScenePlayer.player.career, CareerIconCallback);
            _name.text = model.SelfScenePlayer.name;
            _lev.text = "Lv." + model.SelfScenePlayer.player.level.ToString();
            _id.text = model.SelfScenePlayer.playerid.ToString();
			OnMoneyChange(null);

            _textFightValue.text = model.SelfScenePlayer.player.combat.ToString();
        }
        else
        {
            CareerIconCallback(null, null);
            _name.text = string.Empty;
            _lev.text = string.Empty;
            _id.text = string.Empty;

            _silver.text = string.Empty;
            _yuanBao.text = string.Empty;
            _bindYuanBao.text = string.Empty;
        }


        // start is still 0 here, so this loop deactivates every combat number object.
        for (; start < _numGos.Count; start++)
        {
            _numGos[start].SetActive(false);

        }
    }

	/// <summary>
	/// Reads coin, yuanbao and bound yuanbao from the bag model each time; the event argument is
	/// not used.
	/// </summary>
	void OnMoneyChange(object obj)
	{
		_silver.text = _bagModel.OwnMoney((int)MONEY_TYPE.MONEY_TYPE_COIN).ToString();
		_yuanBao.text = _bagModel.OwnMoney((int)MONEY_TYPE.MONEY_TYPE_YUANBAO).ToString();
		_bindYuanBao.text = _bagModel.OwnMoney((int)MONEY_TYPE.MONEY_TYPE_BIND_YUANBAO).ToString();
	}

    /// <summary>
    /// The loader callback and the no-player path both end here. A null or non-sprite object leaves
    /// the icon without a sprite, so it stays transparent.
    /// </summary>
    void CareerIconCallback(UnityEngine.Object obj, string p)
    {
        Sprite sprite = obj as UnityEngine.Sprite;
        UGUITools.SetSprite(_carrerIcon, sprite);
        _carrerIcon.SetNativeSize();
        if (null != _carrerIcon.sprite)
        {
            Color c = _carrerIcon.color;
            c.a = 1;
            _carrerIcon.color = c;
        }
    }

    void OnWeaponChnageHander(object obj)
    {
    }

    void onWingChange(object obj)
    {
    }

    #region item cell

    /// <summary>
    /// Returns the cached cell for idx, or clones _cellTemplate under _cellParent and appends it. A
    /// click on the cell goes to OnCell.
    /// </summary>
    BagEquipItemCell GetCell(int idx)
    {
        if (idx < _cellList.Count)
        {
            return _cellList[idx];
        }

        BagEquipItemCell cell = new BagEquipItemCell();
        cell.go = UGUITools.AddChild(_cellParent, _cellTemplate);
        cell._onClick = OnCell;

        _cellList.Add(cell);
        return cell;
    }

    /// <summary>
    /// Uses the same template as the equipment cells but turns off the lvBg and strengLv children,
    /// because this cell is a plain ItemCell without a strength label.
    /// </summary>
    ItemCell GetSpecialCell(int idx)
    {
        if (idx < _specialCellList.Count)
        {
            return _specialCellList[idx];
        }

        ItemCell cell = new ItemCell();
        cell.go = UGUITools.AddChild(_cellParent, _cellTemplate);
        Util.SetActiveExt(UGUITools.Find(cell.go,"lvBg"), false);
        Util.SetActiveExt(UGUITools.Find(cell.go,"strengLv"), false);
        cell._onClick = OnCell;

        _specialCellList.Add(cell);
        return cell;
    }
    /// <summary>
    /// Every cell click opens the item menu with all options and TipCloseOptions.In.
    /// </summary>
    void OnCell(CellBase cell)
    {
        ItemCellUtil.OnClickCell(cell, ItemMenuType.All, TipCloseOptions.In);
    }

    #endregion
}
