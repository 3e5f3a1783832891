/*
 * A sub-view that lists the achievement tasks of one subtype in a vertical recycling GridScroller.
 * UpdateType takes the subtype's task list from AchieveModel, sorts it with SortItemFunc and sets
 * the scroller's count. The scroller then calls OnScrollChange with a row transform and a data
 * index. Each transform keeps one cached AchieveItem that is rebound to the config at that index.
 * UpdateTask and UpdateView re-sort and refresh, and both rely on UpdateType having assigned a
 * list first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC;

public class AchieveItemView : BaseSubView 
{
    private const int MIN_LINES = 0;
    private int _subType;
    private AchieveModel _model;
    /// <summary>
    /// Entries are only added in this class, so it holds one AchieveItem per row transform the
    /// scroller ever hands over.
    /// </summary>
    private Dictionary<Transform, AchieveItem> _showItemDic = new Dictionary<Transform, AchieveItem>();
    private GameObject _gridGo;
    private GameObject _templateItem;
    private GridScroller _gridScroll;
    private TaskModel taskModel;

    private List<ConfigTaskconfig> _dataList;

    protected override void InitView()
    {
        base.InitView();
        _model = ModelManager.Get<AchieveModel>();

        _gridGo = GetGameObject("itemScroll/grid");
        _templateItem = GetGameObject("itemScroll/grid/item");

        taskModel = ModelManager.Get<TaskModel>();

        InitGridScroller();
    }

    protected override void OnVisible()
    {
    }

    protected override void OnInvisible()
    {
        // After this the list is empty, so UpdateTask returns early until UpdateType assigns a
        // list again.
        this._dataList.Clear();
    }

    private void InitGridScroller()
    {
        _gridScroll = GetGameObject("itemScroll").AddMissingComponent<GridScroller>();
        _gridScroll.MoveType = UIPageViewScrollType.Vertical;
        _gridScroll._itemPrefab = _templateItem;
        _gridScroll._grid = _gridGo.GetComponent<RectTransform>();
        _gridScroll.Init(OnScrollChange, MIN_LINES);
    }

    private void OnScrollChange(Transform trans, int index)
    {
        if( !_showItemDic.ContainsKey(trans) )
        {
            AchieveItem item = new AchieveItem(trans.gameObject);
            _showItemDic.Add(trans, item);
        }
        // The index must be within the count last passed to UpdateItemCount, which is always the
        // current list's size.
        ConfigTaskconfig cfg = _dataList[index];
        AchieveItem tmpItem = _showItemDic[trans];
        tmpItem.SetData(cfg);
    }

    public void UpdateType(int subType)
    {
        // An unknown subtype is logged, and the previously shown list is kept.
        if(!_model.configAchieveTask.ContainsKey(subType))
        {
            Debug.LogError("Error AchieveSubType : "+ subType );
            return;
        }
        _subType = subType;
        _dataList = _model.configAchieveTask[_subType];

        _dataList = _model.SortItemFunc(_dataList);

        _gridScroll.UpdateItemCount(_dataList.Count);
    }

    public void UpdateTask()
    {
        if( _dataList == null)
        {
            return;
        }

        if (_dataList.Count <= 0)
        {
            return;
        }
        foreach (var item in _showItemDic)
        {
            // Each cached row is refreshed with its own config before the re-sort; the scroller
            // then rebinds rows to the new order.
            item.Value.UpdateStatus();
        }
        _dataList = _model.SortItemFunc(_dataList);

        _gridScroll.UpdateItemCount(_dataList.Count, true);
    }
    public void UpdateView()
    {
        _dataList = _model.SortItemFunc(_dataList);
        _gridScroll.UpdateItemCount(_dataList.Count);
        _gridScroll.Reset();
    }

    public override void OnDispose()
    {
    }
}
