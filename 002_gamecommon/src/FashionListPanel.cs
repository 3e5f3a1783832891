/*
 * Runs a horizontally scrolling list of fashion items inside the given GameObject. The constructor
 * finds the grid and its hidden template, hands them to a GridScroller, and registers for
 * current-fashion updates. The scroller recycles row Transforms and calls OnScrollChange with a
 * Transform and a data index. Each Transform keeps one FashionListItemView, which is rebound to
 * the model's fashionItemInfoList entry at that index. The selection is held both as a view and as
 * its info, so a recycled row can be highlighted again by comparing infos. Show and the update
 * event reset the item count and then reapply the model's selection, and a click writes the choice
 * back to the model and broadcasts its fashionId.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class FashionListPanel 
{
    private GameObject _gameObject = null;

    /// <summary>
    /// Holds one view per scroller-owned Transform. Each view is created the first time its
    /// Transform is seen and reused whenever the scroller recycles it. The map below is keyed in
    /// code by itemInfo.fashionId, and each entry points at whichever view last displayed that id.
    /// </summary>
    private Dictionary<Transform, FashionListItemView> _showItemDic = new Dictionary<Transform, FashionListItemView>();

    // key: templateId, value: FashionListItemView
    private Dictionary<int, FashionListItemView> _showItemMap = new Dictionary<int, FashionListItemView>();

    /// <summary>
    /// Set at the end of InitView. OnCurUsingFashionUpdate checks it before it touches the
    /// scroller.
    /// </summary>
    private bool _isInitUI = false;

    private GameObject _gridGo;

    private GameObject _scrowRectGo;

    private GameObject _templateGo;

    private GridScroller _gridScroller = null;

    /// <summary>
    /// _currentItem is the view that is highlighted now. _currentInfo is the selected data, which
    /// still holds when that view is recycled to show another item.
    /// </summary>
    private FashionListItemView _currentItem = null;

    private FashionItemInfo _currentInfo = null;

    private FashionModel _model;

    public FashionListPanel(GameObject gameObject)
    {               
        _gameObject = gameObject;
        _model = ModelManager.Get<FashionModel>();
      
        // InitView runs first so the scroller and the init flag exist before any event can reach
        // the handler.
        InitView();
        InitEvent();
    }

    private void InitView()
    {
        _gridGo = GetGameObject("scrollView/grid");
        _scrowRectGo = GetGameObject("scrollView");
        _templateGo = GetGameObject("scrollView/grid/itemTemplate");

        // The template is only the prefab the scroller clones, so it stays hidden in the grid.
        _templateGo.SetActive(false);

        _gridScroller = _scrowRectGo.AddMissingComponent<GridScroller>();
        _gridScroller.MoveType = UIPageViewScrollType.Horizontal;
        _gridScroller._itemPrefab = _templateGo;
        _gridScroller._grid = _gridGo.GetComponent<RectTransform>();
        // The scroller calls OnScrollChange with a row Transform and the index into
        // fashionItemInfoList that the row should show.
        _gridScroller.Init(OnScrollChange);

        _isInitUI = true;
    }

    private void InitEvent()
    {
        EventManager.Regist(EventEnum.onCurUsingFashionUpdate, OnCurUsingFashionUpdate);
    }

    private void OnCurUsingFashionUpdate(object obj)
    {
        if (_isInitUI && _gameObject != null)
        {
            UpdateView();
            DefaultSelectView();
        }        
    }

    private void OnScrollChange(Transform trans, int index)
    {
        FashionListItemView itemView = null;
        // A Transform seen for the first time gets a view and the click hookup. Later calls reuse
        // that view.
        if (!_showItemDic.ContainsKey(trans))
        {
            itemView = new FashionListItemView(trans.gameObject);
            itemView.clickCallback = FashionItemClickCallback;
            _showItemDic.Add(trans, itemView);
        }

        FashionListItemView curItemView = _showItemDic[trans];

        FashionItemInfo itemInfo = _model.fashionItemInfoList[index];

        // The entry for this fashionId is pointed at this row's view. The indexer overwrites an
        // existing key, because Add would throw when the same id scrolls in again through another
        // Transform.
        if (_showItemMap.ContainsKey(itemInfo.fashionId))
        {
            _showItemMap[itemInfo.fashionId] = curItemView;
        }
        else
        {
            _showItemMap.Add(itemInfo.fashionId, curItemView);
        }

        curItemView.SetInfo(itemInfo);

        // A recycled row may still carry the highlight of its previous item, so it is cleared
        // first. The highlight is then set only when this row now shows the selected info,
        // compared by reference. With no selection yet, the highlight is left as it is.
        if (_currentInfo != null)
        {
            curItemView.Select(false);

            if (_currentInfo == curItemView.info)
            {
                curItemView.Select(true);
                _currentItem = curItemView;
            }
        }
    }

    /// <summary>
    /// Moves the highlight to the clicked view and stores the choice in the model. It then sends
    /// onClientChangeFashion with the fashionId for other listeners.
    /// </summary>
    private void FashionItemClickCallback(FashionListItemView itemView)
    {
        if (_currentItem != null)
        {
            _currentItem.Select(false);
        }
        _currentItem = itemView;
        _currentInfo = itemView.info;
        _currentItem.Select(true);
        _model.curSelectFashionItemInfo = itemView.info;
      
        EventManager.Send(EventEnum.onClientChangeFashion, itemView.info.fashionId);
    }

    /// <summary>
    /// UpdateView
    /// </summary>
    private void UpdateView()
    {
        // Cleared so that ids are bound only by the rows the scroller fills for the new count.
        // DefaultSelectView runs right after and looks ids up in this map, so it can only find
        // items bound by then.
        _showItemMap.Clear();

        _gridScroller.UpdateItemCount(_model.fashionItemInfoList.Count);       
    }

    /// <summary>
    /// DefaultSelectView
    /// 默认地选中
    /// </summary>
    private void DefaultSelectView()
    {
        // Nothing is selected when the model has no selection, or when no row currently shows that
        // fashionId.
        if(_model.curSelectFashionItemInfo == null)
        {
            return;
        }

        int fashionId = _model.curSelectFashionItemInfo.fashionId;

        if (!_showItemMap.ContainsKey(fashionId))
        {
            return;
        }

        FashionListItemView fashionItemView = _showItemMap[fashionId];

        if (_currentItem != null)
        {
            _currentItem.Select(false);
        }
        _currentItem = fashionItemView;
        _currentInfo = fashionItemView.info;
        _currentItem.Select(true);       
    }

    public void Show()
    {
        // Activation is skipped without a GameObject, but the list is still refreshed.
        if(_gameObject != null)
        {
            _gameObject.SetActive(true);
        }
        
        UpdateView();
        DefaultSelectView();
    }

    public void Hide()
    {
        if (_gameObject != null)
        {
            _gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Paths are looked up relative to the panel's GameObject.
    /// </summary>
    private T GetComponent<T>(string path) where T : Component
	{
		return UGUITools.GetComponent<T> (_gameObject, path);
	}

	private GameObject GetGameObject(string path)
	{
		return UGUITools.Find (_gameObject, path);
	}
}
