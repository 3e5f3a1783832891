/*
 * Builds the two-level board menu through a MultiTypeListView over "typeScroll/grid". Primary
 * buttons follow the model's primary order, and each has secondary buttons for the boards in that
 * group that the player may see. Secondary buttons are indexed by ConfigRank ID, so selection by
 * id (SetIndex, SelectTargetRankId) and clicks both go through OnSecondaryItemClickHander. That
 * handler moves the highlight, expands the selected button's group and tells listView to load the
 * board. OnShow rebuilds the menu each time and then selects a board.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class RankTypeListView:BaseRankSubView
{
    MultiTypeListView _typeListView;
    private SecondaryTypeBtnItem _currentBtn;
    public RankListView listView;

    /// <summary>
    /// Rebuilt in InitTypeList. Dictionary.Add throws if two shown configs share an ID.
    /// </summary>
    Dictionary<int, SecondaryTypeBtnItem> _secondaryTypeBtns = new Dictionary<int, SecondaryTypeBtnItem>();

    public RankTypeListView(GameObject go)
        : base(go)
    {
    }

    protected override void InitView()
    {
        base.InitView();
        _typeListView = new MultiTypeListView();
        _typeListView.gameObject = GetGameObject("typeScroll/grid");
        // The primary template setter writes startHeight into the list's grid, so that grid must
        // already exist here.
        _typeListView.primaryItemTemplate = GetGameObject("typeScroll/grid/typeItem");
        _typeListView.secondaryItemTemplate = GetGameObject("typeScroll/grid/subTypeItem");
    }

    /// <summary>
    /// Clears with caching, so buttons from the previous show are reused. A group whose filtered
    /// list is empty gets no primary button. A group's label comes from its first visible board,
    /// and every group starts collapsed.
    /// </summary>
    private void InitTypeList()
    {
        _typeListView.Clear();
        _secondaryTypeBtns.Clear();
        Dictionary<int, List<ConfigRank>> srcDic = _model.configRankDic;
        List<ConfigRank> list = _model.rankPrimaryOrderList;
        for (int i = 0; i < list.Count; i++)
        {
            List<ConfigRank> dataList = FilterTypeList(srcDic[list[i].PrimaryType]);
            if (dataList.Count == 0)
            {
                continue;
            }
            PrimaryTypeBtnItem item = _typeListView.AddPrimaryItem<PrimaryTypeBtnItem>();
            item.showChild = false;
            item.text = dataList[0].PrimaryTypeName;
            for (int j = 0; j < dataList.Count; j++)
            {
                AddSecondaryChild(dataList[j], item);
            }
        }
        _typeListView.Reposition();
    }

    public override void OnShow()
    {
        base.OnShow();
        InitTypeList();
        // If board 19 is filtered out for this player, SetIndex logs an error and selects nothing.
        if (_currentBtn == null)
        {
            SetIndex(19);
        }
        else
        {
            SetIndex(19);
            RefreshData(_currentBtn.data as ConfigRank);
        }
    }

    public void SelectTargetRankId(int rankId)
    {
        if (_secondaryTypeBtns.ContainsKey(rankId))
        {
            OnSecondaryItemClickHander(_secondaryTypeBtns[rankId]);
        }
    }

    /// <summary>
    /// Collapses the selected group and clears the selection, so the same-button check does not
    /// skip the selection made on the next show.
    /// </summary>
    public override void OnHide()
    {
        base.OnHide();

        if (_currentBtn != null)
        {
            _currentBtn.parentBtn.showChild = false;
            _currentBtn.isSelected = false;
            _currentBtn = null;
        }
    }

    private void RefreshData(ConfigRank data)
    {
        listView.UpdateType(data.ID);
    }

    /// <summary>
    /// Keeps the configs the player's level allows and whose IsShow is nonzero, ordered by Order. A
    /// missing scene player counts as level 1.
    /// </summary>
    private List<ConfigRank> FilterTypeList(List<ConfigRank> dataList)
    {
        List<ConfigRank> list = new List<ConfigRank>();
        int level = ModelManager.Get<RoleModel>().SelfScenePlayer == null ? 1 : ModelManager.Get<RoleModel>().SelfScenePlayer.player.level;
        for (int i = 0; i < dataList.Count; i++)
        {
            if (level >= dataList[i].LimitLevel && dataList[i].IsShow != 0)
            {
                list.Add(dataList[i]);
            }
        }
        list.Sort(Compare);
        return list;
    }

    private int Compare(ConfigRank rank0, ConfigRank rank1)
    {
        if (rank0.Order < rank1.Order)
        {
            return -1;
        }
        else if (rank0.Order > rank1.Order)
        {
            return 1;
        }

        return 0;
    }

    public void SetIndex(int type)
    {
        //默认指向战力排行
        if (!_secondaryTypeBtns.ContainsKey(type))
        {
            Log.LogError("排行榜中不存在该类型:" + type);
            return;
        }
        OnSecondaryItemClickHander(_secondaryTypeBtns[type]);
    }

    /// <summary>
    /// The button gets its label, its config and the shared click handler. It is then indexed by ID
    /// and added to its primary button's children.
    /// </summary>
    private void AddSecondaryChild(ConfigRank data, PrimaryTypeBtnItem parentItem)
    {
        SecondaryTypeBtnItem subItem = _typeListView.AddSecondaryItem<SecondaryTypeBtnItem>(parentItem);
        subItem.text = data.Name;
        subItem.data = data;
        subItem.clickCallBack = OnSecondaryItemClickHander;
        _secondaryTypeBtns.Add((subItem.data as ConfigRank).ID, subItem);
        parentItem.AddChild(subItem);
    }
    /// <summary>
    /// When the new button belongs to a different group, the previous group collapses. The new
    /// button's group always expands.
    /// </summary>
    private void OnSecondaryItemClickHander(BaseTypeBtnItem item)
    {
        if (_currentBtn == item)
        {
            return;
        }

        if (_currentBtn != null)
        {
            if ((item as SecondaryTypeBtnItem).parentBtn != _currentBtn.parentBtn)
            {
                _currentBtn.parentBtn.showChild = false;
            }
            _currentBtn.isSelected = false;
        }
        _currentBtn = item as SecondaryTypeBtnItem;
        _currentBtn.isSelected = true;
        _currentBtn.parentBtn.showChild = true;
        RefreshData(_currentBtn.data as ConfigRank);
    }
}
