/*
 * Scrolling list of GuildHelpItem rows driven by a GridScroller that reuses row objects. InitView
 * hides the template row, wires the search and reset buttons and builds the scroller. UpdateView
 * resizes the scroller to _dataList. OnScrollChange then binds each reused Transform to a
 * GuildHelpItem, created once per Transform and cached in _showItemDic, and fills it with the data
 * at its index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC;
using BRIBETEC.UI;

public class GuildHelpView : BaseSubView
{
    private Dictionary<Transform, GuildHelpItem> _showItemDic = new Dictionary<Transform, GuildHelpItem>();
    private GameObject _searchBtn;
    private GameObject _resetBtn;
    private GameObject _itemGo;
    private GameObject _gridGo;
    private GridScroller _gridScroll;

    private List<GuildHelpData> _dataList;

    protected override void InitView()
    {
        base.InitView();
        _itemGo = GetGameObject("contentItem");
        _itemGo.SetActive(false);
        _gridGo = GetGameObject("contentScroll/grid");
        _searchBtn = GetGameObject("searchBtn");
        UIButton.Get(_searchBtn)._onClick = OnSearchBtnClick;
        _resetBtn = GetGameObject("resetBtn");
        UIButton.Get(_resetBtn)._onClick = OnResetBtnClick;

        InitGridScroller();
    }

    private void OnSearchBtnClick(GameObject go)
    {

    }

    private void OnResetBtnClick(GameObject go)
    {

    }

    public void UpdateView(object obj)
    {
        // The wrapper cache is emptied before the count changes, so each row shown afterwards gets
        // a new GuildHelpItem on its next OnScrollChange.
        _showItemDic.Clear();
        _gridScroll.UpdateItemCount(_dataList.Count);
    }

    private void OnScrollChange(Transform trans, int index)
    {
        // A Transform seen for the first time gets a wrapper; later calls for it reuse that
        // wrapper and only refill it through SetInfo.
        if (!_showItemDic.ContainsKey(trans))
        {
            GuildHelpItem newItem = new GuildHelpItem();
            newItem.gameObject = trans.gameObject;
            _showItemDic.Add(trans, newItem);
        }

        GuildHelpData data = _dataList[index];
        GuildHelpItem item = _showItemDic[trans];
        item.SetInfo(data);
    }

    private void InitGridScroller()
    {
        _gridScroll = GetGameObject("contentScroll").AddMissingComponent<GridScroller>();
        _gridScroll.MoveType = UIPageViewScrollType.Vertical;
        // The hidden contentItem is the prefab the scroller clones; Init runs last, after the
        // prefab and grid are assigned.
        _gridScroll._itemPrefab = _itemGo;
        _gridScroll._grid = _gridGo.GetComponent<RectTransform>();
        _gridScroll.Init(OnScrollChange);
    }
}
