/*
 * Base for a fashion tab. It binds child widgets by path under the panel root, drives a vertical
 * GridScroller over _fashionItemInfoList and fills a reusable pool of cost cells. The constructor
 * fetches the fashion and bag models and then runs InitView, so every path it looks up must exist
 * under the root at construction. Show rebuilds the data list, resizes the grid, activates the
 * root and then adds events; Hide deactivates the root and then removes them. Subclasses supply
 * the data, the per-row binding through OnRightScrollChange and the button handlers, which are
 * empty here.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
public class BaseFashionPanel
{
    protected GameObject _gameObject;
    protected Text _txtName;
    protected Text _txtFightValue;
    protected Text _txtCostDes;
    protected Text _txtAttriPanelBtnName;
    protected Image _imgRedPoint;

    protected GameObject _rightGridGo;
    protected GameObject _rightScrowRectGo;
    protected GameObject _rightItemtemplateGo;
    protected GridScroller _rightGridScroller;
    protected Dictionary<Transform, BaseFashionItemView> _showFashionItemDic = new Dictionary<Transform, BaseFashionItemView>();
    /// <summary>
    /// Cleared on every UpdateFashionList before the grid is resized, so it only holds rows bound
    /// since the last refresh.
    /// </summary>
    protected Dictionary<int, BaseFashionItemView> _showFashionItemMap = new Dictionary<int, BaseFashionItemView>(); 
    protected BaseFashionItemView _currentFashionItem;

    protected List<UpgradeAttriPreViewItem> _upgradeAttriPreViewItemList = new List<UpgradeAttriPreViewItem>();
    protected GameObject _attriItemTemplateGo;
    protected GameObject _attriGridGo;
    protected GameObject _costGo;
    protected BaseFashionItemInfo _currentFashionItemInfo;
    protected GameObject _itemCellGo;
    protected GameObject _itemGridGo;
    protected List<CommonItemCell> _itemCellList = new List<CommonItemCell>();
    protected List<BaseFashionItemInfo> _fashionItemInfoList = new List<BaseFashionItemInfo>();
    protected CurClothOpreateType _curClothOpreateType;
    protected FashionModel _fashionModel;
    protected BagModel _bagModel;
    /// <summary>
    /// InitView is virtual and called from here, so an override runs before the derived constructor
    /// body and sees the derived fields only at their initializer values.
    /// </summary>
    public BaseFashionPanel(GameObject gameObject)
    {
        _gameObject = gameObject;
        _fashionModel = ModelManager.Get<FashionModel>();
        _bagModel = ModelManager.Get<BagModel>();
        InitView();
    }
    protected virtual void InitView()
    {
        _txtName = GetComponent<Text>("left/txtName");

        _txtFightValue = GetComponent<Text>("attripanel/txtFightValue");
        _txtCostDes = GetComponent<Text>("attripanel/cost/txtCostDes");
        _txtAttriPanelBtnName = GetComponent<Text>("attripanel/cost/gotoDyeBtn/Text");
        
        _rightScrowRectGo=GetGameObject("right/scrollView");
        _rightGridGo = GetGameObject("right/scrollView/grid");
        _rightItemtemplateGo = GetGameObject("right/scrollView/grid/itemTemplate");
        // The template itself stays hidden; it is handed to the scroller below as its item prefab.
        _rightItemtemplateGo.SetActive(false);
        _rightGridScroller = _rightScrowRectGo.AddMissingComponent<GridScroller>();
        _rightGridScroller._grid = _rightGridGo.GetComponent<RectTransform>();
        _rightGridScroller._itemPrefab = _rightItemtemplateGo;
        _rightGridScroller.MoveType = UIPageViewScrollType.Vertical;
        // OnRightScrollChange is given to the scroller as the callback that receives a row
        // Transform and its index.
        _rightGridScroller.Init(OnRightScrollChange);

        _attriItemTemplateGo = GetGameObject("attripanel/lvAttri/grid/itemTemplate");
        _attriGridGo = GetGameObject("attripanel/lvAttri/grid");
        _attriItemTemplateGo.SetActive(false);
        _costGo = GetGameObject("attripanel/cost");

        _itemCellGo = GetGameObject("attripanel/cost/itemCostgrid/CommonItemCell");
        _itemGridGo= GetGameObject("attripanel/cost/itemCostgrid");
        // The original cost cell is only a template: UpdateItemCellView clones it under
        // _itemGridGo, and the original stays hidden.
        _itemCellGo.SetActive(false);

        _imgRedPoint = GetComponent<Image>("attripanel/cost/gotoDyeBtn/redPoint");
        _imgRedPoint.gameObject.SetActive(false);
        GameObject goToDyeBtn = GetGameObject("attripanel/cost/gotoDyeBtn");
        UIButton.Get(goToDyeBtn)._onClick = GoToColoringBtnClickHandler;

        GameObject switchClothBtn= GetGameObject("switchClothBtn");
        UIButton.Get(switchClothBtn)._onClick = SwitchClothBtnClickHandler;
    }
    protected virtual void GoToColoringBtnClickHandler(GameObject go)
    {

    }
    protected virtual void SwitchClothBtnClickHandler(GameObject go)
    {
    }
    protected virtual void OnRightScrollChange(Transform trans, int index)
    {
    }
    /// <summary>
    /// Each cost entry is [templateId, count]. Cells are pooled: an index past the pool gets a new
    /// clone, existing cells are reactivated, and cells past costs.Count are hidden. Example: with
    /// a pool of 2 and 3 costs, one cell is cloned; a later call with 1 cost hides cells 1 and 2.
    /// setNative is applied only to newly cloned cells. A null list hides every cell.
    /// </summary>
    protected virtual void UpdateItemCellView(List<List<int>> costs,bool setNative=true)
    {
        if (costs == null)
        {
            for (int i = 0; i < _itemCellList.Count; i++)
            {
                _itemCellList[i].SetActive(false);
            }
            return;
        }
        for (int i = 0; i < costs.Count; i++)
        {
            List<int> itemInfo = costs[i];
            CommonItemCell commonItemCell;
            if (i>=_itemCellList.Count)
            {
                GameObject cloneGo = UGUITools.AddChild(_itemGridGo, _itemCellGo);
                commonItemCell = new CommonItemCell();
                commonItemCell.go = cloneGo;
                commonItemCell.setNative = setNative;
                _itemCellList.Add(commonItemCell);
            }
            else
            {
                commonItemCell = _itemCellList[i];
                commonItemCell.SetActive(true);
            }
            commonItemCell.templateId = itemInfo[0];
            commonItemCell.needItemCount = itemInfo[1];
            commonItemCell.SetTextContent(1);
        }
        for (int i = costs.Count; i < _itemCellList.Count; i++)
        {
            _itemCellList[i].SetActive(false);
        }
    }

    protected virtual void UpdateFashionItemInfoList()
    {
    }
    protected virtual void UpdateFashionList()
    {
        // The index-to-view map is emptied before resizing so entries from the previous list don't
        // survive; resetPosition is passed as false.
        _showFashionItemMap.Clear();
        _rightGridScroller.UpdateItemCount(_fashionItemInfoList.Count, resetPosition: false);
    }
    protected virtual void AddEvent() { }
    protected virtual void RemoveEvent() { }
    public void Show()
    {
        // The info list is rebuilt before the grid is sized from its Count, and events are added
        // only after the root is active.
        UpdateFashionItemInfoList();
        UpdateFashionList();
        OnShow();
        AddEvent();
    }
    protected virtual void OnShow()
    {
        if (_gameObject != null)
        {
            _gameObject.SetActive(true);
        }

    }
    public void Hide()
    {
        // Reverses Show: the root is deactivated first, then event handlers are removed.
        OnHide();
        RemoveEvent();
    }

    protected virtual void OnHide()
    {
        if (_gameObject != null)
        {
            _gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Both helpers resolve paths relative to the root object passed to the constructor.
    /// </summary>
    protected T GetComponent<T>(string path) where T : Component
    {
        return UGUITools.GetComponent<T>(_gameObject, path);
    }

    protected GameObject GetGameObject(string path)
    {
        return UGUITools.Find(_gameObject, path);
    }
}
