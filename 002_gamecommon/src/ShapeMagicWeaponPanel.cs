/*
 * Drives a sub-view for a magic weapon split into two halves. The left half shows the 3D model,
 * name, fight value, skills, a hide switch and an equip button. The right half has tabs that
 * switch between an upgrade page (attribute rows, level bar, material list, single and one-key
 * feed buttons) and a change page that lists consumable items. InitView looks up every widget and
 * attaches click handlers; OnVisible registers event handlers and refreshes everything, and
 * OnInvisible unregisters them, drops the model and clears the material selection. User actions
 * send requests through MagicWeaponControl, and the panel repaints in the handlers bound to weapon
 * info, item use, hide state and bag update events.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.UI;
using BRIBETEC.Base.Utils;

/// <summary>
/// Every widget is found by child path under the given GameObject, so the paths used in
/// InitLeftPanel and InitRightPanel must stay in step with the prefab.
/// </summary>
public class ShapeMagicWeaponPanel : BaseSubView
{
    private GameObject _leftPanel;
    
    private Button _operBtn;
    private Text _operText;
    private Button _preBtn;
    private Button _nextBtn;
    private Button _huaXingBtn;
    private GameObject _huaXingRedTipGo;
    private Button _hideSwitchBtn;
    private GameObject _hideFlagGo;
    private GameObject _fightPanel;
    private Text _fightText;
    private Text _wingNameText;
    private GameObject _skillPanel;
    private GameObject _skillScrollViewRoot;
    private GameObject _skillTemplateGo;
    private UIScrollView _skillScrollView;
    
    private GameObject _rightPanel;
    /// <summary>
    /// One red-dot object per right tab, added in tab order in InitRightPanel and indexed by
    /// MAGIC_WEAPON_RIGHT_SUBTAB values.
    /// </summary>
    private List<GameObject> _rightToggleRedTips;
    private GameObject _upgradePanel;
    private GameObject _changePanel;

    private GameObject _attributePanel;
    /// <summary>
    /// Holds the six row views filled by UpdateAttribute; the count matches the item1..item6 nodes
    /// looked up in InitRightPanel.
    /// </summary>
    private List<MagicWeaponAttributeItem> _attributeItems = new List<MagicWeaponAttributeItem>();
    private GameObject _curHasPanel;
    private GameObject _hasScrollViewRoot;
    private GameObject _hasTemplateGo;
    private UIScrollView _hasScrollView;
    private Text _curSelectItemName;
    private GameObject _levelPanel;
    private Text _levelText;
    private Image _levelBar;
    private Text _levelPer;

    private Button _oneKeyBtn;
    private Button _oneBtn;
    private GameObject _oneKeyRedTipGo;
    private GameObject _oneRedTipGo;

    private GameObject _changeScrollViewRoot;
    private GameObject _changeTemplateGo;
    private UIScrollView _changeScrollView;

    private GameObject _displayPanel;
    private UIComModel _uiModel;

    private MagicWeaponModel _magicWeaponModel;
    private MagicWeaponControl _magicWeaponControl;
    private BagModel _bagModel;

    /// <summary>
    /// The material currently highlighted in the bag list, or null when nothing is selected. Both
    /// feed buttons stop with a tip while it is null, and ClearBagGoodSelect both unhighlights it
    /// and nulls it.
    /// </summary>
    private MagicWeaponBagGoodItem _curSelectBagItem;

    private List<ButtonHelper> _tabBtns = new List<ButtonHelper>();
    /// <summary>
    /// Picks the right tab before the panel is shown: OnVisible applies it through
    /// SetRightTabIndex, and OnInvisible resets it to 0.
    /// </summary>
    public int DefaultTab { set { _rightSubTabIndex = value; } }

    /// <summary>
    /// Id of the weapon the left side shows; UpdateModelBtnState compares it with the model's
    /// active id to decide whether the equip button is grayed.
    /// </summary>
    private int _curSelectMagicWeaponId;

    /// <summary>
	/// 当前右侧的tab
	/// </summary>
	private int _rightSubTabIndex = 0;

    /// <summary>
    /// Only fetches the shared model and control objects; widget lookup happens in InitView.
    /// </summary>
    public ShapeMagicWeaponPanel(GameObject go) :base(go)
    {
        _magicWeaponModel = ModelManager.Get<MagicWeaponModel>();
        _magicWeaponControl = ControlManager.Get<MagicWeaponControl>();
        _bagModel = ModelManager.Get<BagModel>();
    }

    protected override void InitView()
    {
        InitLeftPanel();
        InitRightPanel();
    }

    #region 左侧面板
    private void InitLeftPanel()
    {
        _leftPanel = UGUITools.Find(gameObject, "leftPanel");

        #region 上阵面板
        _operBtn = UGUITools.GetComponent<Button>(_leftPanel, "operaBtn");
        _operText = UGUITools.GetComponent<Text>(_operBtn.gameObject, "Text");
        // Stops with a tip when the shown weapon is already the active one; otherwise it passes 1
        // and the current level to RequestUsingMagicWeapon. The button itself is repainted by
        // UpdateModelBtnState, which is bound to OnMagicWeaponStateChange.
        _operBtn.onClick.AddListener(delegate
        {
            int curMagicWeaponId = _magicWeaponModel.GetMagicWeaponId();
            if (_curSelectMagicWeaponId == curMagicWeaponId)//和当前的法宝一样
            {
                QuickTips.ShowMsg(LanguageManager.GetWord((int)ID.Word.CurMagicWeaponAlreadyUsing));
                return;
            }
            _magicWeaponControl.RequestUsingMagicWeapon(1, _magicWeaponModel.GetLevel());
        });
        #endregion

        #region 化形

        _huaXingBtn = UGUITools.GetComponent<Button>(_leftPanel, "huaXingBtn");
        // Opens the shape-change window, passing the magic weapon shape type as its argument.
        _huaXingBtn.onClick.AddListener(delegate ()
        {
            UIManager.Instance.ShowWnd<WndShapeChange>((int)ShapeType.MagicWeapon);
        });
        // Hidden at first; HandleHuaXingRedTip sets its real visibility.
        _huaXingRedTipGo = UGUITools.Find(_huaXingBtn.gameObject, "tip");
        Util.SetActiveExt(_huaXingRedTipGo, false);
        #endregion

        #region 显隐开关
        _hideSwitchBtn = UGUITools.GetComponent<Button>(_leftPanel, "hideSwitch");
        // Requests the opposite of the current state. The flag icon changes only when
        // SwitchHideStateUpdate runs on the state-change event.
        _hideSwitchBtn.onClick.AddListener(delegate
        {
            int curState = _magicWeaponModel.GetState();
            //0露出 1隐藏
            if (curState == 0)
            {
                _magicWeaponControl.RequestChangeHideShowState(1);
            }
            else
            {
                _magicWeaponControl.RequestChangeHideShowState(0);
            }
        });
        _hideFlagGo = UGUITools.Find(_hideSwitchBtn.gameObject, "bg2");
        #endregion
        #region 战斗力面板
        _fightPanel = UGUITools.Find(_leftPanel, "fightPanel");
        _fightText = UGUITools.GetComponent<Text>(_fightPanel, "power");
        #endregion
        #region 名字
        _wingNameText = UGUITools.GetComponent<Text>(_leftPanel, "WingName/nameText");
        #endregion

        #region 技能
        _skillPanel = UGUITools.Find(_leftPanel, "skillPanel");
        _skillScrollViewRoot = UGUITools.Find(_skillPanel, "scrollView");
        _skillTemplateGo = UGUITools.Find(_skillScrollViewRoot, "item");
        // Each skill entry is built from the template as a MagicWeaponSkillItemEx, found by its
        // type name, in a horizontal list; a click goes to OnSelectSkillItem.
        _skillScrollView = new UIScrollView(_skillScrollViewRoot, _skillTemplateGo, typeof(MagicWeaponSkillItemEx).Name, 500, 80);
        _skillScrollView.SetDir(UIScrollViewScrollType.Horizontal);
        _skillScrollView.SetSpacing(4, 0);
        _skillScrollView.SetItemClickCallBack(OnSelectSkillItem);
        #endregion

        #region 模型
        _displayPanel = UGUITools.Find(_leftPanel, "display");

        #endregion

    }
    #endregion

    #region 右侧面板
    private void InitRightPanel()
    {
        _rightPanel = UGUITools.Find(gameObject, "rightPanel");
        _upgradePanel = UGUITools.Find(_rightPanel, "upgradePanel");
        _attributePanel = UGUITools.Find(_upgradePanel, "attributePanel");
        // The prefab names the rows item1..item6, but they are stored at indices 0..5.
        for (int i = 0; i < 6; i++)
        {
            GameObject itemGo = UGUITools.Find(_attributePanel, string.Format("item{0}", i + 1));
            MagicWeaponAttributeItem item = new MagicWeaponAttributeItem(itemGo);
            _attributeItems.Add(item);
        }

        _curHasPanel = UGUITools.Find(_upgradePanel, "curHasPanel");
        _levelPanel = UGUITools.Find(_upgradePanel, "levels");
        _levelText = UGUITools.GetComponent<Text>(_levelPanel, "subLevel");
        _levelBar = UGUITools.GetComponent<Image>(_levelPanel, "pro");
        _levelPer = UGUITools.GetComponent<Text>(_levelPanel, "proText");


        _oneKeyBtn = UGUITools.GetComponent<Button>(_upgradePanel, "cntBtn");
        _oneKeyBtn.onClick.AddListener
            (delegate 
            {
                if (_curSelectBagItem == null)
                {
                    QuickTips.ShowMsg(LanguageManager.GetWord((int)ID.Word.PleaseSelectMat));
                    return;
                }
                // Guard: with no selection, or fewer than one batch (ItemCnt) in the bag, the
                // handler stops with a tip.
                int numOwn = BagModel.NumOwn(_curSelectBagItem.ItemId());
                int baseCnt = _curSelectBagItem.ItemCnt();
                if (numOwn < baseCnt)
                {
                    QuickTips.ShowMsg(LanguageManager.GetWord((int)ID.Word.NoMat));
                    return;
                }
                // Number of whole batches the bag holds; for example, 10 owned with a batch of 3
                // gives 3.
                int cnt = Mathf.FloorToInt(1f*numOwn/baseCnt);
                ConfigTrumplevel curLevelConfig = ConfigManager.GetConfig<ConfigTrumplevel>(_magicWeaponModel.GetLevel());
                ConfigTrumplevel maxLevelConfig = _magicWeaponModel.GetMagicWeaponMaxLevelBaseData();
                if (_magicWeaponModel.GetLevel() >= maxLevelConfig.ID)
                {
                    QuickTips.ShowMsg(LanguageManager.GetWord((int)ID.Word.MagicWeaponMaxLevel));
                    return;
                }
                // Total exp earned so far: the exp needed to reach the current level plus the
                // progress within it.
                int mathcExp = _magicWeaponModel.UpgradeToLevelNeedExp(curLevelConfig.ID) + _magicWeaponModel.GetExp();
                int maxExp = _magicWeaponModel.UpgradeToLevelNeedExp(maxLevelConfig.ID);
                // If feeding every batch would pass the max level's exp, cnt shrinks to the first
                // count that reaches it. Example: total 100, 50 exp per item, max 190, cnt 3.
                // 100+150 is over 190, so the loop runs: i=1 gives 150 and i=2 gives 200 >= 190,
                // so cnt becomes 2.
                if (mathcExp + cnt * _curSelectBagItem.ItemAddExp() > maxExp)
                {
                    for (int i = 1, count = cnt; i <= count; i++)
                    {
                        if (mathcExp + i * _curSelectBagItem.ItemAddExp() >= maxExp)
                        {
                            cnt = i;
                            break;
                        }
                    }
                }
                // Sends the item id with the computed count; no local state is changed here.
                _magicWeaponControl.RequestStrengMagicWeapon(_curSelectBagItem.ItemId(), cnt);
            });
        _oneKeyRedTipGo = UGUITools.Find(_oneKeyBtn.gameObject, "tip");
        Util.SetActiveExt(_oneKeyRedTipGo, false);

        _oneBtn = UGUITools.GetComponent<Button>(_upgradePanel, "onceBtn");
        _oneBtn.onClick.AddListener
            (delegate 
            {
                if (_curSelectBagItem == null)
                {
                    QuickTips.ShowMsg(LanguageManager.GetWord((int)ID.Word.PleaseSelectMat));
                    return;
                }
                // Same guards as the one-key button, followed by the max-level check.
                int numOwn = BagModel.NumOwn(_curSelectBagItem.ItemId());
                int baseCnt = _curSelectBagItem.ItemCnt();
                if (numOwn < baseCnt)
                {
                    QuickTips.ShowMsg(LanguageManager.GetWord((int)ID.Word.NoMat));
                    return;
                }
                ConfigTrumplevel maxLevelConfig = _magicWeaponModel.GetMagicWeaponMaxLevelBaseData();
                if (_magicWeaponModel.GetLevel() >= maxLevelConfig.ID)
                {
                    QuickTips.ShowMsg(LanguageManager.GetWord((int)ID.Word.MagicWeaponMaxLevel));
                    return;
                }
                int cnt = Mathf.FloorToInt(1f * numOwn / baseCnt);
                ConfigTrumplevel curLevelConfig = ConfigManager.GetConfig<ConfigTrumplevel>(_magicWeaponModel.GetLevel());
                if (_magicWeaponModel.GetLevel() >= maxLevelConfig.ID)
                {
                    QuickTips.ShowMsg(LanguageManager.GetWord((int)ID.Word.MagicWeaponMaxLevel));
                    return;
                }
                int mathcExp = _magicWeaponModel.UpgradeToLevelNeedExp(curLevelConfig.ID) + _magicWeaponModel.GetExp();
                // The cap here is the next level's cumulative exp, not the max level's. Example:
                // total 100, 50 per item, next level at 180, cnt 4: i=1 gives 150, i=2 gives 200
                // >= 180, so cnt becomes 2. If no i reaches it, cnt stays at the full batch count.
                int nextLevelNeedExp = _magicWeaponModel.UpgradeToLevelNeedExp(curLevelConfig.ID + 1);
                for (int i = 1, count = cnt; i <= count; i++)
                {
                    if (mathcExp + i * _curSelectBagItem.ItemAddExp() >= nextLevelNeedExp)
                    {
                        cnt = i;
                        break;
                    }
                }
                _magicWeaponControl.RequestStrengMagicWeapon(_curSelectBagItem.ItemId(), cnt);
            });
        _oneRedTipGo = UGUITools.Find(_oneBtn.gameObject, "tip");
        Util.SetActiveExt(_oneRedTipGo, false);

        _hasScrollViewRoot = UGUITools.Find(_curHasPanel, "scrollView");
        _hasTemplateGo = UGUITools.Find(_hasScrollViewRoot, "item");
        // Material slots are built as MagicWeaponBagGoodItem; a click goes to OnSelectBagGoodItem.
        _hasScrollView = new UIScrollView(_hasScrollViewRoot, _hasTemplateGo, typeof(MagicWeaponBagGoodItem).Name,400, 100);
        _hasScrollView.SetDir(UIScrollViewScrollType.Horizontal);
        _hasScrollView.SetItemClickCallBack(OnSelectBagGoodItem);
       
        _curSelectItemName = UGUITools.GetComponent<Text>(_curHasPanel, "selectName");

        _changePanel = UGUITools.Find(_rightPanel, "changePanel");
        _changeScrollViewRoot = UGUITools.Find(_changePanel, "scrollView");
        _changeTemplateGo = UGUITools.Find(_changeScrollViewRoot, "item");
        // Vertical list of change items; a click uses the item at once through OnSelectChangeItem.
        _changeScrollView = new UIScrollView(_changeScrollViewRoot, _changeTemplateGo, typeof(MagicWeaponChangeItem).Name, 450, 515);
        _changeScrollView.SetDir(UIScrollViewScrollType.Vertical);
        _changeScrollView.SetSpacing(0, 5);
        _changeScrollView.SetItemClickCallBack(OnSelectChangeItem);

        _rightToggleRedTips = new List<GameObject>();
        #region 创建右侧面板tab按钮
        // One button and one red dot per tab from 0 up to MAGIC_WEAPON_RIGHT_SUBTAB.MAX, found as
        // tabBtns/btn0, tabBtns/btn1 and so on. _tabBtns.Selected and the red-dot lookups rely on
        // this list order.
        for (int i = 0; i < (int)MAGIC_WEAPON_RIGHT_SUBTAB.MAX; i++)
        {
            // Copied so each click delegate captures its own value; a C# for loop shares one loop
            // variable across all iterations.
            int index = i;
            ButtonHelper buttonHelper = new ButtonHelper(UGUITools.Find(_rightPanel, "tabBtns/btn" + i));
            buttonHelper.SetClickEvent(delegate ()
            {
                SetRightTabIndex(index);
            });
            _tabBtns.Add(buttonHelper);
            GameObject rightRedTip = UGUITools.Find(_rightPanel, "tabBtns/btn" + i + "/tip");
            Util.SetActiveExt(rightRedTip, false);
            _rightToggleRedTips.Add(rightRedTip);
        }
        #endregion
    }

  

    /// <summary>
    /// Stores the tab, highlights its button and swaps the pages. Tab 0 refreshes the materials,
    /// the attributes and the default material. Tab 1 loads the change list and drops the material
    /// selection. Any other index only updates the highlight.
    /// </summary>
    private void SetRightTabIndex(int index)
    {
        _rightSubTabIndex = index;
        _tabBtns.Selected(_rightSubTabIndex);
       
        if (_rightSubTabIndex == 0)
        {
            Util.SetActiveExt(_upgradePanel, true);
            Util.SetActiveExt(_changePanel, false);
            UpdateBagMat();
            UpdateAttribute();
            SelectDefaultBagGoodItem();
        }
        else if (_rightSubTabIndex == 1)
        {
            Util.SetActiveExt(_upgradePanel, false);
            Util.SetActiveExt(_changePanel, true);
            UpdateHuaLingData();
            ClearBagGoodSelect();
        }
    }

    /// <summary>
    /// Rebuilds the material list from a constant config entry whose ConstList is parsed into rows
    /// of ints, one row per slot, then re-runs the default selection. The object parameter lets it
    /// be registered as a bagUpdate handler.
    /// </summary>
    private void UpdateBagMat(object obj = null)
    {
        string constStr = ConfigManager.GetConfig<ConfigConstconfig>(1401).ConstList;
        var list = StringUtil.FormatStr2Int2D(constStr);
        _hasScrollView.SetDatas(list.Cast<object>().ToList(),false, false);
        SelectDefaultBagGoodItem();
    }

    #region 模型
    /// <summary>
    /// Disposes any previous model first so only one is attached, then reuses or adds the
    /// UIComModel on the display node. It builds the model from the weapon's config: UIScale for
    /// scale, the second entry of UIModelRotation as rotation, plus TrumpEffect. The callback
    /// passed in sets the orthographic size to 1.
    /// </summary>
    private void UpdateModel(int magicWeaponId)
    {
        UIModelDispose();
        _uiModel = UGUITools.AddMissingComponent<UIComModel>(_displayPanel);
        _uiModel.SetParam(450, 450, new Vector3(0, 0, 0));

        ConfigTrump config = ConfigManager.GetConfig<ConfigTrump>(magicWeaponId);
        float scale = config.UIScale;
        int roleRot = config.UIModelRotation[1];
        _uiModel.CreateModel(ResUtil.GetPlayerMagicWeaponUrl(magicWeaponId), 15, false, scale, false, delegate ()
        {
            _uiModel.SetOrthographicSize(1.0f);
        }, roleRot,
        1.3f, UIComModel.AnimationType.OnlyShow, true, config.TrumpEffect);
    }

    /// <summary>
    /// Sets the shown weapon id to 1, then rebuilds the model, the equip button state and the name.
    /// The last two read _curSelectMagicWeaponId, so it is assigned before them.
    /// </summary>
    private void SetModelIndex(int index = 1)
    {
        int magicWeaponid = 1;
        _curSelectMagicWeaponId = 1;
        UpdateModel(magicWeaponid);
        UpdateModelBtnState();
        UpdateMagicWeaponName();
    }

    /// <summary>
    /// 更新模型按钮状态
    /// </summary>
	private void UpdateModelBtnState(object obj = null)
    {
        // When the shown id matches the active one, the button is grayed and shows the
        // already-equipped word; otherwise it is enabled and shows the equip word.
        int curMagicWeaponId = _magicWeaponModel.GetMagicWeaponId();

        if (_curSelectMagicWeaponId == curMagicWeaponId)//和当前的法宝一样
        {
            _operText.text = LanguageManager.GetWord((int)ID.Word.Already_state);
            _operBtn.SetGray(true);
        }
        else
        {
            _operText.text = LanguageManager.GetWord((int)ID.Word.Set_on);
            _operBtn.SetGray(false);
        }
    }
    #region 化形
    /// <summary>
    /// Shows the shape-change red dot when the model reports it possible; bound to both bag and
    /// weapon info events.
    /// </summary>
    private void HandleHuaXingRedTip(object obj = null)
    {
        var isShow = _magicWeaponModel.IsCanHuaXing();
        Util.SetActiveExt(_huaXingRedTipGo, isShow);
    }
    #endregion

    #region 升级
    /// <summary>
    /// The result with argument 1 drives both the upgrade tab dot and the single-feed dot; the
    /// one-key dot uses argument 3.
    /// </summary>
    private void HandleUpgradeRedTip(object obj = null)
    {
        bool tipVisible = _magicWeaponModel.IsCanUpgrade(1);
        Util.SetActiveExt(_rightToggleRedTips[(int)MAGIC_WEAPON_RIGHT_SUBTAB.Upgrade],
            tipVisible);

        Util.SetActiveExt(_oneKeyRedTipGo,
            _magicWeaponModel.IsCanUpgrade(3));

        Util.SetActiveExt(_oneRedTipGo,
            tipVisible);
    }
    #endregion
    #region 化灵红点
    /// <summary>
    /// The change tab dot follows IsCanHuaLing and is refreshed on bag and item-use events.
    /// </summary>
    private void HandleHuaLingRedTip(object obj = null)
    {
        bool itemCntEnough = _magicWeaponModel.IsCanHuaLing();
        Util.SetActiveExt(_rightToggleRedTips[(int)MAGIC_WEAPON_RIGHT_SUBTAB.Change], itemCntEnough);
    }
    #endregion

    #endregion
    #region 名字
    /// <summary>
    /// 更新法宝名字
    /// </summary>
    private void UpdateMagicWeaponName()
    {
        // The name text is left unchanged when the weapon has no config entry.
        ConfigTrump config = ConfigManager.GetConfig<ConfigTrump>(_curSelectMagicWeaponId);
        if (config != null)
        {
            _wingNameText.text = config.Name;
        }
    }

    #endregion

    /// <summary>
    /// Can be called with no model present, in which case it only clears the field; UpdateModel and
    /// OnInvisible both call it.
    /// </summary>
    private void UIModelDispose()
    {
        if (_uiModel != null)
        {
            _uiModel.Dispose();
        }
        _uiModel = null;
    }
    #endregion 

    #region 化灵界面

    /// <summary>
    /// Replaces the whole change list with every entry from GetAllJewelryBaseDatas on each call.
    /// </summary>
    private void UpdateHuaLingData()
    {
        var huaLingDatas = _magicWeaponModel.GetAllJewelryBaseDatas();
        _changeScrollView.SetDatas(huaLingDatas.Cast<object>().ToList(),false, false);
    }

    /// <summary>
    /// Uses as many of the clicked item as allowed. It stops with a tip when the use limit is
    /// reached or none are owned; otherwise it sends the smaller of the owned count and the
    /// remaining uses. Example: TimeLimit 10, used 7, owned 5 gives surplus 3, so 3 are used.
    /// </summary>
    private void OnSelectChangeItem(object obj)
    {
        var changeItem = obj as MagicWeaponChangeItem;
        var curUseCnt = changeItem.GetCurUseCnt();
        var baseData = changeItem.GetBaseData();
        var numOwn = BagModel.NumOwn(baseData.ID);

        if (curUseCnt >= baseData.TimeLimit)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord((int)ID.Word.MagicWeaponItemUseMaxWarning));
            return ;
        }
        if (numOwn <= 0)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord((int)ID.Word.NoMat));
            return ;
        }
        var surplus = baseData.TimeLimit - curUseCnt;
        var realUse = numOwn;
        if (numOwn > surplus)
        {
            realUse = surplus;
        }
        _magicWeaponControl.RequestJewelryUp(baseData.ID, realUse);
    }


    #endregion
    #region 升级面板
    /// <summary>
    /// A second click on the selected slot opens the item tip with the gain-way menu instead of
    /// reselecting. A click on another slot moves the highlight, stores the item and writes its
    /// quality-colored name into the selected-name text. The name text is left as it was when the
    /// item has no config.
    /// </summary>
    private void OnSelectBagGoodItem(object obj)
    {
        var bagItem = obj as MagicWeaponBagGoodItem;
        if (_curSelectBagItem != null && _curSelectBagItem == bagItem)
        {
            WndTemplateItemTip wndItemTip = ViewManager.Get<WndTemplateItemTip>();
            wndItemTip.fakeQuality = -1;
            ConfigItemBase cfg = ConfigManager.GetConfig<ConfigItemBase>(_curSelectBagItem.ItemId());
            wndItemTip.Show(cfg, ItemMenuType.GainWay, TipCloseOptions.Out);
            return;
        }
        if (_curSelectBagItem != null)
        {
            _curSelectBagItem.SetSelect(false);
        }
        _curSelectBagItem = bagItem;
        _curSelectBagItem.SetSelect(true);
        var baseData = ConfigManager.GetConfig<ConfigItemBase>(_curSelectBagItem.ItemId());
        if (baseData != null)
        {
            _curSelectItemName.text = string.Format(LanguageManager.GetWord((int)ID.Word.Selected),
                Quality.GetQualityColorStr(baseData.Quality),
                    baseData.ItemName);
        }
    }

    /// <summary>
    /// Keeps the current material while the bag still holds some. Otherwise it clears the selection
    /// and, if the list has slots, picks the owned slot with the highest item id by sorting the
    /// slots ascending by id and scanning from the end. If no slot is owned, the first entry of the
    /// slot dictionary is kept. Example: ids 101, 102 and 103 with only 101 and 102 owned selects
    /// 102.
    /// </summary>
    private void SelectDefaultBagGoodItem()
    {
        if (_curSelectBagItem != null)
        {
            var numOwn = BagModel.NumOwn(_curSelectBagItem.ItemId());
            if(numOwn > 0)
                return ;
        }

        ClearBagGoodSelect();
        if (_hasScrollView.GetShowItemDic().Count > 0)
        {
            if (_curSelectBagItem != null)
            {
                OnSelectBagGoodItem(_curSelectBagItem);
            }
            else
            {
                var bagItem = _hasScrollView.GetShowItemDic().First().Value;

                List<UIScrollItem> bagGoodItemList =
                    _hasScrollView.GetShowItemDic().Values.ToList();
                bagGoodItemList.Sort((UIScrollItem a, UIScrollItem b) =>
                {
                    MagicWeaponBagGoodItem itemA = a as MagicWeaponBagGoodItem;
                    MagicWeaponBagGoodItem itemB = b as MagicWeaponBagGoodItem;
                    return itemA.ItemId().CompareTo(itemB.ItemId());
                });
                for (int i = bagGoodItemList.Count - 1; i >= 0; i--)
                {
                    var curItem = bagGoodItemList[i] as MagicWeaponBagGoodItem;
                    if (BagModel.NumOwn(curItem.ItemId()) > 0)
                    {
                        bagItem = curItem;
                        break;
                    }
                }
                OnSelectBagGoodItem(bagItem);
            }
        }
    }

    #endregion
    #region 技能面板
    /// <summary>
    /// Opens the skill tip for the clicked skill; nothing opens if the skill has no config.
    /// </summary>
    private void OnSelectSkillItem(object obj)
    {
        MagicWeaponSkillItemEx magicWeaponSkillItemEx = obj as MagicWeaponSkillItemEx;
        ConfigSkillconfig baseData = ConfigManager.GetConfig<ConfigSkillconfig>(magicWeaponSkillItemEx.GetSkillId());
        if (baseData != null)
        {
            ViewManager.Get<WndSkillTip>().Show(baseData.ID ,GetSkillDesc(baseData.ID),false);
        }
    }

    /// <summary>
    /// Returns an empty string for an active skill. Otherwise it formats the open-need word with
    /// the level word and the level at which the skill activates.
    /// </summary>
    private string GetSkillDesc(int skillId)
    {
        var desc = "";
        if (!_magicWeaponModel.IsSkillActive(skillId))
        {
            var skillActiveLevel = _magicWeaponModel.GetSkillActiveLevel(skillId);
            desc = string.Format(LanguageManager.GetWord((int)ID.Word.MagicWeaponSkillOpenNeed),
                LanguageManager.GetWord((int)ID.Word.Level), skillActiveLevel);
        }
        return desc;
    }

    private void UpdateSkill()
    {
        // The skill list comes from TrumpSkillAllList of the current level's config, so a level
        // change needs another call here; MagicWeaponDetailInfoUpdate makes it.
        ConfigTrumplevel config = _magicWeaponModel.GetTrumpLevelDataByLevel(_magicWeaponModel.GetLevel());
        var skillList = StringUtil.FormatStr2List(config.TrumpSkillAllList);
        _skillScrollView.SetDatas(skillList.Cast<object>().ToList());
    }
    #endregion
    #region 属性



    private void UpdateFightValue()
    {
        // Fight value is computed from the model's attributes with argument 1 and shown as a plain
        // number.
        var attribute = _magicWeaponModel.CaculateAttribute(1);
        var fightValue = Util.CaculateFightValue(attribute);
        _fightText.text = fightValue.ToString();
    }
    private void UpdateAttribute()
    {
        // Fills up to six rows from the model's attributes and hides the rest.
        var attribute = _magicWeaponModel.CaculateAttribute();
        for (int i = 0; i < attribute.Count; i++)
        {
            //超过6个属性忽略,位置已经占满
            if (i > 5)
                break ;
            _attributeItems[i].SetData(attribute[i]);
            _attributeItems[i].SetVisible(true);
        }
        // Hides leftover rows; with six or more attributes this loop does not run.
        for (int i = attribute.Count; i < _attributeItems.Count; i++)
        {
            _attributeItems[i].SetVisible(false);
        }
	}
    #endregion 
 
    /// <summary>
    /// Releases the model, the material list and the tab button helpers, then empties the tab list.
    /// </summary>
    public override void OnDispose()
    {
        UIModelDispose();
        _hasScrollView.Dispose();
        for (int i = 0; i < _tabBtns.Count; i++)
        {
            _tabBtns[i].Dispose();
        }
        _tabBtns.Clear();
    }


    #region 状态
    /// <summary>
    /// On a weapon info change, refreshes the same parts OnVisible does, apart from registering
    /// events and the red dots; the red dots have their own handlers on this event.
    /// </summary>
    private void MagicWeaponDetailInfoUpdate(object obj)
    {
        int index = 1;
        SetModelIndex(index);
        UpdateSkill();
        SetRightTabIndex(_rightSubTabIndex);
        UpdateFightValue();
        MagicWeaponLevelUpdate();
        SwitchHideStateUpdate(null);
    }

    private void MagicWeaponItemUseCntUpdate(object obj)
    {
        UpdateHuaLingData();
    }

    /// <summary>
    /// A bag change can alter the change list's owned counts and the fight value, so both are
    /// rebuilt here.
    /// </summary>
    private void BagGoodUpdate(object obj)
    {
        UpdateHuaLingData();
        UpdateFightValue();
    }

    /// <summary>
    /// Sets the level text and the exp bar. While a next level exists, the text shows
    /// exp/UpGradeLevel of the current level and the bar width scales from 316.6; for example, exp
    /// 30 of 120 gives 0.25 and a width of 79.15. At the top level the text reads 0/0 and the bar
    /// is full.
    /// </summary>
    private void MagicWeaponLevelUpdate()
    {
        _levelText.text = string.Format(LanguageManager.GetWord((int)ID.Word.CurLevel),
            _magicWeaponModel.GetLevel());
        var configCrt = ConfigManager.GetConfig<ConfigTrumplevel>(_magicWeaponModel.GetLevel());
        var configNext = ConfigManager.GetConfig<ConfigTrumplevel>(_magicWeaponModel.GetLevel() + 1);
        if (configNext != null)
        {
            _levelPer.text = string.Format("{0}/{1}", _magicWeaponModel.GetExp(),
                configCrt.UpGradeLevel);
            var ratio = 1.0f*_magicWeaponModel.GetExp()/configCrt.UpGradeLevel;
            _levelBar.rectTransform.sizeDelta = new Vector2(ratio*316.6f, 27.2f);
        }
        else
        {
            _levelPer.text = string.Format("{0}/{1}", 0, 0);
            _levelBar.rectTransform.sizeDelta = new Vector2(316.6f, 27.2f);
        }
    }

    private void SwitchHideStateUpdate(object obj)
    {
        // The flag is shown only while the state equals HIDE.
        Util.SetActiveExt(_hideFlagGo, _magicWeaponModel.GetState() == (int)MAGIC_WEAPON_SHOW_STATE.HIDE);
    }

   
    /// <summary>
    /// Must stay paired with RemoveEvent: both hold the same twelve event-handler pairs, five of
    /// them on bagUpdate. Any handler added here also needs an UnRegist there.
    /// </summary>
    private void AddEvent()
    {
        EventManager.Regist(EventEnum.OnMagicWeaponInfoUpdate, MagicWeaponDetailInfoUpdate);
        EventManager.Regist(EventEnum.OnMagicWeaponItemUseUpdate, MagicWeaponItemUseCntUpdate);
        EventManager.Regist(EventEnum.OnMagicWeaponStateChange, SwitchHideStateUpdate);
        EventManager.Regist(EventEnum.bagUpdate, BagGoodUpdate);

        EventManager.Regist(EventEnum.bagUpdate, HandleHuaXingRedTip);
        EventManager.Regist(EventEnum.OnMagicWeaponInfoUpdate, HandleHuaXingRedTip);

        EventManager.Regist(EventEnum.bagUpdate, HandleUpgradeRedTip);
        EventManager.Regist(EventEnum.OnMagicWeaponInfoUpdate, HandleUpgradeRedTip);

        EventManager.Regist(EventEnum.OnMagicWeaponItemUseUpdate, HandleHuaLingRedTip);
        EventManager.Regist(EventEnum.bagUpdate, HandleHuaLingRedTip);

        EventManager.Regist(EventEnum.bagUpdate, UpdateBagMat);

        EventManager.Regist(EventEnum.OnMagicWeaponStateChange, UpdateModelBtnState);
    }

    private void RemoveEvent()
    {
        EventManager.UnRegist(EventEnum.OnMagicWeaponInfoUpdate, MagicWeaponDetailInfoUpdate);
        EventManager.UnRegist(EventEnum.OnMagicWeaponItemUseUpdate, MagicWeaponItemUseCntUpdate);
        EventManager.UnRegist(EventEnum.OnMagicWeaponStateChange, SwitchHideStateUpdate);
        EventManager.UnRegist(EventEnum.bagUpdate, BagGoodUpdate);

        EventManager.UnRegist(EventEnum.bagUpdate, HandleHuaXingRedTip);
        EventManager.UnRegist(EventEnum.OnMagicWeaponInfoUpdate, HandleHuaXingRedTip);

        EventManager.UnRegist(EventEnum.bagUpdate, HandleUpgradeRedTip);
        EventManager.UnRegist(EventEnum.OnMagicWeaponInfoUpdate, HandleUpgradeRedTip);

        EventManager.UnRegist(EventEnum.OnMagicWeaponItemUseUpdate, HandleHuaLingRedTip);
        EventManager.UnRegist(EventEnum.bagUpdate, HandleHuaLingRedTip);

        EventManager.UnRegist(EventEnum.bagUpdate, UpdateBagMat);

        EventManager.UnRegist(EventEnum.OnMagicWeaponStateChange, UpdateModelBtnState);
    }

    /// <summary>
    /// Registers events first, then refreshes weapon 1, the skills, the chosen tab, the fight
    /// value, the level bar, the hide flag and all three red-dot groups.
    /// </summary>
    protected override void OnVisible()
    {
        AddEvent();
        int index = 1;
        SetModelIndex(index);
        UpdateSkill();
        SetRightTabIndex(_rightSubTabIndex);
        UpdateFightValue();
        MagicWeaponLevelUpdate();
        SwitchHideStateUpdate(null);
        HandleHuaXingRedTip();
        HandleUpgradeRedTip();
        HandleHuaLingRedTip();
    }

    /// <summary>
    /// Unhighlights and forgets the material; does nothing when none is selected.
    /// </summary>
    private void ClearBagGoodSelect()
    {
        if (_curSelectBagItem != null)
        {
            _curSelectBagItem.SetSelect(false);
            _curSelectBagItem = null;
        }
    }
    /// <summary>
    /// Reverses OnVisible: unregisters events, disposes the model and drops the selection.
    /// Resetting the tab to 0 makes the next showing open on the upgrade page unless DefaultTab is
    /// set again.
    /// </summary>
    protected override void OnInvisible()
    {
        RemoveEvent();
        UIModelDispose();
        ClearBagGoodSelect();
        _rightSubTabIndex = 0;
    }
    #endregion    
}
