/*
 * Stacks type buttons vertically inside a content RectTransform and sizes it to fit. Items are
 * registered with AddChild, hidden with RemoveChild and laid out only by Reposition. Clear forgets
 * them. The viewport set through parentScroll gives the minimum content height.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class TypeBtnGrid:BaseSubView
{
    private float _curHeight;
    private List<ITypeBtn> _itemList = new List<ITypeBtn>();
    private RectTransform _parentScorllRect;
    

    public float spaceY = 6;
    public float startHeight;

    public UnityEngine.UI.ScrollRect parentScroll { 
        set {
            _parentScorllRect = value.gameObject.GetComponent<RectTransform>();
            // Pins the viewport's pivot to top centre.
            _parentScorllRect.pivot = new Vector2(0.5f, 1f);
        }
    }

    public TypeBtnGrid(GameObject go) : base(go) { }

    public void AddChild(ITypeBtn item)
    {
        // A re-added item is reactivated rather than added twice, so items keep the order of their
        // first addition.
        if (_itemList.Contains(item))
        {
            item.isActive = true;
            return;
        }
        
        _itemList.Add(item);
    }

    public void Clear()
    {
        _curHeight = 0;
        _itemList.Clear();
    }

    public void RemoveChild(ITypeBtn item)
    {
        if (_itemList.Contains(item))
        {
            item.isActive = false;
        }
    }

    /// <summary>
    /// Item 0 goes to y 0. Each later active item goes to minus the running total of active heights
    /// counted from item 1, and inactive items keep their old y. Content height is item 0's height
    /// plus spaceY plus those heights, and at least the viewport height. For example, heights 50,
    /// 40 and 40 place items at 0, -40 and -80 and give 50 + 6 + 40 + 40 = 136.
    /// </summary>
    public void Reposition()
    {
        float contentHeight = 0;
        _curHeight = 0;
        UIUtil.SetY(_itemList[0].rectTransfrom, 0);
        contentHeight += _itemList[0].GetHeight() + spaceY;
        for (int i = 1; i < _itemList.Count; i++)
        {
            if (_itemList[i].isActive)
            {
                _curHeight -= _itemList[i].GetHeight();
                UIUtil.SetY(_itemList[i].rectTransfrom, _curHeight);
                contentHeight += _itemList[i].GetHeight();
            }
        }
        if (contentHeight <= _parentScorllRect.sizeDelta.y)
        {
            contentHeight = _parentScorllRect.sizeDelta.y;
        }
        rectTransfrom.sizeDelta = new Vector2(rectTransfrom.rect.width, contentHeight);
    }

    private float GetFirstItemPosY(float itemHeight)
    {
        return rectTransfrom.sizeDelta.y / 2 - itemHeight;
    }
}
