/*
 * Builds a scrolling list of activity entries under a grid and reuses the entry objects each time
 * the list is rebuilt. InitView caches the grid, the template entry and the scroll rect, then
 * fills the list, and OnShow fills it again. UpdateItemList takes the filtered, sorted activities
 * from GetActivityList, reuses existing entries by index, hides the extra ones and clones the
 * template for any missing ones, then sets the grid height to fit. Filter IDs added through
 * AddFilter are read only during a rebuild. Scrolling turns each active entry's effect object on
 * or off by its position. Subclasses choose the entry type, the source list and the click
 * handling.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class BaseTeamTaskView : BaseTeamSubView
{
    #region private fields
    private GameObject _gridGo;
    private GameObject _itemGo;
    protected ScrollRect _scroll;
    protected RectTransform _gridRt;
    protected GridLayoutGroup _gridLayout;
    #endregion
    /// <summary>
    /// Adds an activity ID that GetActivityList will skip. An ID already present is ignored, so the
    /// list holds each ID once. The list on screen changes only on the next UpdateItemList.
    /// </summary>
    public void AddFilter(int id)
    {
        if (!filterActivties.Contains(id))//去重
        {
            filterActivties.Add(id);
        }
    }
    public void ClearFilter()
    {
        filterActivties.Clear();
    }
    /// <summary>
    /// UpdateItemList creates entries with Activator and passes a single GameObject argument. An
    /// override must return a BaseTeamTaskItem subtype that has a constructor taking one
    /// GameObject.
    /// </summary>
    protected virtual Type GetItemType()
    {
        return typeof(BaseTeamTaskItem);
    }
    protected List<BaseTeamTaskItem> _itemList = new List<BaseTeamTaskItem>();
    /// <summary>
    /// cellHeight and cellSpaceY are read once in InitView from the grid layout. They are used for
    /// the grid height and for the scroll visibility test.
    /// </summary>
    private float cellHeight;
    private float cellSpaceY;
    private List<int> filterActivties = new List<int>();
    public BaseTeamTaskView(GameObject go = null) : base(go)
    {
    }
    protected override void InitView()
    {
        base.InitView();
        _gridGo = GetGameObject("grid");
        _gridLayout = _gridGo.GetComponent<GridLayoutGroup>();
        _gridRt = _gridGo.GetComponent<RectTransform>();
        _itemGo = GetGameObject("grid/item");
        _scroll = GetComponent<ScrollRect>("");
        // The template is hidden so it does not show as an extra row. Each clone is set active on
        // its own in UpdateItemList.
        _itemGo.SetActive(false);
        cellHeight = _gridGo.GetComponent<GridLayoutGroup>().cellSize.y;
        cellSpaceY = _gridGo.GetComponent<GridLayoutGroup>().spacing.y;
        InitItemList();
        _scroll.onValueChanged.AddListener(OnScrollValueChange);
    
        // OnScrollValueChange reads this rect's height, so this must be assigned before any scroll
        // event is handled.
        _scrollRt = _scroll.gameObject.GetComponent<RectTransform>();
    }

    RectTransform _scrollRt;

    protected virtual void  InitItemList()
    {
        UpdateItemList();
    }

    /// <summary>
    /// Hides an entry's effect when the grid offset plus the entry's y is above 10, or when the
    /// offset plus viewport height plus entry y minus cellHeight is below -10. Otherwise the effect
    /// is shown. Example: viewport 300, cellHeight 80, entry y -100. At offset 0 the values are
    /// -100 and 120, so the effect shows. At offset 150 the first value is 50, so the effect hides.
    /// </summary>
    void OnScrollValueChange(Vector2 del)
    {
        for (int i = 0; i < _itemList.Count; i++)
        {
            if (_itemList[i].isActive == true && null != _itemList[i].effectGo)
            {
                if (_gridRt.anchoredPosition.y + _itemList[i].rectTransfrom.anchoredPosition.y > 10 || _gridRt.anchoredPosition.y + _scrollRt.rect.height + _itemList[i].rectTransfrom.anchoredPosition.y - cellHeight< -10)
                {
                    _itemList[i].effectGo.SetActive(false);
                }
                else
                {
                    _itemList[i].effectGo.SetActive(true);
                }
            }
                
        

        }
    }

    /// <summary>
    /// Entries are never removed. If the list shrinks, entries past its end become inactive and
    /// their effects are destroyed. If it grows, template clones are added. Example: with 5 entries
    /// and 3 activities, entries 3 and 4 are deactivated. With 3 entries and 5 activities, item3
    /// and item4 are created.
    /// </summary>
    protected void UpdateItemList()
    {
        List<ConfigBase> list = GetActivityList();
        if (list.Count < _itemList.Count)
        {
            for (int i = 0; i < _itemList.Count; ++i)
            {
                if (i < list.Count)
                {
                    _itemList[i].isActive = true;
                    _itemList[i].SetInfo(list[i] as ConfigActivity);
                }
                else
                {
                    _itemList[i].isActive = false;
                    if(null != _itemList[i].effectGo)
                    {
                        GameObject.Destroy(_itemList[i].effectGo);
                        _itemList[i].effectGo = null;                        
                    }
                }
            }
        }
        else
        {
            for (int i = 0; i < list.Count; ++i)
            {
                if (i < _itemList.Count)
                {
                    _itemList[i].isActive = true;
                    _itemList[i].SetInfo(list[i] as ConfigActivity);
                }    
                else
                {
                    var go = UGUITools.AddChild(_gridGo, _itemGo);
                    go.SetActive(true);
                    go.name = "item" + i;
                    // Only newly created entries get callBack assigned here. Reused entries keep
                    // the callback set when they were created.
                    BaseTeamTaskItem item = Activator.CreateInstance(GetItemType(), new object[] { go }) as BaseTeamTaskItem;
                    item.SetInfo((ConfigActivity)list[i]);
                    item.callBack = OnValueChangedCallBack;
                    _itemList.Add(item);
                }
            }
        }
        // Height is count × (cell + spacing), which includes one trailing gap. Example: 5 × (80 +
        // 10) = 450.
        UIUtil.SetHeight(_gridRt,(float)(list.Count * (cellHeight + cellSpaceY)));
    }

    /// <summary>
    /// Keeps activities that are not filtered, open today, have the player's level within
    /// MinLevel..MaxLevel inclusive, and need no more than the current world level. While in
    /// cross-server, only activities with a nonzero showInCrossServer are kept.
    /// </summary>
    protected virtual List<ConfigBase> GetActivityList()
    {
        int worldLevel = ModelManager.Get<WorldLevelModel>().WorldLevel;
        List<ConfigBase> configs = ConfigManager.GetConfigs<ConfigActivity>();
        List<ConfigBase> retList = new List<ConfigBase>();
        int selfLevel = ModelManager.Get<RoleModel>().SelfScenePlayer.player.level;

        bool isInCrossServer = RoleControl.SelfData.isInCrossServer;
	  
        for (int i = 0; i < configs.Count; i++)
        {
            ConfigActivity act = configs[i] as ConfigActivity;
            if (filterActivties.Contains(act.ID))
            {
                continue;
            }
            if (CheckWeekDay(act))
            {
                if (act.MaxLevel >= selfLevel
                    && act.MinLevel <= selfLevel)
                {
                    if (act.WorldLevel <= worldLevel)
                    {
                        if (!isInCrossServer || act.showInCrossServer != 0)
                        {
                            retList.Add(act);
                        }
                    }
                }
            }

        }
        retList.Sort(Sort);

        return retList;
    }

    /// <summary>
    /// Puts activities whose time is currently available first. When both or neither are available,
    /// they are ordered by ascending Sort. Example: available with Sort 5 comes before unavailable
    /// with Sort 1. With both available, Sort 1 comes first. List.Sort is unstable, so equal Sort
    /// values may come out in any order.
    /// </summary>
    public int Sort(ConfigBase a1, ConfigBase a2)
    {
        if (TeamUtil.CheckTimeIsAvailable(a1 as ConfigActivity) && !TeamUtil.CheckTimeIsAvailable(a2 as ConfigActivity))
        {
            return -1;
        }
        else if (TeamUtil.CheckTimeIsAvailable(a2 as ConfigActivity) && !TeamUtil.CheckTimeIsAvailable(a1 as ConfigActivity))
        {
            return 1;
        }
        return (a1 as ConfigActivity).Sort.CompareTo((a2 as ConfigActivity).Sort);
    }

    private bool CheckWeekDay(ConfigActivity ac)
    {
        // OpenDay is a comma-separated list of day numbers. Example: "1,3,5" passes only when
        // GetDayOfWeek returns 1, 3 or 5.
        List<int> openDay = StringUtil.FormatStr2IntList(ac.OpenDay, ',');
        int selfCurDay = TeamUtil.GetDayOfWeek();
        return openDay.Contains(selfCurDay);
    }

    /// <summary>
    /// Returns the ID of the first entry that is both active and selected, in list order, or -1 if
    /// there is none. Hidden entries are skipped even if they are still marked selected.
    /// </summary>
    public int GetSelectMatchTarget()
    {
        for (int i = 0; i < _itemList.Count; ++i)
        {
            if (_itemList[i].isActive && _itemList[i].isSelect)
            {
                return _itemList[i].activeInfo.ID;
            }
        }

        return -1;
    }

    public override void OnShow()
    {
        base.OnShow();
        // The list is rebuilt on every show, so level, weekday and filter changes take effect.
        UpdateItemList();
    }

    /// <summary>
    /// Called when an entry's value changes. It does nothing here, and subclasses override it to
    /// react to clicks.
    /// </summary>
    protected virtual void OnValueChangedCallBack(BaseTeamTaskItem item)
    {
        
    }


}
