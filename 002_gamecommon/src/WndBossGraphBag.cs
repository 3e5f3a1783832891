/*
 * A window that lists the bag model's handbook items in a vertical recycled grid. Two drop-down
 * filters, one by state and one by item quality, take their options from two constant config
 * lists. Picking an option stores its numeric value, relabels the filter button, closes the
 * drop-down and rebuilds the list. UpdateItemList filters, sorts and pads the list, then passes
 * the new count to the scroller, and OnScrollChange binds cells to entries. Clicking a cell that
 * has a template opens an item tip, and the list is rebuilt each time the window shows.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;
using BRIBETEC.UI;

public class WndBossGraphBag : WndBase
{
    private GameObject _itemTemplateCellGo;
    private GameObject _gridGo;
    private GameObject _scrowRectGo;
    private GridScroller _gridScroller;

    private Text _stateFilter;
    private Text _qualityFilter;
    private ButtonHelper _btnStateFilter;
    private ButtonHelper _btnQuiltyFilter;
    private GameObject _selectStatePanel;
    private GameObject _selectQualityPanel;

    private BagModel _bagModel;
    private ShanHaiZhiModel _model;

    private Dictionary<Transform, DissociateItemCell> _showItemDic = new Dictionary<Transform, DissociateItemCell>();

    /// <summary>
    /// Backing list for the grid, rebuilt by UpdateItemList and read by index in OnScrollChange.
    /// </summary>
    private List<ItemInfo> _itemInfoList = new List<ItemInfo>();

    //默认-1为全部
    private int _curState = -1;
    /// <summary>
    /// Like _curState, it is set from the first column of the chosen config row.
    /// </summary>
    private int _curItemQuality = -1;
    public override void Init()
    {
        base.Init();
        _bagModel = ModelManager.Get<BagModel>();
        _model = ModelManager.Get<ShanHaiZhiModel>();
    }

    /// <summary>
    /// Minimum cell count; UpdateItemList pads the list with empty ItemInfo entries up to this
    /// number.
    /// </summary>
    int _defaultCount = 32;
    protected override void InitUI()
    {
        base.InitUI();
        GameObject _closeBtn = GetGameObject("CommonCloseBtn");
        UIButton.Get(_closeBtn)._onClick = (go) => { IsVisible = false; };

        GameObject _onDesc = GetGameObject("imgTaohao");
        UIButton.Get(_onDesc)._onClick = (go) => {
            ViewManager.Get<WndTip>().Show(LanguageManager.GetWord(720002), HorizontalWrapMode.Wrap, VerticalWrapMode.Overflow, TextAnchor.MiddleLeft);
        };

        _itemTemplateCellGo = GetGameObject("items/typeScroll/grid/CommonItemCell");
        _itemTemplateCellGo.SetActive(false);
        _gridGo = GetGameObject("items/typeScroll/grid");
        _scrowRectGo = GetGameObject("items/typeScroll");
        _gridScroller = UGUITools.AddMissingComponent<GridScroller>(_scrowRectGo);
        _gridScroller.MoveType = UIPageViewScrollType.Vertical;
        _gridScroller._itemPrefab = _itemTemplateCellGo;
        _gridScroller._grid = _gridGo.GetComponent<RectTransform>();
        // Starts with zero cells; OnShow supplies the real count.
        _gridScroller.Init(OnScrollChange, 0);

        _stateFilter = _go.Search<Text>("filter1/text");
        _qualityFilter = _go.Search<Text>("filter2/text");
        _btnStateFilter = new ButtonHelper(_go.Search("filter1"));
        _btnQuiltyFilter = new ButtonHelper(_go.Search("filter2"));

        _btnStateFilter.SetClickEvent(OnStateFilterButtonClickHandler);
        _btnQuiltyFilter.SetClickEvent(OnQualityFilterButtonClickHandler);
        InitSelectStatePanel();
        InitSelectQualityPanel();
    }

    void OnStateFilterButtonClickHandler()
    {
        _selectStatePanel.SetActive(!_selectStatePanel.activeSelf);
    }

    void OnQualityFilterButtonClickHandler()
    {
        _selectQualityPanel.SetActive(!_selectQualityPanel.activeSelf);
    }

    /// <summary>
    /// Each config row is parsed into a string list where [0] is the state value and [1] the label
    /// shown. The scroller, its cell dictionary and the parsed rows are locals that stay alive
    /// through the closures.
    /// </summary>
    void InitSelectStatePanel()
    {
        _selectStatePanel = _go.Search("levelSelectPanel");
        List<List<string>> rankList = StringUtil.FormatStr22DList(ConfigManager.GetConfig<ConfigConstconfig>(660005).ConstList);
        Dictionary<Transform, FilterItem> showItemDic = new Dictionary<Transform, FilterItem>();
        GameObject scrollView = _selectStatePanel.Search("ScrollView");
        var gridScroller = scrollView.AddComponent<GridScroller>();
        gridScroller.MoveType = UIPageViewScrollType.Vertical;
        gridScroller._itemPrefab = scrollView.SearchIncludeChildren("item");
        gridScroller._grid = scrollView.Search<RectTransform>("grid");
        gridScroller.Init((trans, index) =>
        {
            if (!showItemDic.ContainsKey(trans))
            {
                FilterItem itemView = new FilterItem(trans.gameObject);
                showItemDic.Add(trans, itemView);
            }
            var info = rankList[index];
            FilterItem view = showItemDic[trans];
            view.SetData(info[1]);
            // OnClick is reassigned on every bind, so a reused cell always acts on the row it
            // currently shows; info is captured per bind.
            view.OnClick = (filterItem) =>
            {
                _curState = Convert.ToInt32(info[0]);
                _stateFilter.text = info[1];
                _selectStatePanel.SetActive(false);
                UpdateItemList();
            };
        }, rankList.Count);
    }

    /// <summary>
    /// Same pattern as the state panel, over the quality rows; [0] is compared with
    /// ItemInfo.quality and [1] is the label.
    /// </summary>
    void InitSelectQualityPanel()
    {
        _selectQualityPanel = _go.Search("qualitySelectPanel");
        List<List<string>> qualityList = StringUtil.FormatStr22DList(ConfigManager.GetConfig<ConfigConstconfig>(660006).ConstList);
        Dictionary<Transform, FilterItem> showItemDic = new Dictionary<Transform, FilterItem>();
        GameObject scrollView = _selectQualityPanel.Search("ScrollView");
        var gridScroller = scrollView.AddComponent<GridScroller>();
        gridScroller.MoveType = UIPageViewScrollType.Vertical;
        gridScroller._itemPrefab = scrollView.SearchIncludeChildren("item");
        gridScroller._grid = scrollView.Search<RectTransform>("grid");
        gridScroller.Init((trans, index) =>
        {
            if (!showItemDic.ContainsKey(trans))
            {
                FilterItem itemView = new FilterItem(trans.gameObject);
                showItemDic.Add(trans, itemView);
            }
            var info = qualityList[index];
            FilterItem view = showItemDic[trans];
            string qualityName = info[1];
            view.SetData(qualityName);
            view.OnClick = (filterItem) =>
            {
                _curItemQuality = Convert.ToInt32(info[0]);
                _qualityFilter.text = qualityName;
                _selectQualityPanel.SetActive(false);
                UpdateItemList();
            };
        }, qualityList.Count);
    }

    /// <summary>
    /// With both filters at -1 the list is AllItems itself; otherwise items with no resolve config
    /// are dropped and the rest are tested against the filters.
    /// </summary>
    void UpdateItemList()
    {
        //先执行筛选，再排序
        if (_curItemQuality == -1 && _curState == -1)
        {
            _itemInfoList = _bagModel.HandBook.AllItems;
        }
        else
        {
            _itemInfoList = _bagModel.HandBook.AllItems.FindAll(info =>
            {
                ConfigBossbookresovle resovleCfg = ConfigManager.GetConfig<ConfigBossbookresovle>(info.templateId);
                if (resovleCfg == null)
                {
                    return false;
                }
                BossGraphInfo graphInfo = _model.GetBossGraphInfoById(resovleCfg.bossbook_id);
                // Only state 3 keeps active entries; any other chosen state keeps inactive ones.
                // Example: state 3 with quality -1 keeps active items of every quality.
                // GetBossGraphInfoById must return an entry here, because its active flag is read.
                bool showActiveOnly = _curState == 3 ? true : false;
                if (_curItemQuality == -1)
                {
                    return showActiveOnly == graphInfo.active;
                }
                else if (_curState == -1)
                {
                    return info.quality == _curItemQuality;
                }
                else
                {
                    return info.quality == _curItemQuality && showActiveOnly == graphInfo.active;
                }
            });
        }
        _itemInfoList.Sort((ItemInfo a, ItemInfo b) =>
        {
            int sortValue1 = SortValue(a);
            int sortValue2 = SortValue(b);
            return sortValue1.CompareTo(sortValue2);
        });
        // Padding runs after sorting, so blank entries sit at the end. Example: 20 matches plus 12
        // blanks gives 32 cells.
        if (_itemInfoList.Count < _defaultCount)
        {
            int count = _defaultCount - _itemInfoList.Count;
            for (int i = 0; i < count; i++)
            {
                ItemInfo itemInfo = new ItemInfo();
                _itemInfoList.Add(itemInfo);
            }
        }
        _gridScroller.UpdateItemCount(_itemInfoList.Count);
    }

    /// <summary>
    /// Ascending key: inactive first, then higher boss book quality (not the item's own quality),
    /// then lower ID. Example: inactive, quality 3, ID 5001 gives -10,000,000 - 30,000 + 5,001 =
    /// -10,024,999, while active, quality 5, same ID gives 9,955,001. Within a quality the order
    /// holds while ID stays below 10,000. An item with no resolve config logs an error and gets 0,
    /// which sorts it between the two groups.
    /// </summary>
    private int SortValue(ItemInfo a)
    {
        int value = 0;
        //未激活在前，再按品质降序，模版id升序
        ConfigBossbookresovle aCfg = ConfigManager.GetConfig<ConfigBossbookresovle>(a.templateId);
        if(aCfg == null)
        {
            Debug.LogError("aItemTempalte is null: " + a.templateId);
            return value;
        }
        BossGraphInfo aInfo = _model.GetBossGraphInfoById(aCfg.bossbook_id);


        int activeValue = aInfo.active ? 10000000 : (-10000000);
        int qualityValue = aInfo.bossBookCfg.quality * -10000;
        int templateId = aCfg.ID;
        value = activeValue + qualityValue + templateId;
        return value;
    }

    protected override void OnShow()
    {
        base.OnShow();
        UpdateItemList();
    }

    /// <summary>
    /// A view is created once per pooled Transform and then rebound to the entry at index, padding
    /// blanks included.
    /// </summary>
    private void OnScrollChange(Transform trans, int index)
    {
        DissociateItemCell itemView;
        if (!_showItemDic.ContainsKey(trans))
        {
            itemView = new DissociateItemCell();
            itemView.go = trans.gameObject;
            itemView.onClickCallback = OnCellClickHandler;
            _showItemDic.Add(trans, itemView);
        }
        var view = _showItemDic[trans];
        ItemInfo info = _itemInfoList[index];
        view.info = info;
        view.count = info.count;
    }

    /// <summary>
    /// Cells without info or template open nothing; fakeQuality is set before Show is called.
    /// </summary>
    private void OnCellClickHandler(DissociateItemCell itemCell)
    {
        WndTemplateItemTip tip = ViewManager.Get<WndTemplateItemTip>();
        
        if (itemCell.info != null && itemCell.info.template != null)
        {
            tip.fakeQuality = itemCell.info.template.Quality;
            tip.Show(itemCell.info.template, ItemMenuType.GainWay, TipCloseOptions.Out);
        }
    }
    protected override void OnHide()
    {
        base.OnHide();
    }
}
