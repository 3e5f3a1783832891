/*
 * Base for equipment sub-views that turns changes of isActive into OnShow and OnHide calls. It
 * also resets the shared _data and _subIndex whenever the view is hidden.
 */
using UnityEngine;
using System.Collections.Generic;

public class EquipSubView : BaseSubView
{
    public object _data;
    /// <summary>
    /// 索引
    /// </summary>
    public int _subIndex;

    /// <summary>
    /// 子视图列表
    /// </summary>
    public List<EquipSubView> _subViewList;

    public EquipSubView(GameObject go)
        : base(go)
    {
    }

    public override bool isActive
    {
        get
        {
            return base.isActive;
        }
        set
        {
            // Setting the same value again is ignored, so OnShow and OnHide fire only on a real
            // change.
            if (isActive == value)
            {
                return;
            }
            base.isActive = value;
            //显示
            if (value)
            {
                OnShow();
            }
            else
            {
                OnHide();
            }
        }
    }

    protected virtual void OnShow() { }
    protected virtual void OnHide()
    {
        _data = null;
        _subIndex = 0;
    }
}
