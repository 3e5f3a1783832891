/*
 * Drives the left half of the role panel. It looks up its widgets once under a root GameObject,
 * then refreshes them from the role, bag, equip-util and fashion models. The constructor caches
 * the fashion model, builds the view through InitView and subscribes to event-manager events, so
 * bag, title, level and fashion changes redraw only the parts they affect. UpdateView is the full
 * refresh, and Reupdate also rebuilds the character preview through ReAddModel. Equip slots get
 * their cells lazily from GetCell and GetSpecialCell, which clone a template cell on first use and
 * reuse it afterwards.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;

public class WndRoleLeft
{
    /// <summary>
    /// Character preview wrapped around the roleDisplay node. It is created in InitView, recreated
    /// by ReAddModel when null, and disposed and set to null by Dispose.
    /// </summary>
    UIColoringModel dyeRoleDisplay = null;

    /// <summary>
    /// Cached once in the constructor. It supplies the fashion red-point state and the current
    /// weapon and wing fashion ids.
    /// </summary>
    private FashionModel _fashionModel;

    /// <summary>
    /// Every widget path below is resolved relative to go, so _go must be set before InitView runs.
    /// </summary>
    public WndRoleLeft(GameObject go)
    {
        _fashionModel = ModelManager.Get<FashionModel>();
        _go = go;
        InitView();

        // Handlers are registered after InitView, so they find the widgets already looked up.
        EventManager.Regist(EventEnum.bagUpdate, new Action<object>(OnBagUpdate));
        EventManager.Regist(EventEnum.OnSelfPlayerTitleUpdate, new Action<object>(OnPlayerTitleUpdate));
        EventManager.Regist(EventEnum.PutOnWing, new Action<object>(onWingChange));
        EventManager.Regist(EventEnum.OnChangeMyLevel, new Action<object>(UpdateLv));


        EventManager.Regist(EventEnum.OnNotReadTitleUpdate, new Action<object>(OnNotReadTitleUpdateCallback));
        // All six fashion-category events share one handler, because each of them only affects the
        // single fashion red point.
        EventManager.Regist(EventEnum.onFashionDataUpdate, new Action<object>(OnFashionDataUpdate));
        EventManager.Regist(EventEnum.onWeaponFashionDataUpdate, new Action<object>(OnFashionDataUpdate));
        EventManager.Regist(EventEnum.onWingFashionDataUpdate, new Action<object>(OnFashionDataUpdate));
        EventManager.Regist(EventEnum.onRoleHeadBgFashionDataUpdate, new Action<object>(OnFashionDataUpdate));
        EventManager.Regist(EventEnum.onChatBubbleFashionDataUpdate, new Action<object>(OnFashionDataUpdate));
        EventManager.Regist(EventEnum.onHeadIconFashionDataUpdate, new Action<object>(OnFashionDataUpdate));
    }

    private void OnNotReadTitleUpdateCallback(object obj)
    {
        UpdateTitleRedPoint();
    }

    private void OnFashionDataUpdate(object obj)
    {
        UpdateFashionRedPoint();
    }

    private void UpdateTitleRedPoint()
    {
    }

    /// <summary>
    /// Guards against the red-point image lookup having returned null. Otherwise the dot's
    /// visibility follows FashionNeedShowRedPoint each time this is called.
    /// </summary>
    private void UpdateFashionRedPoint()
    {
        if (_imgOpenFashionRedPoint == null)
        {
            return;
        }

        bool isActive = _fashionModel.FashionNeedShowRedPoint();
        _imgOpenFashionRedPoint.gameObject.SetActive(isActive);
    }

    // Role面板： left
    private void InitView()
    {
        // Both cell lists start empty and are filled by GetCell and GetSpecialCell during the
        // first UpdateEquipView.
        _cellList = new List<RoleEquipItemCell>();
        _specialCellList = new List<ItemCell>();

        // 称号面板
        _nameText = UGUITools.GetComponent<Text>(_go, "Role/nameText");
        _lvText = UGUITools.GetComponent<Text>(_go, "Role/levelText");
        _tileText = UGUITools.GetComponent<Text>(_go, "Title/titleBgImage/titleText");
        _careerImg = UGUITools.GetComponent<Image>(_go, "Role/careerBtn/bg/bg2");

        _careerBtn = UGUITools.GetComponent<Button>(_go, "Role/careerBtn");
        _careerBtn.onClick.AddListener(CareerBtnClickHandler);
        _shareBtn = UGUITools.GetComponent<Button>(_go, "shareBtn");
        _shareBtn.onClick.AddListener(ShareBtnClickHandler);

        _btnOpenFashion = UGUITools.GetComponent<Button>(_go, "btnOpenFashion");
        _imgOpenFashionRedPoint = UGUITools.GetComponent<Image>(_go, "btnOpenFashion/imgRedPoint");
        // The fashion button opens WndFashion and hides the whole WndRole window, whereas the
        // title button below only shows WndTitle.
        _btnOpenFashion.onClick.AddListener(() =>
        {
            UIManager.Instance.ShowWnd<WndFashion>();
            UIManager.Instance.HideWnd<WndRole>();
        });
        // The dot starts hidden until UpdateView or a bag or fashion event computes its real
        // state.
        _imgOpenFashionRedPoint.gameObject.SetActive(false);

        _btnOpenTitle = UGUITools.GetComponent<Button>(_go, "btnOpenTitle");
        _imgOpenTitleRedPoint = UGUITools.GetComponent<Image>(_btnOpenTitle.gameObject, "redPoint");
        _btnOpenTitle.onClick.AddListener(() =>
        {
            UIManager.Instance.ShowWnd<WndTitle>();
        });

        _choseTiltleBtn = UGUITools.GetComponent<Button>(_go, "Title/choseTitleBtn");
        // Assigning _onClick replaces whatever handler that UIButton held before, rather than
        // adding one more listener.
        UIButton.Get(_choseTiltleBtn.gameObject)._onClick = OnTitleName;

        UIButton.Get(UGUITools.Find(_go, "Role/renameBtn"))._onClick = OnClickRename;

        _equipCellParent = UGUITools.Find(_go, "equipCellParent");
        _cellTemplate = UGUITools.Find(_go, "equipCellParent/CommonItemCell");

        // 套装
        _strengSuitBtn = UGUITools.GetComponent<Button>(_go, "equipStreng");
        // The attach count is read at click time, so the tip reflects the equipment worn now. The
        // three suit buttons differ only in the EquipUtil queries they use and in tip width (300,
        // 280, 260); all three place the tip at (160, 0).
        _strengSuitBtn.onClick.AddListener(() =>
        {
            int attachNum = EquipUtil.GetStrengSuitAttachNum();
            string content = EquipUtil.GetStrengSuitContent(attachNum);

            WndTip wndTip = ViewManager.Get<WndTip>();
            wndTip.textAnchor = TextAnchor.MiddleLeft;
            wndTip.width = 300;
            wndTip.height = 60;
            wndTip.Show(content, HorizontalWrapMode.Wrap, VerticalWrapMode.Overflow, TextAnchor.MiddleLeft);
            wndTip.SetXy(160, 0);
        });
        _strengText = UGUITools.GetComponent<Text>(_strengSuitBtn.gameObject, "Text");
        _stoneSuitBtn = UGUITools.GetComponent<Button>(_go, "equipStone");
        _stoneSuitBtn.onClick.AddListener(() =>
        {
            int attachNum = EquipUtil.GetStoneSuitAttachNum();
            string content = EquipUtil.GetStoneSuitContent(attachNum);

            WndTip wndTip = ViewManager.Get<WndTip>();
            wndTip.textAnchor = TextAnchor.MiddleLeft;
            wndTip.width = 280;
            wndTip.height = 60;
            wndTip.Show(content, HorizontalWrapMode.Wrap, VerticalWrapMode.Overflow, TextAnchor.MiddleLeft);
            wndTip.SetXy(160, 0);
        });
        _stoneText = UGUITools.GetComponent<Text>(_stoneSuitBtn.gameObject, "Text");
        _starSuitBtn = UGUITools.GetComponent<Button>(_go, "equipStar");
        _starSuitBtn.onClick.AddListener(() =>
        {
            int attachNum = EquipUtil.GetEquipSuitStarAttachNum();
            string content = EquipUtil.GetEquipStarSuitContent(attachNum);

            WndTip wndTip = ViewManager.Get<WndTip>();
            wndTip.textAnchor = TextAnchor.MiddleLeft;
            wndTip.width = 260;
            wndTip.height = 60;
            wndTip.Show(content, HorizontalWrapMode.Wrap, VerticalWrapMode.Overflow, TextAnchor.MiddleLeft);
            wndTip.SetXy(160, 0);
        });
        _starText = UGUITools.GetComponent<Text>(_starSuitBtn.gameObject, "Text");

        // 翅膀显示
        imgWing = UGUITools.GetComponent<Image>(_go, "equipCells/equipCell" + CommonEquipNum + "/equipCell");

        // 装备
        for (int i = 0; i < 8; i++)
        {
            // Stores slot objects 0 to 7 in display order. A position in this list is the index
            // used for _equipCellOrderList, _tips and GetCell.
            GameObject equipGo = UGUITools.Find(_go, "equipCells/equipCell" + i);
            _equipCellGoList.Add(equipGo);
        }

        // Slots 20 and 21 are kept in a separate list. Each one only gets a click that shows its
        // own fixed localized message.
        for (int i = 20; i < 22; i++)
        {
            GameObject equipGo = UGUITools.Find(_go, "equipCells/equipCell" + i);
            _specialEquipCellGoList.Add(equipGo);

            if (i == 20)
            {
                UIEventListener.Get(equipGo)._onClick = (GameObject go) =>
                    {
                        QuickTips.ShowMsg(LanguageManager.GetWord(1001840));
                    };
            }
            else if (i == 21)
            {
                UIEventListener.Get(equipGo)._onClick = (GameObject go) =>
                    {
                        QuickTips.ShowMsg(LanguageManager.GetWord(1001841));
                    };
            }
        }

        // 战力
        _fightValueContainerGo = UGUITools.Find(_go, "bg/fightValueContainer");
        _fightValueImgGo = UGUITools.Find(_go, "bg/fightValueContainer/fight1");

        // 模型
        _roleDisplay = UGUITools.Find(_go, "roleDisplay");

        dyeRoleDisplay = new UIColoringModel(_roleDisplay);

        // Runs after every widget is looked up, because the wing handler and the click wiring
        // depend on those nodes.
        onWingChange(null);
        InitEmptyItemClickFunc();
    }

    /// <summary>
    /// The placeholder images of display slots 6 and 7 both open the gain-way window for item
    /// config 4101 when clicked.
    /// </summary>
    private void InitEmptyItemClickFunc()
    {
        int equipIndex = 6;
        GameObject bufPostion1 = UGUITools.Find(_go, "equipCells/equipCell" + equipIndex + "/equipCell");
        UIUtil.SetClickFunc(bufPostion1, g =>
        {
            ConfigItemBase itemBase = ConfigManager.GetConfig<ConfigItemBase>(4101);
            ViewManager.Get<WndGainWay>().Show(itemBase);
        });

        equipIndex = 7;
        GameObject bufPostion2 = UGUITools.Find(_go, "equipCells/equipCell" + equipIndex + "/equipCell");
        UIUtil.SetClickFunc(bufPostion2, g =>
        {
            ConfigItemBase itemBase = ConfigManager.GetConfig<ConfigItemBase>(4101);
            ViewManager.Get<WndGainWay>().Show(itemBase);
        });
    }

    /// <summary>
    /// Does nothing without a scene player. Below RenameOpenLevel it shows a tip that starts with
    /// that level number, e.g. "30" followed by the localized text when the level is 30. Only after
    /// both checks does it open WndRename.
    /// </summary>
    private void OnClickRename(GameObject go)
    {
        if (Model.SelfScenePlayer == null)
        {
            return;
        }
        if (Model.SelfScenePlayer.player.level < GlobalDefine.RenameOpenLevel)
        {
            QuickTips.ShowMsg(GlobalDefine.RenameOpenLevel + LanguageManager.GetWord(1001764));
            return;
        }
        ViewManager.Get<WndRename>().Show(null);
    }

    private void OnTitleName(GameObject go)
    {
        UIManager.Instance.ShowWnd<WndTitlePopup>();
    }

    /// <summary>
    /// Does nothing when _go is null. It re-finds roleDisplay and recreates the preview if either
    /// is missing, which covers a call after Dispose. It then renders the self player's full
    /// fashion body at 600 by 450.
    /// </summary>
    public void ReAddModel()
    {
        if (_go != null)
        {
            if (_roleDisplay == null)
            {
                _roleDisplay = UGUITools.Find(_go, "roleDisplay");
            }

            if (dyeRoleDisplay == null)
            {
                dyeRoleDisplay = new UIColoringModel(_roleDisplay);
            }

            int selfPlayerResId = RoleControl.SelfData.ResId;
            int curUsingFashinId = RoleControl.SelfData.CurUsingFashionData.fashion_id;

            int selfPlayerRaceId = RoleControl.SelfData.CurFashionData.clothes;
            int selfPlayeHolyId = RoleControl.SelfData.SyncData.holy_id;
            int selfModelId = RoleControl.SelfData.SyncData.model_id;
            int curWeaponFashionId = _fashionModel.curUsingWeaponFashionId;
            int curColorId = _fashionModel.curUsingWeaponColorId;
            int weaponId = RoleControl.SelfData.weaponId;

            int curWingModeId = _fashionModel.curUsingWingFashionId;
            int curWingColorId = _fashionModel.curUsingWingColorId;
            int wingId = RoleControl.SelfData.WingId;

            PlayerFashionData playerFashionData = PlayerFashionData.GetSelfPlayerFashionDataInstance();
            dyeRoleDisplay.ShowCompleteBody(playerFashionData, 600, 450);
        }
    }

    /// <summary>
    /// Rebuilds the preview first, then texts and equipment, then wing state.
    /// </summary>
    public void Reupdate()
    {
        ReAddModel();
        UpdateView();
        onWingChange(null);
    }

    const int CommonEquipNum = 6;
    /// <summary>
    /// Maps display slot i to an equip-bag slot id. Display 1 reads bag slot 4 and display 4 reads
    /// bag slot 1; slots 0, 2, 3, 5, 6 and 7 map to themselves.
    /// </summary>
    List<int> _equipCellOrderList = new List<int> { 0, 4, 2, 3, 1, 5, 6, 7 };
    List<GameObject> _equipCellGoList = new List<GameObject>();
    List<GameObject> _specialEquipCellGoList = new List<GameObject>();
    /// <summary>
    /// Hover tips for each display slot. They are read from language config by the field
    /// initializer, which runs before the constructor body.
    /// </summary>
    List<string> _tips = new List<string> { ConfigManager.GetConfig<ConfigLanguage>(1001).Descript,
                                                ConfigManager.GetConfig<ConfigLanguage>(1002).Descript,
                                                ConfigManager.GetConfig<ConfigLanguage>(1003).Descript,
                                                ConfigManager.GetConfig<ConfigLanguage>(1004).Descript,
                                                ConfigManager.GetConfig<ConfigLanguage>(1005).Descript,
                                                ConfigManager.GetConfig<ConfigLanguage>(1006).Descript,
                                                ConfigManager.GetConfig<ConfigLanguage>(1007).Descript ,
                                                ConfigManager.GetConfig<ConfigLanguage>(1007).Descript };
    /// <summary>
    /// go must be one of the eight slot objects in _equipCellGoList. Any other object gives IndexOf
    /// -1, and _tips[-1] throws. The tip is placed 50 UI units left of the pointer.
    /// </summary>
    void EquipCellDownHandler(GameObject go)
    {
        int index = _equipCellGoList.IndexOf(go);

        Vector3 pos = PositionUtil.ScreenPos2UIPos(Input.mousePosition);
        pos -= new Vector3(50, 0, 0);

        UIManager.Instance.GetWndIntance<WndBaseTips>().Show(_tips[index], pos);
    }

    void EquipCellUpHandler(GameObject go)
    {
        UIManager.Instance.HideWnd<WndBaseTips>();
    }

    #region Call Back

    /// <summary>
    /// Only changes to the equip-bag room redraw the slots, but every bag update rechecks the
    /// fashion red point.
    /// </summary>
    void OnBagUpdate(object obj)
    {
        // A hard cast, so a payload that is not a BagEvent throws InvalidCastException.
        BagEvent e = (BagEvent)obj;
        if (ModelConst.Room_Type_EquipBag == e.roomType)
        {
            UpdateEquipView();
        }

        UpdateFashionRedPoint();
    }

    /// <summary>
    /// Shows localized fallback text when no title is in use; otherwise it shows the title's name.
    /// It skips everything if the title text was not found.
    /// </summary>
    void OnPlayerTitleUpdate(object obj)
    {
        if (null == _tileText)
        {
            return;
        }

        TitleModel model = ModelManager.Get<TitleModel>();
        if (model.UsingTitle == null)
        {
            _tileText.text = LanguageManager.GetWord(1000313);
            return;
        }
        _tileText.text = model.UsingTitle.Name;
    }

    #endregion

    /// <summary>
    /// Needs a scene player and returns early without one. The career icon arrives later through
    /// CareerIconCallback.
    /// </summary>
    public void UpdateView()
    {
        if (Model.SelfScenePlayer == null)
        {
            return;
        }
        
        _nameText.text = Model.SelfScenePlayer.name;
        _lvText.text = "Lv." + Model.SelfScenePlayer.player.level.ToString();

        OnPlayerTitleUpdate(null);
        CareerUtil.GetCareerIconSprite(Model.SelfScenePlayer.player.career, CareerIconCallback);
        UpdateEquipView();

        UpdateTitleRedPoint();
        UpdateFashionRedPoint();
    }

    /// <summary>
    /// For each display slot, the placeholder image is shown only when the slot is empty, and the
    /// icon takes raycasts only when an item is present. The strength level is applied only when
    /// EquipUtil returns grid data. The three suit counters are then rewritten from EquipUtil.
    /// </summary>
    private void UpdateEquipView()
    {
        BagModel bagModel = ModelManager.Get<BagModel>();
        int i;
        RoleEquipItemCell cell;
        ItemInfo item;

        // Example: for i = 1 the item comes from bag slot 4, but it fills cell 1 and
        // _equipCellGoList[1].
        for (i = 0; i < 8; i++)
        {
            cell = GetCell(i);
            item = bagModel.Equip.GetItem(_equipCellOrderList[i]);

            Util.GetComponent<Image>(_equipCellGoList[i].gameObject, "equipCell").gameObject.SetActive(null == item);
            cell.SetSlot(item, i, ModelConst.Room_Type_EquipBag, true);
            cell.SetIconRaycast(!(item == null));
            EquipGridData equipGridData = EquipUtil.GetEquipGridInfo(_equipCellOrderList[i]);
            if (equipGridData != null)
            {
                cell.SetStrengLv(equipGridData.strength_level);
            }
        }

        int strengSuitNum = EquipUtil.GetStrengSuitAttachNum();
        int stoneSuitNum = EquipUtil.GetStoneSuitAttachNum();
        int starSuitNum = EquipUtil.GetEquipSuitStarAttachNum();
        _strengText.text = strengSuitNum.ToString();
        _stoneText.text = stoneSuitNum.ToString();
        _starText.text = starSuitNum.ToString();

        // The loop runs once and binds special cell 0 to equip-bag slot 14.
        for (i = 0; i < 1; i++)
        {
            ItemCell cell1 = GetSpecialCell(i);
            ItemInfo item1 = null;

            if (i == 0)
            {
                item1 = bagModel.Equip.GetItem(14);
                cell1.SetSlot(item1, 14, ModelConst.Room_Type_EquipBag, true);
            }

            if (null != item1)
            {
                Util.GetComponent<Image>(_equipCellGoList[i].gameObject, "equipCell").gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Returns the cached cell for index. Otherwise it clones the template under the parent and
    /// appends it. Indexes must be requested in order from 0: a new cell is appended at position
    /// Count, not at index.
    /// </summary>
    RoleEquipItemCell GetCell(int index)
    {
        if (index < _cellList.Count)
        {
            return _cellList[index];
        }

        RoleEquipItemCell cell = new RoleEquipItemCell();
        cell.go = UGUITools.AddChild(_equipCellParent, _cellTemplate);
        cell._onClick = OnCellClick;
        _cellList.Add(cell);

        return cell;
    }

    private void OnCellClick(CellBase cell)
    {
        ItemCellUtil.OnClickCell(cell, ItemMenuType.Use, TipCloseOptions.Out);
    }

    /// <summary>
    /// Same caching rule as GetCell. New special cells also hide the level background and
    /// strength-level children of the cloned template.
    /// </summary>
    ItemCell GetSpecialCell(int index)
    {
        if (index < _specialCellList.Count)
        {
            return _specialCellList[index];
        }

        ItemCell cell = new ItemCell();
        cell.go = UGUITools.AddChild(_equipCellParent, _cellTemplate);
        Util.SetActiveExt(UGUITools.Find(cell.go, "lvBg"), false);
        Util.SetActiveExt(UGUITools.Find(cell.go, "strengLv"), false);
        cell._onClick = OnCellClick;
        _specialCellList.Add(cell);

        return cell;
    }

    /// <summary>
    /// The as-cast yields null for an asset that is not a Sprite, and that null is passed straight
    /// to SetSprite.
    /// </summary>
    private void CareerIconCallback(UnityEngine.Object obj, string p)
    {
        Sprite sp = obj as Sprite;
        UGUITools.SetSprite(_careerImg, sp);
    }


    /// <summary>
    /// The getter reads _go without a null check, while the setter silently ignores a null _go.
    /// </summary>
    public bool Active
    {
        get
        {
            return _go.activeSelf;
        }

        set
        {
            if (_go != null)
            {
                _go.SetActive(value);
            }
        }
    }

    /// <summary>
    /// Resolves RoleModel from ModelManager on every access instead of caching it.
    /// </summary>
    private RoleModel Model
    {
        get
        {
            return ModelManager.Get<RoleModel>();
        }
    }

    private GameObject _go;

    private Text _nameText;
    private Text _lvText;

    private Text _tileText;
    private Button _choseTiltleBtn;
    private Button _shareBtn;
    private Button _careerBtn;

    private Button _strengSuitBtn;
    private Button _stoneSuitBtn;
    private Button _starSuitBtn;
    private Button _btnOpenTitle;
    private Button _btnOpenFashion;

    private Text _strengText;
    private Text _stoneText;
    private Text _starText;

    private Image _careerImg;
    private Image _imgOpenTitleRedPoint;
    private Image _imgOpenFashionRedPoint;

    private GameObject _fightValueContainerGo;
    private GameObject _fightValueImgGo;

    private GameObject _roleDisplay;

    private GameObject _equipCellParent;
    private GameObject _cellTemplate;
    private List<RoleEquipItemCell> _cellList;
    private List<ItemCell> _specialCellList;

    //翅膀
    private Image imgWing;

    /// <summary>
    /// 翅膀改变
    /// </summary>
    /// <param name="obj"></param>
    void onWingChange(object obj)
    {
    }

    /// <summary>
    /// Refreshes only the level text. It assumes SelfScenePlayer is set whenever _lvText exists.
    /// </summary>
    void UpdateLv(object data)
    {
        if (_lvText != null)
        {
            _lvText.text = "Lv." + Model.SelfScenePlayer.player.level.ToString();
        }
    }

    void ShareBtnClickHandler()
    {
    }

    void CareerBtnClickHandler()
    {

        // Looks up the career config by the scene player's model_id and shows its description in a
        // popup with a localized title.
        ConfigCareerconfig career = ConfigManager.GetConfig<ConfigCareerconfig>(ModelManager.Get<RoleModel>().SelfScenePlayer.model_id);
        UIManager.Instance.GetWndIntance<WndPopup>().Show(LanguageManager.GetWord(1000218), career.Descript, false);
    }

    #region Dispose

    /// <summary>
    /// Assumes the preview exists, since it is used without a null check. After this, ReAddModel
    /// can recreate it.
    /// </summary>
    public void Dispose()
    {

        dyeRoleDisplay.Dispose();
        dyeRoleDisplay = null;

    }

    #endregion
}
