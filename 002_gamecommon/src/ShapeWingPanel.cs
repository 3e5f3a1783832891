/*
 * Drives a wing screen: the left side previews one unlocked wing as a 3D model with previous and
 * next browsing, a use button, a skill strip, a power value and a hide toggle. The right side has
 * two tabs, one for strengthening with bag materials and one for per-item attribute use. Values
 * are read from WingModel and BagModel, and actions go out as WingControl requests. Results come
 * back as EventManager events, registered in OnVisible and removed in OnInvisible, which re-run
 * the refresh methods. Two small row helpers for matrix name lists and attribute lines sit after
 * the panel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using game_common.net_msg;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;
using BRIBETEC.UI;
using Object = UnityEngine.Object;

/// <summary>
/// Sub-view built once by InitView; shown and hidden through OnVisible and OnInvisible, which add
/// and remove the event handlers and rebuild the preview model.
/// </summary>
public class ShapeWingPanel : BaseSubView
{
    #region UI
    private GameObject _leftPanel;
    //操作(设置默认主翅膀/使用翅膀/取消使用翅膀)
    private UnityEngine.UI.Button _operBtn;
    private Text _operText;
    //向前切换主翅膀
    private UnityEngine.UI.Button _preBtn;
    //向后切换主翅膀
    private UnityEngine.UI.Button _nextBtn;
    //"幻形"按钮
    private UnityEngine.UI.Button _huaXingBtn;
    //"幻形"按钮红点
    private GameObject _huaXingRedTipGo;
    //外观预览按钮
    private UnityEngine.UI.Button _yuLanBtn;
    //隐藏开关
    private UnityEngine.UI.Button _hideSwitchBtn;
    private GameObject _hideFlagGo;
    private GameObject _fightPanel;
    private Text _fightText;
    private Text _wingNameText;
    private GameObject _skillPanel;
    private GameObject _skillScrollViewRoot;
    private GameObject _skillTemplateGo;
    private UIScrollView _skillScrollView;

    private GameObject _rightPanel;
    private List<GameObject> _rightToggleRedTips;

    private GameObject _upgradePanel;
    private GameObject _changePanel;

    private GameObject _attributePanel;
    private GameObject _curHasPanel;
    private GameObject _hasScrollViewRoot;
    private GameObject _hasTemplateGo;
    private UIScrollView _hasScrollView;
    private Text _curSelectItemName;
    private GameObject _levelPanel;
    private Text _levelText;
    private Image _levelBar;
    private Text _levelPer;
    private UnityEngine.UI.Button _oneKeyBtn;
    private UnityEngine.UI.Button _oneBtn;
    private GameObject _oneKeyRedTipGo;
    private GameObject _oneRedTipGo;

    private GameObject _changeScrollViewRoot;
    private GameObject _changeTemplateGo;
    private UIScrollView _changeScrollView;

    private GameObject _displayPanel;
    #endregion

    private UIComModel _uiModel;
    private List<BRIBETEC.UI.ButtonHelper> _tabBtns = new List<BRIBETEC.UI.ButtonHelper>();

    private WingModel _wingModel;
    private WingControl _wingControl;
    private BagModel _bagModel;
    /// <summary>
    /// Currently highlighted material row on the upgrade tab; null when nothing is selected, and
    /// cleared when switching to the second tab or hiding.
    /// </summary>
    private WingBagGoodItem _curSelectBagItem;
    /// <summary>
    /// Cached copy of the model's detail info, refreshed on show and on every detail update event;
    /// browsing bounds are read from its unlockwings count.
    /// </summary>
    private WingStruct _wingDetailInfo;
    /// <summary>
    /// One-based position inside unlockwings, so valid values run from 1 to unlockwings.count.
    /// </summary>
    private int _curSelectWingIndex = 1;
    /// <summary>
    /// Wing id resolved from _curSelectWingIndex by SetModelIndex; compared with the equipped
    /// wing_id to decide the use button state.
    /// </summary>
    private int _curSelectWingId;

    /// <summary>
    /// Only takes effect if set before the panel becomes visible, because OnVisible applies it
    /// through SetRightTabIndex and OnInvisible resets it to 0.
    /// </summary>
    public int DefaultTab
    {
        set { _rightSubTabIndex = value; }
    }
    private int _rightSubTabIndex = 0; //0: 培养界面 1: 化灵界面
    private List<WingAttributeItem> _attributeItems = new List<WingAttributeItem>();

    public ShapeWingPanel(GameObject go) : base(go)
    {
        _wingModel = ModelManager.Get<WingModel>();
        _wingControl = ControlManager.Get<WingControl>();
        _bagModel = ModelManager.Get<BagModel>();
    }

    protected override void InitView()
    {
        InitLeftPanel();
        InitRightPanel();
    }

    private void InitLeftPanel()
    {
        _leftPanel = UGUITools.Find(gameObject, "leftPanel");
        //操作(设置默认主翅膀/使用翅膀/取消使用翅膀)
        _operBtn = UGUITools.GetComponent<UnityEngine.UI.Button>(_leftPanel, "operaBtn");
        _operText = UGUITools.GetComponent<Text>(_operBtn.gameObject, "Text");
        // Refuses the request when the previewed wing is already the equipped one;
        // UpdateModelBtnState also grays the button in that case.
        _operBtn.onClick.AddListener(() =>
        {
            if (_curSelectWingId == _wingModel.WingDetailInfo.wing_id)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1001939));
                return;
            }
            _wingControl.RequestUsingWing(_curSelectWingId);
        });
        //向前切换主翅膀
        _preBtn = UGUITools.GetComponent<UnityEngine.UI.Button>(_leftPanel, "preBtn");
        _preBtn.onClick.AddListener(() =>
        {
            // Lower bound of the one-based index; the button is hidden at 1 by
            // UpdateModelBtnState, and this check covers clicks made anyway.
            if (_curSelectWingIndex > 1)
            {
                SetModelIndex(_curSelectWingIndex - 1);
            }
        });
        //向后切换主翅膀
        _nextBtn = UGUITools.GetComponent<UnityEngine.UI.Button>(_leftPanel, "nextBtn");
        _nextBtn.onClick.AddListener(() =>
        {
            // Upper bound is the unlocked wing count, matching the one-based indexing used by
            // SetModelIndex.
            if (_curSelectWingIndex < _wingDetailInfo.unlockwings.count)
            {
                SetModelIndex(_curSelectWingIndex + 1);
            }
        });
        //"幻形"按钮
        _huaXingBtn = UGUITools.GetComponent<UnityEngine.UI.Button>(_leftPanel, "huaXingBtn");
        _huaXingBtn.onClick.AddListener(() =>
        {
            UIManager.Instance.ShowWnd<WndShapeChange>(0);
        });
        //"幻形"按钮红点
        _huaXingRedTipGo = UGUITools.Find(_huaXingBtn.gameObject, "tip");
        _huaXingRedTipGo.SetActiveExt(false);
        //外观预览按钮
        _yuLanBtn = UGUITools.GetComponent<UnityEngine.UI.Button>(_leftPanel, "waiGuanYuLanBtn");
        _yuLanBtn.onClick.AddListener((() =>
        {
            UIManager.Instance.ShowWnd<WndWingFinger>();
        }));
        //隐藏开关
        _hideSwitchBtn = UGUITools.GetComponent<UnityEngine.UI.Button>(_leftPanel, "hideSwitch");
        _hideSwitchBtn.onClick.AddListener(() =>
        {
            _wingControl.RequestChangeWingShowState();
        });
        _hideFlagGo = UGUITools.Find(_hideSwitchBtn.gameObject, "bg2");

        _fightPanel = UGUITools.Find(_leftPanel, "fightPanel");
        _fightText = UGUITools.GetComponent<Text>(_fightPanel, "power");
        _wingNameText = UGUITools.GetComponent<Text>(_leftPanel, "WingName/nameText");

        _skillPanel = UGUITools.Find(_leftPanel, "skillPanel");
        _skillScrollViewRoot = UGUITools.Find(_skillPanel, "scrollView");
        _skillTemplateGo = UGUITools.Find(_skillScrollViewRoot, "item");
        // Horizontal strip whose rows are built from the WingSkillItemEx template; clicking a row
        // opens the skill tip through OnSelectSkillItem.
        _skillScrollView = new UIScrollView(_skillScrollViewRoot, _skillTemplateGo,"WingSkillItemEx",500,80);
        _skillScrollView.SetDir(UIScrollViewScrollType.Horizontal);
        _skillScrollView.SetSpacing(4, 0);
        _skillScrollView.SetItemClickCallBack(OnSelectSkillItem);

        _displayPanel = UGUITools.Find(_leftPanel, "display");
    }

    private void InitRightPanel()
    {
        _rightPanel = UGUITools.Find(gameObject, "rightPanel");

        _upgradePanel = UGUITools.Find(_rightPanel, "upgradePanel");
        _attributePanel = UGUITools.Find(_upgradePanel, "attributePanel");
        // Exactly six attribute rows, item1 to item6, exist; UpdateAttribute fills at most this
        // many and hides the rest.
        for (var i = 0; i < 6; i++)
        {
            GameObject go = UGUITools.Find(_attributePanel, string.Format("item{0}", i + 1));
            WingAttributeItem item = new WingAttributeItem(go);
            _attributeItems.Add(item);
        }

        _curHasPanel = UGUITools.Find(_upgradePanel, "curHasPanel");
        _levelPanel = UGUITools.Find(_upgradePanel, "levels");
        _levelText = UGUITools.GetComponent<Text>(_levelPanel, "subLevel");
        _levelBar = UGUITools.GetComponent<Image>(_levelPanel, "pro");
        _levelPer = UGUITools.GetComponent<Text>(_levelPanel, "proText");
        _oneKeyBtn = UGUITools.GetComponent<UnityEngine.UI.Button>(_upgradePanel, "cntBtn");
        // Bulk strengthen: spends as many uses as the bag allows, but stops at the first count
        // that reaches the maximum level.
        _oneKeyBtn.onClick.AddListener(() =>
        {
            if (_curSelectBagItem == null)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1000861));
                return;
            }
            int have = BagModel.NumOwn(_curSelectBagItem.ItemId());
            int cost = _curSelectBagItem.ItemCnt();
            if (have < cost)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1000351));
                return;
            }
            // Number of whole uses the bag covers, for example 7 owned with 2 per use gives 3.
            int canUseCnt = Mathf.FloorToInt((1f * have) / cost);
            ConfigWinglevelconfig curLevelData = ConfigManager.GetConfig<ConfigWinglevelconfig>(_wingModel.WingDetailInfo.level);
            ConfigWinglevelconfig maxLevelData = _wingModel.GetWingMaxLevelBaseData();
            if (_wingModel.WingDetailInfo.level >= maxLevelData.ID)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1001945));
                return;
            }
            // Sum of the current level's UpgradeToLevelNeedExp value and the exp already gathered,
            // treated as a running total comparable with nextResult.
            int curResult = _wingModel.UpgradeToLevelNeedExp(curLevelData.ID) + _wingModel.WingDetailInfo.strength_exp;
            int nextResult = _wingModel.UpgradeToLevelNeedExp(maxLevelData.ID);
            // Clamp only when using everything would overshoot max level; for example curResult
            // 100, max total 130, 20 exp per item and 3 usable: i=1 gives 120, i=2 gives 140 which
            // reaches 130, so 2 is sent.
            if (curResult + canUseCnt * _curSelectBagItem.ItemAddExp() > nextResult)
            {
                for (int i = 1; i <= canUseCnt; i++)
                {
                    if (curResult + i * _curSelectBagItem.ItemAddExp() >= nextResult)
                    {
                        canUseCnt = i;
                        break;
                    }
                }
            }
            //强化翅膀
            _wingControl.RequestStrengWing(_curSelectBagItem.ItemId(), canUseCnt);
        });
        _oneKeyRedTipGo = UGUITools.Find(_oneKeyBtn.gameObject, "tip");
        _oneKeyRedTipGo.SetActiveExt(false);
        _oneBtn = UGUITools.GetComponent<UnityEngine.UI.Button>(_upgradePanel, "onceBtn");
        // Single-step strengthen: sends just enough uses to reach the next level, or all usable
        // uses if even those do not reach it.
        _oneBtn.onClick.AddListener(() =>
        {
            if (_curSelectBagItem == null)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1000861));
                return;
            }
            int have = BagModel.NumOwn(_curSelectBagItem.ItemId());
            int cost = _curSelectBagItem.ItemCnt();
            if (have < cost)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1000351));
                return;
            }
            ConfigWinglevelconfig maxLevelData = _wingModel.GetWingMaxLevelBaseData();
            if (_wingModel.WingDetailInfo.level >= maxLevelData.ID)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1001945));
                return;
            }
            int canUseCnt = Mathf.FloorToInt((1f * have) / cost);
            ConfigWinglevelconfig curLevelDataData = ConfigManager.GetConfig<ConfigWinglevelconfig>(_wingModel.WingDetailInfo.level);
            int hasExp = _wingModel.UpgradeToLevelNeedExp(curLevelDataData.ID) + _wingModel.WingDetailInfo.strength_exp;
            // Target is the running total for the next level only, unlike the bulk button which
            // aims at the max level.
            int targetExp = _wingModel.UpgradeToLevelNeedExp(curLevelDataData.ID + 1);
            // For example hasExp 50, target 90, 15 exp per item and 5 usable: i=1 gives 65, i=2
            // gives 80, i=3 gives 95, so 3 uses are requested; if no i reaches the target,
            // canUseCnt stays at 5.
            for (int i = 1; i <= canUseCnt; i++)
            {
                if (hasExp + i * _curSelectBagItem.ItemAddExp() >= targetExp)
                {
                    canUseCnt = i;
                    break;
                }
            }
            //强化翅膀
            _wingControl.RequestStrengWing(_curSelectBagItem.ItemId(), canUseCnt);
        });
        _oneRedTipGo = UGUITools.Find(_oneBtn.gameObject, "tip");
        _oneRedTipGo.SetActiveExt(false);
        _hasScrollViewRoot = UGUITools.Find(_curHasPanel, "scrollView");
        _hasTemplateGo = UGUITools.Find(_hasScrollViewRoot, "item");
        // Material strip fed by UpdateBagMat; row clicks go to OnSelectBagGoodItem for selection
        // or the item tip.
        _hasScrollView = new UIScrollView(_hasScrollViewRoot, _hasTemplateGo,"WingBagGoodItem",400,100);
        _hasScrollView.SetDir(UIScrollViewScrollType.Horizontal);
        _hasScrollView.SetItemClickCallBack(OnSelectBagGoodItem);
        _curSelectItemName = UGUITools.GetComponent<Text>(_curHasPanel, "selectName");


        _changePanel = UGUITools.Find(_rightPanel, "changePanel");
        _changeScrollViewRoot = UGUITools.Find(_changePanel, "scrollView");
        _changeTemplateGo = UGUITools.Find(_changeScrollViewRoot, "item");
        _changeScrollView = new UIScrollView(_changeScrollViewRoot, _changeTemplateGo,"WingChangeItem",450,515);
        _changeScrollView.SetDir(UIScrollViewScrollType.Vertical);
        _changeScrollView.SetSpacing(0, 5);
        _changeScrollView.SetItemClickCallBack(OnSelectChangeItem);

        _rightToggleRedTips = new List<GameObject>();
        // Two tabs, btn0 for upgrade and btn1 for change, each with its own red dot stored at the
        // same index in _rightToggleRedTips.
        for (int i = 0; i < 2; i++)
        {
            // Copy of the loop variable so each click lambda captures its own tab number;
            // capturing i directly would make every tab see the final value 2.
            int index = i;
            BRIBETEC.UI.ButtonHelper btn = new BRIBETEC.UI.ButtonHelper(UGUITools.Find(_rightPanel, "tabBtns/btn" + i));
            btn.SetClickEvent(() =>
            {
                SetRightTabIndex(index);
            });
            _tabBtns.Add(btn);
            GameObject tip = UGUITools.Find(_rightPanel, "tabBtns/btn" + i + "/tip");
            tip.SetActiveExt(false);
            _rightToggleRedTips.Add(tip);
        }
    }

    /// <summary>
    /// Switches the visible right sub-panel and refreshes its data; also re-run on every wing
    /// detail update to refresh whichever tab is open.
    /// </summary>
    private void SetRightTabIndex(int index)
    {
        _rightSubTabIndex = index;
        _tabBtns.Selected(_rightSubTabIndex);
        if (_rightSubTabIndex == 0)
        {
            //强化翅膀
            _upgradePanel.SetActiveExt(true);
            _changePanel.SetActiveExt(false);
            // The material list must be filled before SelectDefaultBagGoodItem, because that
            // method picks from the rows the scroll view currently shows.
            UpdateBagMat();
            UpdateAttribute();
            SelectDefaultBagGoodItem();
        }
        else if (_rightSubTabIndex == 1)
        {
            _upgradePanel.SetActiveExt(false);
            _changePanel.SetActiveExt(true);
            UpdateHuaLingData();
            // Leaving the upgrade tab drops the material selection, so returning runs the default
            // pick again.
            ClearBagGoodSelect();
        }
    }

    private void UpdateBagMat()
    {
        // The material list is the ConstList text of const config entry 951, parsed into a list of
        // int lists; each inner list becomes the data for one row.
        string matStr = ConfigManager.GetConfig<ConfigConstconfig>(951).ConstList;
        List<List<int>> datas = StringUtil.FormatStr2Int2D(matStr);
        _hasScrollView.SetDatas(datas.Cast<object>().ToList());
    }

    private void UpdateModel(int wingId)
    {
        // The previous preview model is disposed first, so only one model exists on the display
        // panel at a time.
        UIModelDispose();
        _uiModel = UGUITools.AddMissingComponent<UIComModel>(_displayPanel);
        _uiModel.SetParam(450, 450, new Vector3(0, 0, 0));
        ConfigWingconfig wingCfgData = ConfigManager.GetConfig<ConfigWingconfig>(wingId);
        var scale = wingCfgData.ModelScale;
        _uiModel.CreateModel(ResUtil.GetPlayerWingesUrl(wingId), 15, true, scale, false, () => { },
            180, 1, UIComModel.AnimationType.OnlyShow, true, wingCfgData.WingEffect);
    }

    /// <summary>
    /// Resolves the wing id at a one-based position, falling back to id 1 when unlockwings returns
    /// null, then rebuilds the preview, buttons and name in that order.
    /// </summary>
    private void SetModelIndex(int index)
    {
        _curSelectWingIndex = index;
        int wingId = 1;
        object value = _wingDetailInfo.unlockwings.GetValue(index);
        if (value != null)
        {
            wingId = (int)value;
        }
        // Must be stored before UpdateModelBtnState and UpdateWingName, which both read
        // _curSelectWingId.
        _curSelectWingId = wingId;
        UpdateModel(wingId);
        UpdateModelBtnState();
        UpdateWingName();
    }

    private void UpdateModelBtnState()
    {
        // Both arrows are re-enabled first and then hidden at the ends; for example with 3
        // unlocked wings, index 1 hides prev, index 3 hides next, and index 2 shows both.
        _nextBtn.gameObject.SetActiveExt(true);
        _preBtn.gameObject.SetActiveExt(true);
        if (_curSelectWingIndex >= _wingDetailInfo.unlockwings.count)
        {
            _nextBtn.gameObject.SetActiveExt(false);
        }
        if (_curSelectWingIndex <= 1)
        {
            _preBtn.gameObject.SetActiveExt(false);
        }
        if (_curSelectWingId == _wingModel.WingDetailInfo.wing_id)
        {
            _operText.text = LanguageManager.GetWord(1001941);
            _operBtn.SetGray(true);
        }
        else
        {
            _operText.text = LanguageManager.GetWord(1000233);
            _operBtn.SetGray(false);
        }
    }

    private void HandleHuaXingRedTip(object obj = null) {
        var canHuaXing = _wingModel.IsCanHuaXing();
        _huaXingRedTipGo.SetActiveExt(canHuaXing);
    }


    /// <summary>
    /// IsCanUpgrade(1) drives both the upgrade tab dot and the single-step button dot;
    /// IsCanUpgrade(3) drives the bulk button dot.
    /// </summary>
    private void HandleUpgradeRedTip(object obj = null)
    {
        var isweinlevelup = _wingModel.IsCanUpgrade(1);
        _rightToggleRedTips[0].SetActiveExt(isweinlevelup);
        _oneKeyRedTipGo.SetActiveExt(_wingModel.IsCanUpgrade(3));
        _oneRedTipGo.SetActiveExt(isweinlevelup);
    }

    private void HandleHuaLingRedTip(object obj = null)
    {
        bool canHuaLing = _wingModel.IsCanHuaLing();
        _rightToggleRedTips[1].SetActiveExt(canHuaLing);
    }
    
    private void UpdateWingName()
    {
        var wing = ConfigManager.GetConfig<ConfigWingconfig>(_curSelectWingId);
        // A missing config leaves the previous name text in place.
        if (wing != null) _wingNameText.text = wing.Name;
    }


    private void UIModelDispose()
    {
        if (_uiModel != null)
        {
            _uiModel.Dispose();
        }
        _uiModel = null;
    }

    /// <summary>
    /// Rebuilds the change tab rows from every entry GetAllWingHuaLingBaseDatas returns; also
    /// re-run on bag and use-count events.
    /// </summary>
    private void UpdateHuaLingData()
    {
        List<ConfigAttributeitem> datas = _wingModel.GetAllWingHuaLingBaseDatas();
        _changeScrollView.SetDatas(datas.Cast<object>().ToList());
    }

    private void OnSelectChangeItem(object obj)
    {
        WingChangeItem wcItem = obj as WingChangeItem;
        int curUseCnt = wcItem.GetCurUseCnt();
        ConfigAttributeitem baseData = wcItem.GetBaseData();
        // Each entry may be used at most TimeLimit times; once the used count reaches it, only a
        // tip is shown.
        if (curUseCnt >= baseData.TimeLimit)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001733));
            return;
        }
        int bagCnt = BagModel.NumOwn(baseData.ID);
        if (bagCnt <= 0)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000351));
            return;
        }
        // Requests the smaller of the remaining allowance and the owned amount; for example
        // TimeLimit 10, used 7 and 5 owned gives 3.
        int canUseCnt = baseData.TimeLimit - curUseCnt;
        int realCnt = bagCnt > canUseCnt ? canUseCnt : bagCnt;
        _wingControl.RequestStrengAttr(baseData.ID, realCnt);
    }

    /// <summary>
    /// A second click on the selected row opens the item tip with the gain-way menu instead of
    /// reselecting; any other row moves the highlight and updates the name label.
    /// </summary>
    private void OnSelectBagGoodItem(object obj)
    {
        WingBagGoodItem bgItem = obj as WingBagGoodItem;
        if (_curSelectBagItem != null && _curSelectBagItem == bgItem)
        {
            var tipWnd = ViewManager.Get<WndTemplateItemTip>();
            // Set before Show so the tip uses this value when it displays the item.
            tipWnd.fakeQuality = -1;
            ConfigItemBase itemBaseData = ConfigManager.GetConfig<ConfigItemBase>(_curSelectBagItem.ItemId());
            tipWnd.Show(itemBaseData, ItemMenuType.GainWay);
            return;
        }
        if (_curSelectBagItem != null)
        {
            _curSelectBagItem.SetSelect(false);
        }
        _curSelectBagItem = bgItem;
        _curSelectBagItem.SetSelect(true);
        ConfigItemBase itemConfig = ConfigManager.GetConfig<ConfigItemBase>(_curSelectBagItem.ItemId());
        if (itemConfig != null)
        {
            _curSelectItemName.text = string.Format(LanguageManager.GetWord(1001942), Quality.GetQualityColorStr(itemConfig.Quality), itemConfig.ItemName);
        }
    }

    //材料列表默认选中已拥有的ID最大的一个，否则选中第一个
    private void SelectDefaultBagGoodItem()
    {
        // A still-owned selection is kept, so bag refreshes do not jump away from the player's
        // choice.
        if (_curSelectBagItem != null)
        {
            if (BagModel.NumOwn(_curSelectBagItem.ItemId()) > 0)
            {
                return;
            }
        }

        // Clearing first also keeps the later OnSelectBagGoodItem call out of its tip branch,
        // because _curSelectBagItem is null then.
        ClearBagGoodSelect();
        if (_hasScrollView.GetShowItemDic().Count > 0)
        {
            Dictionary<Transform, UIScrollItem> dic = _hasScrollView.GetShowItemDic();
            // Fallback when nothing is owned: the first entry the shown-item dictionary
            // enumerates.
            UIScrollItem tmpItem = _hasScrollView.GetShowItemDic().First().Value;
            List<UIScrollItem> tmpList = dic.Values.ToList();
            // Sorted by item id ascending and then walked from the end, so the owned item with the
            // highest id wins; for example ids 101, 102 and 103 with only 101 and 102 owned
            // selects 102.
            tmpList.Sort((a, b) =>
            {
                WingBagGoodItem itemA = a as WingBagGoodItem;
                WingBagGoodItem itemB = b as WingBagGoodItem;
                return itemA.ItemId().CompareTo(itemB.ItemId());
            });
            for (int i = tmpList.Count - 1; i >= 0; i--)
            {
                WingBagGoodItem item = tmpList[i] as WingBagGoodItem;
                if (BagModel.NumOwn(item.ItemId()) > 0)
                {
                    tmpItem = item;
                    break;
                }
            }
            OnSelectBagGoodItem(tmpItem);
        }
    }

    private void OnSelectSkillItem(object obj)
    {
        WingSkillItemEx skillItem = obj as WingSkillItemEx;
        int skillId = skillItem.GetSkillId();
        ConfigSkillconfig skillBaseData = ConfigManager.GetConfig<ConfigSkillconfig>(skillId);
        if (skillBaseData != null)
        {
            ViewManager.Get<WndSkillTip>().Show(skillBaseData.ID, GetSkillDesc(skillBaseData.ID));
        }
    }

    //获取技能描述数据
    private string GetSkillDesc(int skillId)
    {
        string skillDesc = "";
        if (!_wingModel.IsSkillActive(skillId))
        {
            int needLevel = _wingModel.GetSkillActiveLevel(skillId);
            skillDesc = string.Format(LanguageManager.GetWord(1001946), LanguageManager.GetWord(1001926), needLevel);
        }
        return skillDesc;
    }

    private void UpdateSkill()
    {
        // The skill strip is built from GetWingBaseData(1) on every call, whatever wing is being
        // previewed.
        ConfigWingconfig cfg = _wingModel.GetWingBaseData(1);
        List<string> datas = StringUtil.FormatStr2List(cfg.WingSkillList);
        _skillScrollView.SetDatas(datas.Cast<object>().ToList());
    }

    private void UpdateFightValue()
    {
        _fightText.text = _wingModel.WingScore.ToString();
    }

    private void UpdateAttribute()
    {
        List<List<int>> attributeDatas = _wingModel.CaculateAttribute();
        // Fills up to six rows in order; for example 4 attributes show rows 0 to 3, and the second
        // loop hides rows 4 and 5.
        for (int i = 0; i < attributeDatas.Count; i++)
        {
            if (i > 5)
            {
                break;
            }
            _attributeItems[i].SetData(attributeDatas[i]);
            _attributeItems[i].SetVisible(true);
        }

        // When there are more than six attributes this loop starts past the row count and hides
        // nothing.
        for (int i = attributeDatas.Count; i < _attributeItems.Count; i++)
        {
            _attributeItems[i].SetVisible(false);
        }
    }

    /// <summary>
    /// Handler for detail updates: reloads the cached info and redraws everything while keeping the
    /// current browse index and tab.
    /// </summary>
    private void WingDetailInfoUpdate(object obj)
    {
        _wingDetailInfo = _wingModel.WingDetailInfo;
        SetModelIndex(_curSelectWingIndex);
        UpdateSkill();
        SetRightTabIndex(_rightSubTabIndex);
        UpdateFightValue();
        WingLevelUpdate();
        SwitchHideStateUpdate(null);
    }

    private void WingItemUseCntUpdate(object obj)
    {
        UpdateHuaLingData();
    }

    private void BagGoodUpdate(object obj)
    {
        UpdateHuaLingData();
        UpdateBagMat();
        UpdateFightValue();
    }

    private void WingLevelUpdate()
    {
        // The progress bar is 320 wide at full; for example 50 exp toward an UpGradeLevel of 200
        // gives a width of 80.
        _levelText.text = string.Format(LanguageManager.GetWord(1000667), _wingModel.WingDetailInfo.level.ToString());
        ConfigWinglevelconfig curLevelBaseData = ConfigManager.GetConfig<ConfigWinglevelconfig>(_wingModel.WingDetailInfo.level);
        ConfigWinglevelconfig nextLevelData = ConfigManager.GetConfig<ConfigWinglevelconfig>(_wingModel.WingDetailInfo.level + 1);
        if (nextLevelData != null)
        {
            _levelPer.text = string.Format("{0}/{1}", _wingModel.WingDetailInfo.strength_exp, curLevelBaseData.UpGradeLevel);
            float showValue = 1f * _wingModel.WingDetailInfo.strength_exp / curLevelBaseData.UpGradeLevel;
            _levelBar.rectTransform.sizeDelta = new Vector2(320 * showValue, 27.2f);
        }
        else
        {
            _levelPer.text = string.Format("{0}/{1}", 0, 0);
            _levelBar.rectTransform.sizeDelta = new Vector2(320, 27.2f);
        }
    }

    private void SwitchHideStateUpdate(object obj)
    {
        _hideFlagGo.SetActiveExt(_wingModel.WingState);
    }

    /// <summary>
    /// Several handlers share bagUpdate and OnWingDetailUpdate; each Regist here has a matching
    /// UnRegist in RemoveEvent, and the two lists must be kept in step.
    /// </summary>
    private void AddEvent()
    {
        EventManager.Regist(EventEnum.OnWingDetailUpdate, WingDetailInfoUpdate);
        EventManager.Regist(EventEnum.OnWingItemUseCntUpdate, WingItemUseCntUpdate);
        EventManager.Regist(EventEnum.OnWingStateChange, SwitchHideStateUpdate);
        EventManager.Regist(EventEnum.bagUpdate, BagGoodUpdate);
        //幻形红点逻辑
        EventManager.Regist(EventEnum.bagUpdate,HandleHuaXingRedTip);
        EventManager.Regist(EventEnum.OnWingDetailUpdate,HandleHuaXingRedTip);
        //强化翅膀红点逻辑
        EventManager.Regist(EventEnum.bagUpdate, HandleUpgradeRedTip);
        EventManager.Regist(EventEnum.OnWingDetailUpdate, HandleUpgradeRedTip);
        //化灵红点逻辑
        EventManager.Regist(EventEnum.OnWingItemUseCntUpdate, HandleHuaLingRedTip);
        EventManager.Regist(EventEnum.bagUpdate, HandleHuaLingRedTip);
    }

    private void RemoveEvent()
    {
        EventManager.UnRegist(EventEnum.OnWingDetailUpdate, WingDetailInfoUpdate);
        EventManager.UnRegist(EventEnum.OnWingItemUseCntUpdate, WingItemUseCntUpdate);
        EventManager.UnRegist(EventEnum.OnWingStateChange, SwitchHideStateUpdate);
        EventManager.UnRegist(EventEnum.bagUpdate, BagGoodUpdate);
        EventManager.UnRegist(EventEnum.bagUpdate, HandleHuaXingRedTip);
        EventManager.UnRegist(EventEnum.OnWingDetailUpdate, HandleHuaXingRedTip);
        EventManager.UnRegist(EventEnum.bagUpdate, HandleUpgradeRedTip);
        EventManager.UnRegist(EventEnum.OnWingDetailUpdate, HandleUpgradeRedTip);
        EventManager.UnRegist(EventEnum.OnWingItemUseCntUpdate, HandleHuaLingRedTip);
        EventManager.UnRegist(EventEnum.bagUpdate, HandleHuaLingRedTip);
    }

    /// <summary>
    /// Events are registered before the level check, so a panel for a locked wing (level 0) still
    /// listens but draws nothing else until a detail update arrives.
    /// </summary>
    protected override void OnVisible()
    {
        AddEvent();
        _wingDetailInfo = _wingModel.WingDetailInfo;
        if (_wingDetailInfo.level == 0)
        {
            //翅膀未解锁
            return;
        }
        SyncMap unlockWingList =  _wingDetailInfo.unlockwings;
        // Opens on the last unlocked position, the highest valid one-based index.
        int index = unlockWingList.count;
        _curSelectWingIndex = index;
        SetModelIndex(index);
        UpdateSkill();
        // Applies the tab stored in _rightSubTabIndex, which may have come from DefaultTab.
        SetRightTabIndex(_rightSubTabIndex);
        UpdateFightValue();
        WingLevelUpdate();
        SwitchHideStateUpdate(null);
        HandleHuaXingRedTip();
        HandleUpgradeRedTip();
        HandleHuaLingRedTip();
    }

    private void ClearBagGoodSelect()
    {
        if (_curSelectBagItem != null)
        {
            _curSelectBagItem.SetSelect(false);
            _curSelectBagItem = null;
        }
    }

    /// <summary>
    /// Resetting the tab here means the next showing opens on the upgrade tab unless DefaultTab is
    /// set again.
    /// </summary>
    protected override void OnInvisible()
    {
        RemoveEvent();
        UIModelDispose();
        ClearBagGoodSelect();
        _rightSubTabIndex = 0;
    }

    /// <summary>
    /// Releases the preview model, the material strip and the tab button helpers, then empties the
    /// helper list.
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
}

/// <summary>
/// Scroll list row that shows a ConfigMatrix name and a selection marker, which starts hidden.
/// </summary>
public class MatrixNameItem : UIScrollItem
{
    private GameObject _root;
    private Text _nameText;
    private GameObject _selectGo;
    private ConfigMatrix _matrixBaseData;

    public MatrixNameItem(GameObject go) : base(go)
    {
        _root = go;
        _nameText = Search<Text>(_root,"Name");
        _selectGo = Search(_root,"select");
        SetSelect(false);
    }

    public void SetSelect(bool selected)
    {
        SetActive(_selectGo, selected);
    }
    
    public override void SetData(object data)
    {
        // The data must be a ConfigMatrix; any other type leaves the field null and the Name read
        // throws.
        _matrixBaseData = data as ConfigMatrix;
        _nameText.text = _matrixBaseData.Name;
    }

    public ConfigMatrix GetMatrixBaseData()
    {
        return _matrixBaseData;
    }

    public override void Dispose()
    {
        
    }
}

/// <summary>
/// Plain row helper that shows an attribute name and its value, with a toggle for the whole row's
/// visibility.
/// </summary>
public class MatrixFingerAttributeItem
{
    private GameObject _root;
    private Text _attributeNameText;
    private Text _attributeValueText;
    public MatrixFingerAttributeItem(GameObject go)
    {
        _root = go;
        _attributeNameText = UGUITools.GetComponent<Text>(_root, "attributeName");
        _attributeValueText = UGUITools.GetComponent<Text>(_root, "attributeValue");
    }

    public void SetData(string attrName, int attrValue)
    {
        _attributeNameText.text = attrName;
        // The value is shown with a leading plus sign, for example 25 becomes +25.
        _attributeValueText.text = "+" + attrValue;
    }

    public void SetVisible(bool visible)
    {
        _root.SetActiveExt(visible);
    }

    public void Dispose()
    {
        
    }
}
