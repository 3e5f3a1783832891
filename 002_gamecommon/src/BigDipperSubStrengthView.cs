/*
 * Lets the player pick one item from an upper grid, mark bag materials in a lower grid, preview
 * the strength level, attribute gains and experience bar those materials would give, and then send
 * a strengthen request. Selection state lives in three places: _selectItemList holds material
 * UIDs, _curEuipmentItem holds the chosen equipment cell, and _curSelectedIndex restores that
 * choice after refreshes. Most user actions end in UpdateStrength, which calls GetNextLevel and
 * UpdateAttribute, and UpdateAttribute finishes with UpdateGold. OnVisible registers the model
 * events and rebuilds both grids; OnInvisible clears the selection and unregisters the same
 * handlers.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC;
using BRIBETEC.Base.Utils;
using BRIBETEC.UI;
using Extensions = BRIBETEC.Base.Utils.Extensions;
using BRIBETEC.Linq;

/// <summary>
/// Two GridScrollers recycle prefab cells and call back per cell, so per-cell wrappers are cached
/// by Transform instead of being rebuilt on every scroll.
/// </summary>
public class BigDipperSubStrengthView : BaseSubView
{
    /// <summary>
    /// Wrapper for one cell in the upper equipment grid; the outer view reads the static
    /// _selectedIndex right after calling Selected(true) to learn which list index is chosen.
    /// </summary>
    class BigDipperEquipItem : BaseItemView, IDisposable
    {
        private Text _name;
        private IconHelper _item;
        private GameObject _equiped;
        private int _index;
        /// <summary>
        /// Shared by every instance and overwritten by any Selected call, including
        /// Selected(false), so it is only meaningful immediately after a Selected(true).
        /// </summary>
        public static int _selectedIndex = -1;

        public BigDipperItemVo Data { get; set; }

        public int Index { get { return _index; } private set { _index = value; } }

        public BigDipperEquipItem(GameObject go, ScrollRect scrollRect = null)
            : base(go, scrollRect)
        {
            InitView();
        }

        protected override void InitView()
        {
            base.InitView();
            _name = _go.transform.Search<Text>("name");
            _item = new IconHelper(_go.Search("ItemCell"), true);
            _equiped = _go.Search("equiped");
        }

        public void SetData(BigDipperItemVo vo, int index)
        {
            Data = vo;
            _index = index;

            // Label is the item name plus its strength level, e.g. an item at strength 3 shows
            // "Name+3".
            _name.text = string.Format("{0}+{1}", vo.EquipConfig.ItemName, vo.StrengthLV);
            // An empty Folder selects the single-argument icon overload; otherwise the icon is
            // loaded from that folder.
            if (string.IsNullOrEmpty(vo.EquipConfig.Folder))
            {
                _item.SetIcon(vo.EquipConfig.Icon);
            }
            else
            {
                _item.SetIcon(vo.EquipConfig.Folder, vo.EquipConfig.Icon);
            }
            _item.SetQuality(vo.EquipConfig.Quality);  
            _item.SetStartNum(vo.EquipConfig.ExtendAttrNum);
            _item.SetIconBorderVisible(vo != null);
        }

        public override void Dispose()
        {
            base.Dispose();
            
        }

        public override void Selected(bool value)
        {
            base.Selected(value);
            // Records this cell's index whether the cell is being selected or deselected.
            _selectedIndex = _index;
        }
    }

    GridScroller _bigDiggerScroll;
    GridScroller _matScroll;

    Text _nextLvAttri;
    Slider _slider1;
    Slider _slider2;
    Text _progressText;

    ButtonHelper _btnStrength;
    GameObject _redPoint;
    Text _filterText;
    ButtonHelper _btnFilter;
    CheckMarkHelper _doubleExp;
    ButtonHelper _btnHelp;

    // 多倍加成的显示
    GameObject _goldGo;
    Text _goldText;

    CheckMarkHelper _selectAll;

    IconHelper _curStrengthDipper;
    Text _curLevel;
    Text _nextLevel;

    GameObject _bgText;
    GameObject _lvPanel;

    /// <summary>
    /// Keyed by the recycled cell Transform so each prefab instance gets exactly one wrapper,
    /// reused whenever the scroller rebinds it.
    /// </summary>
    Dictionary<Transform, BigDipperBagItem> _showItemDic;
    /// <summary>
    /// The bag list for the current quality filter; material grid indices and
    /// BigDipperBagItem.Index index into this list.
    /// </summary>
    List<BigDipperItemVo> _itemList;

    Dictionary<Transform, BigDipperEquipItem> _showEuipDic;
    List<BigDipperItemVo> _equipList;

    /// <summary>
    /// UIDs of selected materials, independent of the filter; it feeds the experience sums, the
    /// cost and the strengthen request.
    /// </summary>
    List<int> _selectItemList = new List<int>();

    BigDipperModel _model;
    GameObject _selectQualityPanel;

    BigDipperEquipItem _curEuipmentItem;
    /// <summary>
    /// List index of the chosen equipment, used to reselect it by index when itemView is null;
    /// OnVisible resets it to 0.
    /// </summary>
    int _curSelectedIndex;

    /// <summary>
    /// Starts at -1 until a filter entry is clicked; the value is passed unchanged to
    /// GetStrengthBagsItemList.
    /// </summary>
    private int _curItemQuality = -1;

    private UIEffectHelper _strengthEffect;
    private GameObject _effectGo;

    public BigDipperSubStrengthView(GameObject go) : base(go)
    {
    }

    /// <summary>
    /// Looks up all widgets and builds both scrollers; slider1 shows the stored experience and
    /// slider2 the preview with materials added.
    /// </summary>
    protected override void InitView()
    {
        _model = ModelManager.Get<BigDipperModel>();
        _showItemDic = new Dictionary<Transform, BigDipperBagItem>();
        _showEuipDic = new Dictionary<Transform, BigDipperEquipItem>();
        _itemList = new List<BigDipperItemVo>();
        _equipList = new List<BigDipperItemVo>();

        _strengthEffect = new UIEffectHelper();

        _nextLvAttri = _gameObject.transform.Search<Text>("equipStrength/nextlevelattr");
        _nextLvAttri.text = "";
        _slider1 = _gameObject.transform.Search<Slider>("equipStrength/progress/Slider1");
        _slider2 = _gameObject.transform.Search<Slider>("equipStrength/progress/Slider2");
        _progressText = _gameObject.transform.Search<Text>("equipStrength/progress/text");
        _slider1.value = _slider2.value = 0;
        _progressText.text = "";

        _curStrengthDipper = new IconHelper(_gameObject.Search("equipStrength/curDipper/itemCell"), true);
        _curStrengthDipper.SetVisible(false);

        _curLevel = _gameObject.transform.Search<Text>("equipStrength/lvPanel/curlv");
        _nextLevel = _gameObject.transform.Search<Text>("equipStrength/lvPanel/nextlv");
        _lvPanel = _gameObject.Search("equipStrength/lvPanel");

        _btnStrength = new ButtonHelper(_gameObject.Search("btnStrength"));
        _btnHelp = new ButtonHelper(_gameObject.Search("btnHelp"));
        _btnFilter = new ButtonHelper(_gameObject.Search("bagview/filter"));
        _btnStrength.SetClickEvent(OnButtonStrengthClickHandler);
        _btnHelp.SetClickEvent(OnButtonHelpClickHandler);
        _btnFilter.SetClickEvent(OnButtonFilterClickHandler);

        _bgText = _gameObject.Search("btnScroll/bgText");
        _redPoint = _gameObject.Search("btnStrength/tipIcon");

        _filterText = _gameObject.transform.Search<Text>("bagview/filter/text");

        _goldGo = _gameObject.Search("gold");
        _goldText = _gameObject.transform.Search<Text>("gold/text");

        // Both toggles start off, so no extra cost is shown and nothing is preselected.
        _doubleExp = new CheckMarkHelper(_gameObject.Search("checker"), OnDoubleExpCheckerClickHandler) { IsOn = false }; 
        _selectAll = new CheckMarkHelper(_gameObject.Search("bagview/checker"), OnSelectAllCheckClickHandler) { IsOn = false };
        // Materials per grid row come from constant config 1604; the equipment grid is initialised
        // with 0 instead.
        var itemPerLine = (int)ConfigManager.GetConfig<ConfigConstconfig>(1604).ConstValue;

        var scrollRect = _gameObject.transform.Search("btnScroll");
        scrollRect.RaycastEnabled();
        _bigDiggerScroll = scrollRect.AddComponent<GridScroller>();
        _bigDiggerScroll.MoveType = UIPageViewScrollType.Vertical;
        _bigDiggerScroll._itemPrefab = scrollRect.Search("btnPrefab").gameObject;
        _bigDiggerScroll._grid = scrollRect.Search<RectTransform>("grid");
        // Only the bind callback is set here; the item count arrives later through UpdateItemCount
        // in UpdateDipperScroller.
        _bigDiggerScroll.Init(OnScrollChange, 0);

        var scrollView = _gameObject.transform.Search("bagview/scrollView");
        scrollView.RaycastEnabled();
        _matScroll = scrollView.AddComponent<GridScroller>();
        _matScroll.MoveType = UIPageViewScrollType.Vertical;
        _matScroll._itemPrefab = scrollView.Search("itemCell").gameObject;
        _matScroll._grid = scrollView.Search<RectTransform>("grid");
        _matScroll.Init(OnMatScrollViewChange, itemPerLine);
        InitSelectQualityPanel();
    }

    private void OnDoubleExpCheckerClickHandler(bool isOn)
    {
        // The toggle changes the multiplier in GetMatrialsExp and the add-on in GetDoubleAddOnExp,
        // and UpdateStrength recomputes both through UpdateAttribute and UpdateGold.
        UpdateStrength();
    }

    /// <summary>
    /// Public so an owner can hide the filter panel from outside; a null panel is ignored.
    /// </summary>
    public void CloseQulititySelectPanel()
    {
        if (_selectQualityPanel != null)
        {
            _selectQualityPanel.SetActive(false);
        }
    }

    // 根据双倍情况更新钻石数
    private void UpdateGold()
    {
        var addOn = GetDoubleAddOnExp();
        // Cost is the add-on experience times constant config 1606, rounded up, e.g. 150 × 0.1 =
        // 15; the request handler repeats this formula so the shown cost equals the checked cost.
        var stones = (int)Math.Ceiling(addOn * ConfigManager.GetConfig<ConfigConstconfig>(1606).ConstValue);
        _goldText.text = stones.ToString();
        // The cost label shows only while double experience is on and at least one selected
        // material is eligible for it.
        _goldGo.SetActive(_doubleExp.IsOn && addOn > 0);
    }

    // 全选物品
    private void OnSelectAllCheckClickHandler(bool isOn)
    {
        var model = ModelManager.Get<BigDipperModel>();
        if (model == null) return;
        // Turning select-all on replaces the whole selection with eligible items from the current
        // filtered list, so earlier picks outside the filter are dropped.
        if (isOn)
        {
            _selectItemList.Clear();
            var itemList = model.ItemHelper.GetStrengthBagsItemList(_curItemQuality);
            for (int i = 0; i < itemList.Count; i++)
            {
                // Only qualities below Gold are taken, and Orangle equipment with exactly three
                // extended attributes falls into the empty branch and is left out.
                if (itemList[i].ItemConfig.Quality < Quality.Gold)
                {
                    if (itemList[i].ItemConfig.Quality == Quality.Orangle &&
                        itemList[i].EquipConfig != null && itemList[i].EquipConfig.ExtendAttrNum == 3)
                    { }
                    else
                    {
                        _selectItemList.Add(itemList[i].UID);
                    }
                }
            }
            // Only wrapped cells need their highlight changed here; other cells get theirs from
            // _selectItemList when OnMatScrollViewChange binds them.
            _showItemDic.Values.Foreach(v =>
            {
                if (v.Data != null && _selectItemList.Contains(v.Data.UID))
                {
                    v.Selected(true);
                }
                else
                {
                    v.Selected(false);
                }
            });
        }
        else
        {
            _showItemDic.Values.Foreach(v => { v.Selected(false); });
            _selectItemList.Clear();
        }
        // Selection changed, so the preview and the button state are recomputed.
        UpdateStrength();
        UpdateButtonState();
    }

    protected override void InitEvent()
    {
        base.InitEvent();
    }

    private void InitSelectQualityPanel()
    {
        _selectQualityPanel = _gameObject.Search("bagview/qualitySelectPanel");
        // Filter entries come from constant config 1603 as a 2D string list: element 0 is
        // converted to the quality passed to the bag query and element 1 is the label.
        var qualityList = StringUtil.FormatStr22DList(ConfigManager.GetConfig<ConfigConstconfig>(1603).ConstList);
        var showFilterItemDic = new Dictionary<Transform, FilterItem>();
        var scrollRect = _selectQualityPanel.transform.Search("ScrollView");
        GridScroller filterItemScroll = scrollRect.AddComponent<GridScroller>();
        filterItemScroll.MoveType = UIPageViewScrollType.Vertical;
        filterItemScroll._itemPrefab = scrollRect.gameObject.SearchIncludeChildren("item");
        filterItemScroll._grid = scrollRect.Search<RectTransform>("grid");
        filterItemScroll.Init((trans, index) =>
        {
            // Wrapper cache local to this closure, keyed by recycled Transform like the other
            // grids.
            if (!showFilterItemDic.ContainsKey(trans))
            {
                var filterItem = new FilterItem(trans.gameObject);
                showFilterItemDic.Add(trans, filterItem);
            }
            var vo = qualityList[index];
            var item = showFilterItemDic[trans];
            item.SetData(vo[1]);
            // OnClick is reassigned on each bind so the handler captures the entry now shown in
            // this cell.
            item.OnClick = (filterItem) =>
            {
                _curItemQuality = Convert.ToInt32(vo[0]);
                _filterText.text = vo[1];
                _selectQualityPanel.SetActive(false);
                // Changing the filter keeps the existing selection. UIDs outside the new list are
                // still counted in the experience sums.
                UpdateItemList();
            };
        }, qualityList.Count);
    }

    /// <summary>
    /// Add, remove and update events from the bag all just reload the filtered list and rebind the
    /// visible cells.
    /// </summary>
    private void OnBagItemUpdate(object key)
    {
        UpdateItemList();
    }

    /// <summary>
    /// Used when the equipment list is empty: hides the level panel and current icon, drops the
    /// current choice and disposes all equipment wrappers.
    /// </summary>
    private void ClearStrengthUI()
    {
        // 清空底部升级信息
        _lvPanel.SetActive(false);
        _nextLvAttri.text = "";
        _curStrengthDipper.SetVisible(false);

        _curEuipmentItem = null;
        // Wrappers are disposed and removed, so OnScrollChange creates fresh ones on the next
        // bind.
        _showEuipDic.Values.ForeachDispose();
        _showEuipDic.Clear();
    }

    private void OnBigDipperStateChanged(object obj)
    {
        // Rebuilds the equipment grid first so the preview uses the new equipment state.
        UpdateDipperScroller();
        UpdateStrength();
    }

    /// <summary>
    /// Public entry to select equipment by UID; it only searches wrappers that already exist, and
    /// if none matches, the old choice stays deselected and _curEuipmentItem becomes null.
    /// </summary>
    public void SelectStrengthItemByUID(int uid)
    {
        if (_curEuipmentItem != null)
        {
            _curEuipmentItem.Selected(false);
        }

        _curEuipmentItem = _showEuipDic.Values.FirstOrDefault(v => v.Data.UID == uid);
        if (_curEuipmentItem != null)
        {
            _curEuipmentItem.Selected(true);
            // Read right after Selected(true), while the static still holds this cell's index.
            _curSelectedIndex = BigDipperEquipItem._selectedIndex;
            var vo = _curEuipmentItem.Data;

            // 更新当前强化装备
            _curStrengthDipper.SetVisible(true);
            _curStrengthDipper.SetIcon(vo.ItemConfig.Icon);
            _curStrengthDipper.SetQuality(vo.ItemConfig.Quality);  
            _curStrengthDipper.SetStartNum(vo.EquipConfig != null ? vo.EquipConfig.ExtendAttrNum : 0);
            _curStrengthDipper.SetIconVisible(vo != null);
            _curStrengthDipper.SetIconBorderVisible(vo != null);
            // Clicking the large icon opens the item tip for whatever equipment is current at
            // click time.
            _curStrengthDipper.SetClickEvent(OnCurStrengthDipperClickHandler);

            UpdateStrength();
        }
    }

    private void OnCurStrengthDipperClickHandler(GameObject obj)
    {
        var vo = _curEuipmentItem.Data;

        if (vo != null)
        {
            // Opens the tip at a fixed screen offset and closes it on an outside click.
            ViewManager.Get<WndItemTip>().Show(vo.ItemInfom, null, -430,186, TipCloseOptions.Out);
        }
    }

    /// <summary>
    /// Selects equipment either from a clicked cell or, when itemView is null, by _curSelectedIndex
    /// among existing wrappers.
    /// </summary>
    private void UpdateSelectStrengthItem(BaseItemView itemView)
    {
        // 1.取消原来选中的item     
        if (_curEuipmentItem != null)
        {
            _curEuipmentItem.Selected(false);
        }
        var euipInDress = _model.Helper.GetInBattleDressdEquip();
        // With no list from the model the method stops after deselecting the old cell.
        if (euipInDress == null) return;

        if (itemView != null)
        {
            _curEuipmentItem = itemView as BigDipperEquipItem;
        }
        else
        {
            // OnVisible relies on this branch: with _curSelectedIndex at 0 it picks the wrapper
            // bound to the first list entry.
            _curEuipmentItem = _showEuipDic.Values.FirstOrDefault(v => v.Index == _curSelectedIndex);
        }

        if (_curEuipmentItem != null)
        {
            _curEuipmentItem.Selected(true);
            _curSelectedIndex = BigDipperEquipItem._selectedIndex;
            var vo = _curEuipmentItem.Data;

            // 更新当前强化装备
            _curStrengthDipper.SetVisible(true);
            _curStrengthDipper.SetIcon(vo.ItemConfig.Icon);
            _curStrengthDipper.SetQuality(vo.ItemConfig.Quality);  
            _curStrengthDipper.SetStartNum(vo.EquipConfig != null ? vo.EquipConfig.ExtendAttrNum : 0);
            _curStrengthDipper.SetIconVisible(vo != null);
            _curStrengthDipper.SetIconBorderVisible(vo != null);
            _curStrengthDipper.SetClickEvent(OnCurStrengthDipperClickHandler);

            // 更新强化信息
            UpdateStrength();
        }
    }

    /// <summary>
    /// Replaces _equipList with the model's current list and resizes the upper grid to match.
    /// </summary>
    public void UpdateDipperScroller()
    {
        if (_model == null)
        {
            return;
        }

        _equipList.Clear();
        _equipList = _model.Helper.GetInBattleDressdEquip();

        if (_equipList == null)
        {
            return;
        }

        // An empty list clears the strength panel and shows the background text instead of a grid.
        if (_equipList.Count <= 0)
        {
            ClearStrengthUI();
        }

        _bgText.SetActive(_equipList.Count <= 0);

        _bigDiggerScroll.UpdateItemCount(_equipList.Count);
    }

    /// <summary>
    /// Sums the experience all selected materials would give, using the bag to resolve each UID.
    /// </summary>
    public int GetMatrialsExp()
    {
        var model = ModelManager.Get<BigDipperModel>();
        if (model == null) return 0;
        var more = 1;

        if (_doubleExp.IsOn)
        {
            more = 2;
        }
        int addExp = 0;
        for (int i = 0; i < _selectItemList.Count; i++)
        {
            // Selected UIDs are resolved through the bag, so materials outside the current quality
            // filter still count; a UID no longer in the bag is skipped.
            var vo = model.ItemHelper.GetItem(_selectItemList[i]);
            if (vo == null)
            {
                continue;
            }

            // A selected material with both level and experience above zero uses multiplier 1;
            // every other material uses the multiplier of the current mode.
            more = _doubleExp.IsOn ? 2 : 1;
            if (vo.StrengthLV > 0 && vo.StrengthExp > 0)
            {
                // 有升级信息的话, 就算开启多倍, 也无法使用多倍
                more = 1;
            }

            // Strengthened equipment adds its base StarsExp plus the total needed for its level
            // and its partial experience, e.g. StarsExp 50, level TotalExp 100, StrengthExp 30
            // gives 180 with multiplier 1.
            if (vo.IsEquipment)
            {
                //如果是已经强化过的装备转换为经验时还要加上强化累积经验
                if (vo.StrengthLV > 0 || vo.StrengthExp > 0)
                {
                    int cumulateExp = 0;
                    var cfg = model.GetConfigByLevelAndPartType(vo.StrengthLV, vo.EquipConfig.PartType);
                    if (cfg != null)
                    {
                        // If no level config is found the cumulated part stays 0 and only StarsExp
                        // counts.
                        cumulateExp = cfg.TotalExp + vo.StrengthExp;//累积经验
                    }
                    addExp += (vo.EquipConfig.StarsExp + cumulateExp)*more;
                }
                else
                {
                    addExp += vo.EquipConfig.StarsExp*more;
                }
            }
            else
            {
                // Non-equipment materials give the StarsExp of their consumable config.
                addExp += ((ConfigItemconsume) vo.ItemConfig).StarsExp * more;
            }
        }
        return addExp;
    }

    // 获取双倍额外获取的经验
    public int GetDoubleAddOnExp()
    {
        var model = ModelManager.Get<BigDipperModel>();
        if (model == null) return 0;
        // Zero while the toggle is off, which hides the cost label and skips the cost check.
        if (!_doubleExp.IsOn) return 0;

        int doubleAddExp = 0;
        for (int i = 0; i < _selectItemList.Count; i++)
        {
            var vo = model.ItemHelper.GetItem(_selectItemList[i]);
            // Selected UIDs are resolved through the bag, so materials outside the current quality
            // filter still count; a UID no longer in the bag is skipped.
            if (vo == null)
            {
                continue;
            }

            // Eligible when level or experience is not above zero, the opposite of the test that
            // forces multiplier 1 in GetMatrialsExp.
            if (vo.StrengthLV <= 0 || vo.StrengthExp <= 0)
            {
                if (vo.IsEquipment)
                {
                    doubleAddExp += (vo.EquipConfig.StarsExp);
                }
                else
                {
                    doubleAddExp += ((ConfigItemconsume)vo.ItemConfig).StarsExp;
                }
            }
        }
        return doubleAddExp;
    }

    /// <summary>
    /// Predicts the level the chosen equipment would reach with the selected materials, always
    /// capped at the part's max level.
    /// </summary>
    public int GetNextLevel(BigDipperItemVo curStrengthEquip)
    {
        var model = ModelManager.Get<BigDipperModel>();
        if (model == null) return 0;
        var partType = curStrengthEquip.EquipConfig.PartType;
        var _curltvIg = model.GetConfigByLevelAndPartType(curStrengthEquip.StrengthLV, partType);
        if (_curltvIg == null)
        {
            // No config row for the current level gives 1.
            return 1;
        }
        var addExp = GetMatrialsExp();
        // Works in cumulative experience: e.g. level TotalExp 100, StrengthExp 30 and 200 from
        // materials gives 330.
        var totalExp = _curltvIg .TotalExp + curStrengthEquip.StrengthExp + addExp;
        var maxlv = model.GetMaxStrengthLVByPartType(partType);
        var _maxltvIg = model.GetConfigByLevelAndPartType(maxlv, partType);
        // Strictly above the max level's total returns max; an exact match goes to the
        // nearest-level lookup.
        if (totalExp > _maxltvIg.TotalExp)
        {
            return maxlv;
        }
        // With no materials the preview simply shows the following level, capped at max.
        if (addExp ==0 )
        {
            return Math.Min(curStrengthEquip.StrengthLV + 1, maxlv);
        }
        var level = model.GetNeastLevelByPartTypeAndExp(curStrengthEquip.EquipConfig.PartType, totalExp);
        // If the materials do not reach a new level, the preview still shows the next one unless
        // already at max.
        if (level == curStrengthEquip.StrengthLV && level < maxlv)
        {
            level++;
        }
        return level;
    }

    /// <summary>
    /// Central refresh for the level panel; it does nothing until equipment is selected and its
    /// data is set.
    /// </summary>
    private void UpdateStrength()
    {
        if (_curEuipmentItem == null || _curEuipmentItem.Data == null)
        {
            return;
        }

        var _curDipper = _curEuipmentItem.Data;

        var model = ModelManager.Get<BigDipperModel>();
        if (model==null)
        {
            return;
        }
        _lvPanel.SetActive(true);
        _curLevel.text = "+" + _curDipper.StrengthLV;

        int nextLV =  GetNextLevel(_curDipper);
        _nextLevel.text = "+" + nextLV; 

        UpdateAttribute(_curDipper, nextLV);
    }

    /// <summary>
    /// Fills the attribute text and both experience bars for the current level and the predicted
    /// nextLV.
    /// </summary>
    private void UpdateAttribute(BigDipperItemVo vo, int nextLV)
    {
        if (vo == null)
        {
            return;
        }

        var model = ModelManager.Get<BigDipperModel>();
        if (model==null)
        {
            return;
        }

        var partType = vo.EquipConfig.PartType;

        // 强化经验条
        var _curltvIg = model.GetConfigByLevelAndPartType(vo.StrengthLV, partType);
        // If either level config is missing, the method returns and the previous texts and bars
        // stay.
        if (_curltvIg == null)
        {
            return;
        }

        var _nextltvIg = model.GetConfigByLevelAndPartType(nextLV, partType);
        if (_nextltvIg == null)
        {
            return;
        }

        // 增加属性白色显示最大等级加的属性
        string str = "";
        // At max level a fixed language string replaces the attribute list.
        if (vo.StrengthLV >= model.GetMaxStrengthLVByPartType(partType))
        {
            str = LanguageManager.GetWord(1000341);
        }
        else
        {
            for (int i = 0; i < _nextltvIg.StrengthAttr.Count; i++)
            {
                var attri = _nextltvIg.StrengthAttr[i];
                var cfg = ConfigManager.GetConfig<ConfigAttributedefinenew>(attri[0]);
                if (cfg != null)
                {
                    // Attributes absent at the current level count as 0, e.g. next [5,120] with
                    // current [5,100] shows "name:100 +20".
                    var sameAttriValue = GetSameCurLVAttributeValue(_curltvIg.StrengthAttr, attri[0]);
                    // Only attributes that grow are listed.
                    if (attri[1] > sameAttriValue)
                    {
                        str += "<color=#9d6242>" + cfg.attriName + ":" + sameAttriValue + "</color>";
                        str += "<color=#49a91e>" + " +" + (attri[1] - sameAttriValue) + "</color> ";
                        if (i < _nextltvIg.StrengthAttr.Count)
                        {
                            str += "\n";
                        }
                    }
                }
            }
        }

        _nextLvAttri.text = str;

        var matExp = GetMatrialsExp();
        var _curltvIgNextExp = GetLevelUpNextExp(vo);
        // With no materials slider1 shows the stored progress; with materials slider1 keeps its
        // last value and the text shows the gain in green.
        if (matExp == 0)
        {
            _slider1.value = (float)vo.StrengthExp / _curltvIgNextExp;
            _progressText.text = string.Format("{0}/{1}", vo.StrengthExp, _curltvIgNextExp);
        }
        else
        {
            _progressText.text = string.Format("{0}<color=#49a91e>+{1}</color> /{2}", vo.StrengthExp, matExp,
                _curltvIgNextExp);
        }
        // A jump of more than one level fills slider2; otherwise it is stored plus material
        // experience over the need, e.g. (30 + 40) / 100 = 0.7.
        if (nextLV - vo.StrengthLV > 1)
        {
            _slider2.value = 1;
        }
        else
        {
            _slider2.value = (float)(vo.StrengthExp + matExp) / _curltvIgNextExp;
        }
        // The cost label is refreshed last, so it follows every toggle or selection change that
        // reaches this method.
        UpdateGold();
    }

    /// <summary>
    /// Returns NeedExp of the level above the current one, or of the max level itself once at max;
    /// -1 without a model.
    /// </summary>
    private int GetLevelUpNextExp(BigDipperItemVo vo)
    {
        var model = ModelManager.Get<BigDipperModel>();
        if (model == null) return -1;
        var partType = vo.EquipConfig.PartType;
        var maxlv = model.GetMaxStrengthLVByPartType(partType);
        var lv = vo.StrengthLV;
        if (lv < maxlv)
        {
            lv += 1;
        }
        var _curltvIg = model.GetConfigByLevelAndPartType(lv, partType);
        return _curltvIg.NeedExp;
    }

    /// <summary>
    /// Linear search over [attributeId, value] pairs, returning the value of the first match or 0
    /// when absent.
    /// </summary>
    private int GetSameCurLVAttributeValue(List<List<int>> curLevelRecord, int attrId)
    {
        for (int i = 0; i < curLevelRecord.Count; i++)
        {
            if (curLevelRecord[i][0] == attrId)
            {
                return curLevelRecord[i][1];
            }
        }

        return 0;
    }

    /// <summary>
    /// Reloads the filtered list and rebinds visible cells; _selectItemList is not touched.
    /// </summary>
    private void UpdateItemList()
    {
        _itemList = ModelManager.Get<BigDipperModel>().ItemHelper.GetStrengthBagsItemList(_curItemQuality);
        _matScroll.RefreshCurrent();
    }

    /// <summary>
    /// Binds one material cell; indices past the list get null data and show as empty.
    /// </summary>
    private void OnMatScrollViewChange(Transform trans, int index)
    {
        if (!_showItemDic.ContainsKey(trans))
        {
            BigDipperBagItem bigDipperBagItem = new BigDipperBagItem(trans.gameObject);
            _showItemDic.Add(trans, bigDipperBagItem);
        }

        var vo = index < _itemList.Count ? _itemList[index] : null;
        var item = _showItemDic[trans];
        item.SetData(vo, index);
        item.OnClick = itemView =>
        {
            // Material clicks are ignored until equipment has been chosen.
            if (_curEuipmentItem == null || _curEuipmentItem.Data == null)
            {
                return;
            }

            var bigDipperItemView = itemView as BigDipperBagItem;
            if (bigDipperItemView == null)
            {
                return;
            }

            // Uses the index stored on the cell by SetData and checks it against the current list,
            // which may have shrunk since binding.
            var index1 = bigDipperItemView.Index;
            if (index1 >= _itemList.Count)
            {
                return;
            }
            var _curMat = _itemList[index1];
            if (_curMat == null)
            {
                return;
            }

            DoSelect(item);
            UpdateButtonState();
        };
        // Recycled cells take their highlight from the UID list, so a selection survives scrolling
        // and filter changes.
        if (_selectItemList != null && item.Data != null)
        {
            if (_selectItemList.IndexOf(item.Data.UID) != -1)
            {
                item.Selected(true);
            }
            else
            {
                item.Selected(false);
            }
        }
        else
        {
            item.Selected(false);
        }
    }

    /// <summary>
    /// Toggles one material's UID in the selection; a UID is added only when absent, so the list
    /// holds no duplicates.
    /// </summary>
    private void DoSelect(BigDipperBagItem itemView)
    {
        if (itemView == null)
        {
            return;
        }

        if (_selectItemList.IndexOf(itemView.Data.UID) != -1)
        {
            itemView.Selected(false);
            _selectItemList.Remove(itemView.Data.UID);
        }
        else
        {
            itemView.Selected(true);
            _selectItemList.Add(itemView.Data.UID);
        }

        UpdateStrength();
    }

    /// <summary>
    /// Binds one equipment cell; the wrapper is cached before the range checks, so cells past the
    /// list keep their old data.
    /// </summary>
    private void OnScrollChange(Transform trans, int index)
    {
        if (!_showEuipDic.ContainsKey(trans))
        {
            BigDipperEquipItem dipperEquipItem = new BigDipperEquipItem(trans.gameObject);
            _showEuipDic.Add(trans, dipperEquipItem);
        }

        if (_equipList == null)
        {
            return;
        }

        if (index >= _equipList.Count)
        {
            return;
        }

        var vo = _equipList[index];
        var item = _showEuipDic[trans];
        item.SetData(vo, index);
        item.OnClick = OnBigDipperItemClickedHandler;

        // Cells at other indices are deselected so a recycled cell does not carry a highlight; the
        // cell at _curSelectedIndex is left as is.
        if (_curSelectedIndex != index)
        {
            item.Selected(false);

        }
       
    }

    /// <summary>
    /// Clears highlights on wrapped cells holding selected UIDs, then empties the list and turns
    /// select-all off.
    /// </summary>
    private void ClearAllSelectItem()
    {
        for (int i = 0; i < _selectItemList.Count; i++)
        {
            if (_showItemDic != null && _showItemDic.Values != null)
            {
                var selected = _showItemDic.Values.FirstOrDefault(v => v != null && v.Data != null && v.Data.UID == _selectItemList[i]);
                
                if (selected != null)
                {
                    selected.Selected(false);
                }
            }
        }
        _selectItemList.Clear();
        _selectAll.IsOn = false;
    }

    /// <summary>
    /// Sends the strengthen request, asking for confirmation first when any selected equipment
    /// material is Orangle quality or higher.
    /// </summary>
    private void OnButtonStrengthClickHandler()
    {
        var model = ModelManager.Get<BigDipperModel>();
        if (model==null)
        {
            return;
        }

        if (_curEuipmentItem == null || _curEuipmentItem.Data == null)
        {
            return;
        }

        bool hasHighQualityEquip = false;
        for (int i = 0; i < _selectItemList.Count; i++)
        {
            var vo = model.ItemHelper.GetItem(_selectItemList[i]);
            if (vo != null)
            {
                if (vo.IsEquipment)
                {
                    if (vo.ItemConfig.Quality >= Quality.Orangle)
                    {
                        hasHighQualityEquip = true;
                    }
                }
            }
        }
        // The request reads _curEuipmentItem and the toggle when it runs, which after a
        // confirmation dialog may be later than the click.
        Action requestMethod = () =>
        {
            var vo = _curEuipmentItem.Data;
            if (_doubleExp.IsOn)
            {
                var doubleAddValue = GetDoubleAddOnExp();
                var stoneNum = (int)Math.Ceiling(doubleAddValue * ConfigManager.GetConfig<ConfigConstconfig>(1606).ConstValue);

                // 钻石数量
                BagModel bagModel = ModelManager.Get<BagModel>();

                // Compares the same rounded-up cost as UpdateGold with owned MONEY_TYPE_YUANBAO;
                // too little shows a message and keeps the selection.
                if (stoneNum <= bagModel.OwnMoney((int)MONEY_TYPE.MONEY_TYPE_YUANBAO))
                {
                    model.RequestStrengthEquip(vo.OwnerId, vo.EquipConfig.PartType, _doubleExp.IsOn, _selectItemList);
                    ClearAllSelectItem();
                }
                else
                {
                    QuickTips.ShowMsg(LanguageManager.GetWord(1000342));
                }
            }
            else
            {
                model.RequestStrengthEquip(vo.OwnerId, vo.EquipConfig.PartType, _doubleExp.IsOn, _selectItemList);
                ClearAllSelectItem();
            }
        };

        if (hasHighQualityEquip)
        {
            WndCommonConfirm.ShowConfirm(LanguageManager.GetWord(1000042), LanguageManager.GetWord(1703), requestMethod);
        }
        else
        {
            requestMethod();
        }
    }

    private void OnButtonHelpClickHandler()
    {
        ViewManager.Get<WndPopup>().Show( LanguageManager.GetWord(1000343), LanguageManager.GetWord(1701));
    }

    private void OnButtonFilterClickHandler()
    {
        _selectQualityPanel.SetActive(!_selectQualityPanel.activeSelf);
    }

    private void OnBigDipperItemClickedHandler(BaseItemView itemView)
    {
        // Choosing new equipment discards the material selection before the new choice is shown
        // and the grid rebuilt.
        ClearAllSelectItem();
        UpdateSelectStrengthItem(itemView);
        UpdateDipperScroller();
        UpdateButtonState();
    }

    /// <summary>
    /// Greys the button only when nothing is selected and the equipment is below max level; at max
    /// it stays active.
    /// </summary>
    private void UpdateButtonState()
    {
        if (_curEuipmentItem == null)
        {
            return;
        }

        var _curDipper = _curEuipmentItem.Data;
        if (_curDipper == null)
        {
            return;
        }

        var model = ModelManager.Get<BigDipperModel>();
        var _curLevel = _curDipper.StrengthLV;
        var _maxLevel = model.GetMaxStrengthLVByPartType(_curDipper.EquipConfig.PartType);
        _btnStrength.SetGray(_selectItemList.Count <= 0 && _curLevel < _maxLevel);
    }

    // 强化成功
    void OnStrengthSuceesHandler(object obj)
    {
        if (_effectGo != null)
        {
            _effectGo.SetActive(true);
        }
        else
        {
            _strengthEffect.AddEffect<WndBigDipperView>("ui_tiangang_qianghua", "strengthview", Vector2.zero, (go) =>
            {
                _effectGo = go;
            });
        }

        TimerManager.SetTimeOut(3f, time =>
        {
            if (_effectGo != null)
            {
                _effectGo.SetActive(false);
            }
        });
    }

    /// <summary>
    /// Order matters: handlers are registered, both lists loaded, then the first equipment entry is
    /// reselected by index.
    /// </summary>
    protected override void OnVisible()
    {
        base.OnVisible();
        EventManager.Regist(EventEnum.OnDipperBagItemAdd, OnBagItemUpdate);
        EventManager.Regist(EventEnum.OnDipperBagItemRemove, OnBagItemUpdate);
        EventManager.Regist(EventEnum.OnDipperBagItemUpdate, OnBagItemUpdate);
        EventManager.Regist(EventEnum.OnBigDipperChanged, OnBigDipperStateChanged);
        EventManager.Regist(EventEnum.OnBigDipperStreagthSuccess, OnStrengthSuceesHandler);

        UpdateItemList();
        UpdateDipperScroller();

        _curSelectedIndex = 0;
        UpdateSelectStrengthItem(null);
        UpdateButtonState();
    }

    /// <summary>
    /// Resets the filter panel, both toggles, the selection and the effect, then unregisters every
    /// handler OnVisible registered.
    /// </summary>
    protected override void OnInvisible()
    {
        base.OnInvisible();
        if (_selectQualityPanel != null && _selectQualityPanel.activeSelf)
        {
            _selectQualityPanel.SetActive(false);
        }
        ClearAllSelectItem();

        _selectAll.IsOn = false;
        _doubleExp.IsOn = false;

        _goldGo.SetActive(false);

        _strengthEffect.HideEffect("strengthview");

        EventManager.UnRegist(EventEnum.OnDipperBagItemAdd, OnBagItemUpdate);
        EventManager.UnRegist(EventEnum.OnDipperBagItemRemove, OnBagItemUpdate);
        EventManager.UnRegist(EventEnum.OnDipperBagItemUpdate, OnBagItemUpdate);
        EventManager.UnRegist(EventEnum.OnBigDipperChanged, OnBigDipperStateChanged);
        EventManager.UnRegist(EventEnum.OnBigDipperStreagthSuccess, OnStrengthSuceesHandler);
    }

    /// <summary>
    /// Disposes all cached wrappers and helper objects created in InitView.
    /// </summary>
    public override void OnDispose()
    {
        base.OnDispose();
        _equipList.Clear();
        _itemList.Clear();
        _showEuipDic.Values.ForeachDispose();
        _showEuipDic.Clear();
        _showItemDic.Values.ForeachDispose();
        _showItemDic.Clear();
        _btnStrength.Dispose();
        _btnFilter.Dispose();
        _doubleExp.Dispose();
        _btnHelp.Dispose();
        _selectAll.Dispose();
        _curStrengthDipper.Dispose();
        _strengthEffect.Dispose();
    }
}
