/*
 * Shows one pending gift with a reduce button. A click is reported through OnCellClick, and then
 * one unit is taken off the cell's own count, never going below zero.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 赠送界面已选物品的cell
/// </summary>
public class SendItemCell : TemplateItemCell
{
    private Button _reduceBtn;

    public Action<SendItemCell> OnCellClick;
    private ItemInfo _itemInfo;

    protected override void Init()
    {
        base.Init();
        _reduceBtn = UGUITools.GetComponent<Button>(go, "reduceBtn");
        _reduceBtn.onClick.AddListener(ReduceBtnClickHandler);
    }
    public virtual ItemInfo itemInfo
    {
        get { return _itemInfo; }
        set
        {
            // Also copies templateId and count from the item, overwriting earlier values.
            _itemInfo = value;
            templateId = _itemInfo.templateId;
            count = _itemInfo.count;
        }
    }
    void ReduceBtnClickHandler()
    {
        // The callback runs first, so handlers still see the count from before the decrement.
        if (OnCellClick != null)
        {
            OnCellClick(this);
        }

        if (count > 0)
        {
            count = count - 1;
        }
    }

    public void AddCount(int num)
    {
        count = count + num;
    }
}
