/*
 * Base for items in a scrolling list, each wrapping one root GameObject. The constructor activates
 * the root and caches its RectTransform. Subclasses override SetData, SetVisible and Dispose, and
 * click callbacks are bound to the root.
 */
using System;
using UnityEngine;
using UnityEngine.UI;


public class UIScrollItem : UIHelper
{
    protected GameObject _root;
    protected RectTransform _rootRectTransform;
    // The root under the names the items use.
    protected GameObject ccj { get { return _root; } set { _root = value; } }
    protected GameObject gameObject { get { return _root; } }
    protected Action<object> _clickCallBack;

    protected int _index;
    protected Action<int,GameObject> _luaClickCallBack;

    public Action<object> clickCallBack
    {
        get
        {
            return _clickCallBack;
        }
        set
        {
            _clickCallBack = value;
            // Assigning a non-null callback registers a click on the root that passes this item;
            // assigning null registers nothing.
            if(_clickCallBack != null)
                SetClickFunc(_root, (GameObject data) =>
                {
                    this._clickCallBack(this);
                }, null);
        }
    }

    public Action<int, GameObject> luaClickCallBack
    {
        get
        {
            return _luaClickCallBack;
        }
        set
        {
            _luaClickCallBack = value;
            // The handler reads the index set by SetIndex at click time, so a later SetIndex
            // changes the index it reports.
            if (_luaClickCallBack != null)
                SetClickFunc(_root, (GameObject data) =>
                {
                    this._luaClickCallBack(this._index, this._root);
                }, null);
        }
    }

    public void SetIndex(int index)
    {
        _index = index;
    }

    public int GetIndex()
    {
        return _index;
    }

    public UIScrollItem(GameObject itemRoot)
    {
        _root = itemRoot;
        SetActive(_root, true);
        _rootRectTransform = _root.GetComponent<RectTransform>();
        SetActive(_root, true);
    }

    public virtual void SetData(object data)
    {
    }

    public virtual void SetVisible(bool flag)
    {
        SetActive(_root, flag);
    }

    public RectTransform GetRootRectTransform()
    {
        return _rootRectTransform;
    }

    public virtual void Dispose()
    {
    }
}
