/*
 * Builds a two-level side menu of button items inside one UI object and lays them out through a
 * TypeBtnGrid created in InitView. Both templates must be assigned before items are added.
 * Assigning the primary template also writes the grid's start height, so the grid must already
 * exist at that point. AddPrimaryItem and AddSecondaryItem first reuse items that Clear parked in
 * per-level caches, and clone a template only when the cache is empty. Each added item is recorded
 * in both _itemList and the grid, and callers then call Reposition to place the items.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class MultiTypeListView:BaseSubView
{

    private GameObject _primaryItemTemplate;  //一级侧边菜单
    private GameObject _secondaryItemTemplate; //二级侧边菜单

    public GameObject primaryItemTemplate { 
        get{
            return _primaryItemTemplate;
        }
        set {
            // The template is hidden so that only its clones appear. Its local y becomes the
            // grid's startHeight, which throws a NullReferenceException if InitView has not yet
            // created _grid.
            _primaryItemTemplate = value;
            _primaryItemTemplate.SetActive(false);
            _grid.startHeight = _primaryItemTemplate.transform.localPosition.y;
        }
    }
    public GameObject secondaryItemTemplate {
        get{
            return _secondaryItemTemplate;
        }
        set{
            _secondaryItemTemplate = value;
            _secondaryItemTemplate.SetActive(false);
        }
    }

    /// <summary>
    /// Holds the items currently shown, in the order they were added. Clear walks this list to
    /// decide which items go back to a cache and which are destroyed.
    /// </summary>
    protected List<BaseTypeBtnItem> _itemList = new List<BaseTypeBtnItem>();
    private List<PrimaryTypeBtnItem> _primaryCacheList = new List<PrimaryTypeBtnItem>();
    private List<SecondaryTypeBtnItem> _secondaryCacheList = new List<SecondaryTypeBtnItem>();
    protected TypeBtnGrid _grid;

    public UnityEngine.UI.ScrollRect scroll;

    public MultiTypeListView(GameObject go = null):base(go)
    {
        
    }

    protected override void InitView()
    {
        base.InitView();
        _grid = new TypeBtnGrid(gameObject);

        // A scroll assigned from outside takes priority. Otherwise the ScrollRect on the direct
        // parent, if there is one, becomes the grid's viewport.
        if (scroll)
        {
            _grid.parentScroll = scroll;
        }
        else
        {
            UnityEngine.UI.ScrollRect _parentScroll = transform.parent.GetComponent<UnityEngine.UI.ScrollRect>();
            if (_parentScroll)
            {
                _grid.parentScroll = _parentScroll;
            }
        }
    }

    public T AddPrimaryItem<T>() where T : PrimaryTypeBtnItem
    {
        if (primaryItemTemplate == null)
        {
            Log.LogError("一级列表模板为空");
            return default(T);
        }

        T primaryBtnItem;
        // Reuse takes the oldest cached item. The `as T` cast gives null if that item is not a T.
        if (_primaryCacheList.Count > 0)
        {
            primaryBtnItem = _primaryCacheList[0] as T;
            _primaryCacheList.RemoveAt(0);
        }
        else
        {
            GameObject itemGo = UGUITools.AddChild(gameObject, primaryItemTemplate);
            // T needs a public constructor that takes a single GameObject, because
            // Activator.CreateInstance is passed the clone as its only argument.
            primaryBtnItem = (T)Activator.CreateInstance(typeof(T), new object[] { itemGo });
        }

        primaryBtnItem.isActive = true;
        primaryBtnItem.parentList = this;
        _grid.AddChild(primaryBtnItem);
        _itemList.Add(primaryBtnItem);
        return primaryBtnItem;
    }

    public T AddSecondaryItem<T>(PrimaryTypeBtnItem parentItem) where T : SecondaryTypeBtnItem
    {
        if (secondaryItemTemplate == null)
        {
            Log.LogError("一级列表模板为空");
            return default(T);
        }

        T secondaryBtnItem;
        if (_secondaryCacheList.Count > 0)
        {
            secondaryBtnItem = _secondaryCacheList[0] as T;
            _secondaryCacheList.RemoveAt(0);
        }
        else
        {
            GameObject itemGo = UGUITools.AddChild(gameObject, secondaryItemTemplate);
            secondaryBtnItem = (T)Activator.CreateInstance(typeof(T), new object[] { itemGo });
        }

        secondaryBtnItem.isActive = true;
        if (parent != null)
        {
            secondaryBtnItem.parentBtn = parentItem;
        }
        _grid.AddChild(secondaryBtnItem);
        _itemList.Add(secondaryBtnItem);
        return secondaryBtnItem;
    }

    /// <summary>
    /// With cache true, secondary and primary items are hidden and parked for reuse, and any other
    /// item is destroyed. With cache false, every item's GameObject is destroyed. Both paths empty
    /// _itemList and reset the grid, but cached objects stay in the hierarchy.
    /// </summary>
    public void Clear(bool cache = true)
    {
        if (cache)
        {
            for (int i = 0; i < _itemList.Count; i++)
            {
                _itemList[i].isActive = false;
                if (_itemList[i] is SecondaryTypeBtnItem)
                {
                    _secondaryCacheList.Add(_itemList[i] as SecondaryTypeBtnItem);
                }
                else if (_itemList[i] is PrimaryTypeBtnItem)
                {
                    _primaryCacheList.Add(_itemList[i] as PrimaryTypeBtnItem);
                }
                else
                {
                    UnityEngine.Object.Destroy(_itemList[i].gameObject);
                }
            }
        }
        else
        {
            for (int i = 0; i < _itemList.Count; i++)
            {
                UnityEngine.Object.Destroy(_itemList[i].gameObject);
            }
        }
        _itemList.Clear();
        _grid.Clear();
    }

    public void Reposition()
    {
        _grid.Reposition();
    }
}
