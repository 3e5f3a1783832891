/*
 * Lists the items a gashapon activity can award. Show copies the activity's rare ids and then its
 * normal item ids into _itemIdList, and makes the window visible. OnShow passes that list's length
 * to the GridScroller, and OnScrollChange sets each pooled cell's templateId from the list. Show
 * is the entry point, because OnShow alone displays whatever the last Show stored.
 */
using System.Collections.Generic;
using UnityEngine;

public class WndGashaponAwardList : WndBase 
{
    private GameObject _itemTemplateCellGo;
    private GameObject _gridGo;
    private GameObject _scrowRectGo;
    private GridScroller _gridScroller;

    private Dictionary<Transform, TemplateItemCell> _showItemDic = new Dictionary<Transform, TemplateItemCell>();
    private List<int> _itemIdList = new List<int>();
    private CommonActivityGashaponVo _curGashponVo;
    public override void Init()
    {
        base.Init();
    }

    protected override void InitUI()
    {
        base.InitUI();

        GameObject closeBtn = GetGameObject("CommonCloseBtn");
        UIButton ub = UIButton.Get(closeBtn);
        ub._onClick = (go) => { IsVisible = false; };
        _itemTemplateCellGo = GetGameObject("items/typeScroll/grid/CommonItemCell");
        // The template is hidden; the scroller uses it as the prefab for its cells.
        _itemTemplateCellGo.SetActive(false);
        _gridGo = GetGameObject("items/typeScroll/grid");
        _scrowRectGo = GetGameObject("items/typeScroll");
        _gridScroller = _scrowRectGo.AddMissingComponent<GridScroller>();
        _gridScroller.MoveType = UIPageViewScrollType.Vertical;
        _gridScroller._itemPrefab = _itemTemplateCellGo;
        _gridScroller._grid = _gridGo.GetComponent<RectTransform>();
        // Starts with no rows; the real count is set in OnShow.
        _gridScroller.Init(OnScrollChange, 0);
    }

    protected override void OnShow()
    {
        base.OnShow();
        _gridScroller.UpdateItemCount(_itemIdList.Count, false,false);
    }

    public void Show(CommonActivityGashaponVo gashponVo)
    {
        _curGashponVo = gashponVo;
        // Clearing first keeps repeated Show calls from stacking lists. Rare ids are added first,
        // so they lead the scroll.
        _itemIdList.Clear();
        _itemIdList.AddRange(_curGashponVo.rareIdList);
        _itemIdList.AddRange(_curGashponVo.comActDrawDropCfg.NormalItemList);
        IsVisible = true;
    }

    void OnScrollChange(Transform trans, int index)
    {
        if (!_showItemDic.ContainsKey(trans))
        {
            TemplateItemCell item = new TemplateItemCell();
            item.go = trans.gameObject;
            item.setNative = false;
            _showItemDic.Add(trans, item);
        }

        TemplateItemCell showItem = _showItemDic[trans];
        // A cell wrapper is created once per Transform; on reuse, only its templateId changes.
        showItem.templateId = _itemIdList[index];
    }

    protected override void OnHide()
    {
        base.OnHide();
    }
}
