/*
 * Scroll item whose SetData ignores the data object. Instead it calls a delegate with the item's
 * _index and root GameObject so the delegate can fill the item; with no delegate set, SetData does
 * nothing.
 */
using UnityEngine;
using System;

public class UIScrollItemForLua : UIScrollItem
{
    private Action<int, GameObject> _updateDataFunc;


    public void SetUpdateDataFunc(Action<int, GameObject> action)
    {
        _updateDataFunc = action;
    }

    public UIScrollItemForLua(GameObject go)
        : base(go)
    {

    }

    public override void SetData(object data)
    {
        if (_updateDataFunc != null)
        {
            _updateDataFunc(_index, _root);
        }
    }
}
