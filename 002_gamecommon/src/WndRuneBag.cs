/*
 * Shows the player's runes, except holiday runes, in a vertical recycling grid beside a RunePanel,
 * and inserts the clicked rune into that panel. Show(panel) sets the panel before the window
 * becomes visible, because sorting and cell state read the panel's currently selected hole. The
 * rune list is rebuilt and sorted from RuneModel on every read, so counts and indices come from
 * the same ordering. Rune update events refresh the grid and the capacity text only while the
 * window is visible.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class WndRuneBag : WndBase
{
    // 容量
    private Text _textCapacity;

    // 符文背包
    private GameObject _goBagView;
    private GameObject _goBagViewScrollRect;
    private GridScroller _bagViewGridScroller;
    private Dictionary<Transform, RuneBagItemView> _bagViewShownItemDic;

    //符文镶嵌界面
    private RunePanel _runePanel;
    public RunePanel runePanel
    {
        get { return _runePanel; }
        set { _runePanel = value; }
    }

    //符文数据
    private RuneModel _runeModel;
    /// <summary>
    /// Each read copies the model's runes that have a config and are not holiday runes, then sorts
    /// them by SortValue.
    /// </summary>
    private List<RuneItemInfo> runeItemInfoList
    {
        get
        {
            List<RuneItemInfo> list = new List<RuneItemInfo>();
            Dictionary<int, RuneItemInfo>.Enumerator enumerator = _runeModel.getRuneItemInfoDic.GetEnumerator();
            while (enumerator.MoveNext())
            {
                RuneItemInfo info = enumerator.Current.Value;
                if (info.runeCfg != null&&info.runeCfg.RuneType != (int)RuneType.HolidayRune)
                {
                    list.Add(info);
                }
            }
            list.Sort((a,b) =>
            {
                int aValue = SortValue(a);
                int bValue = SortValue(b);
                return aValue.CompareTo(bValue);
            });
            return list;
        }
    }
    private int SortValue(RuneItemInfo runeItemInfo)
    {
        int sortValue = 0;
        // Ascending order puts higher quality first, then higher level, then lower ID. Example:
        // quality 3, level 5, ID 101 gives -600000 - 10000 + 101 = -609899.
        sortValue = runeItemInfo.runeCfg.Quality*-200000 + runeItemInfo.runeInfo.level*-2000 + runeItemInfo.runeCfg.ID;
        RuneHoleState pannelHoleState = runePanel.curSelectHoleItemCell.info.runeHoleState;
        ConfigRune pannelRuneCfg = runePanel.curSelectHoleItemCell.info.runeCfg;
        bool useAble = pannelHoleState == RuneHoleState.Insert &&
                       runeItemInfo.isInsert == false &&
                       runeItemInfo.runeCfg.RuneType == pannelRuneCfg.RuneType;
        // A rune counts as usable when the model reports no rune of its type inserted. Otherwise
        // it is usable only when the selected hole is in Insert state, the rune is not inserted
        // and the types match.
        useAble = !_runeModel.IsInsertSameTypeRune(runeItemInfo) ? true : useAble;
        if (!useAble)
        {
            // Unusable runes go behind all usable ones; the example above becomes 1390101.
            sortValue += 2000000;
        }
        return sortValue;
    }

    // 最大容量
    private int maxCapacity;
   
    public override void Init()
    {
        base.Init();
        _runeModel = ModelManager.Get<RuneModel>();
        // The capacity shown as the second number of the counter is read from constant config
        // 4053.
        maxCapacity=(int) ConfigManager.GetConfig<ConfigConstconfig>(4053).ConstValue; 
    }

    #region 符文总背包视图

    private void OnRuneItemBecomeVisible(Transform _willVisibleItemRT, int itemIdx)
    {
        RuneBagItemView itemView;
        // Scroller cells are recycled, so a view is built once per Transform and only its data
        // changes afterwards.
        if (!_bagViewShownItemDic.ContainsKey(_willVisibleItemRT))
        {
            itemView = new RuneBagItemView(_willVisibleItemRT.gameObject, true);
            itemView.clickCallback = RuneBagItemClickCallBack;
            _bagViewShownItemDic.Add(_willVisibleItemRT, itemView);
        }
        else
        {
            itemView = _bagViewShownItemDic[_willVisibleItemRT];
        }

        RuneItemInfo itemInfo = runeItemInfoList[itemIdx];
        // When the selected hole is in Insert state and holds the same rune type, the cell is told
        // not to apply its same-type check. Any other pairing applies it.
        if (runePanel.curSelectHoleItemCell != null)
        {
            if (runePanel.curSelectHoleItemCell.info.runeHoleState == RuneHoleState.Insert &&
                itemInfo.runeCfg.RuneType == runePanel.curSelectHoleItemCell.info.runeCfg.RuneType)
            {
                itemView.SetNeedConsiderSameType(false);
            }
            else
            {
                itemView.SetNeedConsiderSameType(true);
            }
        }
      
        itemView.info = itemInfo;
    }

    private void RuneBagItemClickCallBack(RuneBagItemView obj)
    {
        RuneBagItemView item = obj;
        if (runePanel != null)
        {
            // Runes flagged as used show a tip instead of being inserted.
            if (item.HadUse)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(5507));
            }
            else
            {
                runePanel.InsertRune(item.info);
            }
        }
    }

    protected override void InitUI()
    {
        base.InitUI();

        // Created before InitBagView so that it exists when the scroller calls back for visible
        // cells.
        _bagViewShownItemDic=new Dictionary<Transform, RuneBagItemView>();
        InitBagView();
        _textCapacity = UGUITools.GetComponent<Text>(_go, "bagCapacity/textCapacity");
        UGUITools.GetComponent<Button>(_go, "CommonCloseBtn").onClick.AddListener(
            delegate ()
            {
                IsVisible = false;
            });

        UGUITools.GetComponent<Button>(_go, "btnGetRune").onClick.AddListener(
            delegate()
        {
            //跳转到小石头界面
            UIManager.Instance.ShowWnd<WndWingStoneBuy>();
        });
        EventManager.Regist(EventEnum.OnRuneItemInfoUpdate, RuneUpdateHandler);

    }

    private void RuneUpdateHandler(object obj)
    {
        if(IsVisible)
            UpdateBagView();
    }
    private void InitBagView()
    {
        _goBagView = UGUITools.Find(_go, "bagView");
        _goBagViewScrollRect = UGUITools.Find(_goBagView, "ScrollRect");
        _bagViewGridScroller = _goBagViewScrollRect.AddComponent<GridScroller>();
        _bagViewGridScroller.MoveType = UIPageViewScrollType.Vertical;
        GameObject goViewViewGrid = UGUITools.Find(_goBagViewScrollRect, "Grid");
        _bagViewGridScroller._grid = goViewViewGrid.GetComponent<RectTransform>();
        GameObject itemTemplate = UGUITools.Find(goViewViewGrid, "ItemTemplate");
        itemTemplate.SetActive(false);
        _bagViewGridScroller._itemPrefab = itemTemplate;
        _bagViewGridScroller.Init(OnRuneItemBecomeVisible, runeItemInfoList.Count);
    }

    protected override void OnShow()
    {
        base.OnShow();

        UpdateBagView();
       
    }
    public void Show(RunePanel panel)
    {
        runePanel = panel;
       
        IsVisible = true;
    }
    private void UpdateBagView()
    {
        int totalCount = runeItemInfoList.Count;

        _bagViewGridScroller.UpdateItemCount(totalCount, false);

        // Example: 12 runes and a capacity of 200 show "12/200".
        _textCapacity.text = string.Format("{0}/{1}", totalCount, maxCapacity);

    }


    protected override void OnHide()
    {
        base.OnHide();
      
    }

    protected override void RegistEvents()
    {
        base.RegistEvents();

    }

    protected override void UnRegistAllEvent()
    {
        base.UnRegistAllEvent();

    }
    #endregion
}
