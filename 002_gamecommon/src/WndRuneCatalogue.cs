/*
 * Lists every rune config except holiday runes in a vertical recycling grid, with one
 * RuneCatalogueItemView per cell. The filtered list is built on first read and then cached, and
 * the scroller's index for each visible cell selects the config from it. Cell views are cached by
 * Transform and receive a new config as cells are recycled.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class WndRuneCatalogue : WndBase {

    // 符文目录视图
    private GameObject _goCataViewScrollRect;
    private GridScroller _cataViewGridScroller;
    private Dictionary <Transform, RuneCatalogueItemView> _cataViewShownItemDic;

    // 配置表符文数据
    private List<ConfigBase> _configRuneList;
    public List<ConfigBase> ConfigRuneList
    {
        get
        {
            // Filled only on the first read; later reads return the same list.
            if (_configRuneList == null)
            {
                _configRuneList = new List<ConfigBase>();
                List<ConfigBase> list = ConfigManager.GetConfigs<ConfigRune>();
                for (int i = 0; i != list.Count;i++ )
                {
                    ConfigRune configRune = list[i] as ConfigRune;
                    if (configRune.RuneType != (int)RuneType.HolidayRune)
                    {
                        _configRuneList.Add(configRune);
                    }
                }
            }
            return _configRuneList;
        }
    }
    
    public override void Init()
    {
        base.Init();
    }

    protected override void InitUI()
    {
        base.InitUI();
        // Must exist before InitScroller, whose scroller reports visible cells to
        // OnRuneItemBecomeVisible.
        _cataViewShownItemDic = new Dictionary<Transform, RuneCatalogueItemView>();
        InitScroller();

        UGUITools.GetComponent<Button>(_go, "CommonCloseBtn").onClick.AddListener(
            delegate()
            {
                IsVisible = false;
            });
    }

    private void InitScroller()
    {
        _goCataViewScrollRect = UGUITools.Find(_go, "ScrollRect");
        _cataViewGridScroller = _goCataViewScrollRect.AddComponent<GridScroller>();
        _cataViewGridScroller.MoveType = UIPageViewScrollType.Vertical;
        GameObject goCataViewGrid = UGUITools.Find(_goCataViewScrollRect, "Grid");
        _cataViewGridScroller._grid = goCataViewGrid.GetComponent<RectTransform>();
        GameObject itemTemplate = UGUITools.Find(goCataViewGrid, "ItemTemplate");
        // The template is hidden and serves only as the scroller's item prefab.
        itemTemplate.SetActive(false);
        _cataViewGridScroller._itemPrefab = itemTemplate;
        _cataViewGridScroller.Init(OnRuneItemBecomeVisible, ConfigRuneList.Count);
    }

    private void OnRuneItemBecomeVisible(Transform _willVisibleItemRT, int itemIdx)
    {
        RuneCatalogueItemView itemView;
        // A cell seen for the first time gets a new view; recycled cells reuse theirs.
        if (!_cataViewShownItemDic.ContainsKey(_willVisibleItemRT))
        {
            itemView = new RuneCatalogueItemView(_willVisibleItemRT.gameObject);
            _cataViewShownItemDic.Add(_willVisibleItemRT, itemView);
        }
        else
        {
            itemView = _cataViewShownItemDic[_willVisibleItemRT];
        }

        ConfigRune itemConfig = ConfigRuneList[itemIdx] as ConfigRune;
        // Setting ConfigRune triggers the view's refresh, so a reused cell shows the new rune's
        // icon and name.
        itemView.ConfigRune = itemConfig;
    }

    protected override void OnShow()
    {
        base.OnShow();

    }
   
}
