/*
 * Wraps one UI list item's GameObject, binds its pointer gestures when constructed with an object,
 * and re-raises each gesture as a C# event that carries the item view itself. The two-argument
 * constructor caches the transform and wires a UIEventListener. InitView runs whenever gameObject
 * is assigned and looks up the optional highlight image that Selected toggles. The protected
 * lookup helpers search below the wrapped object, and subclasses override InitView and Dispose to
 * bind their own widgets and release their state.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// item的基类
/// </summary>
public class BaseItemView : IDisposable
{
    protected GameObject bxm;   //item的gameobject对象
    protected GameObject _go { get { return bxm; } set { bxm = value; } }   // the item's object, as subclasses name it
    protected GameObject go { get { return bxm; } set { bxm = value; } }    // the same object, as other subclasses name it
    protected Transform _t;		//item的tranform对象
    protected ScrollRect _scrollRect;   //滚动面板对象
    protected Image _highLight; //选中高亮对象
    protected UIEventListener _listener;    //item的事件监听器

    public Action<BaseItemView> OnClick;  //点击item事件

    public Action<BaseItemView> OnPointDown;

    public Action<BaseItemView> OnPointUp;

    public Action<BaseItemView> OnDoubleClick;

    public Action<BaseItemView> OnLongPress;

    public BaseItemView(GameObject go, ScrollRect scrollRect = null)
    {
        bxm = go;
        _t = go.transform;
        _scrollRect = scrollRect;

        // Every listener callback routes to one of the virtual handlers below, so a subclass can
        // intercept a gesture by overriding its handler.
        _listener = UIEventListener.Get(bxm);
        _listener._onClick = new Action<GameObject>(ItemViewClickHandler);
        _listener._onDoubleClick = new Action<GameObject>(ItemViewDoubleClickHandler);
        _listener._onDown = new Action<GameObject>(ItemViewOnPointDown);
        _listener._onUp = new Action<GameObject>(ItemViewOnPointUp);
        _listener.delay = 1;
        _listener._onLongPress = new Action<GameObject>(ItemViewOnLongPress);
    }

    /// <summary>
    /// Leaves every field null. Assigning gameObject later sets the object and runs InitView, but
    /// it does not set _t or the listener, so transform stays null and no gestures are raised.
    /// </summary>
    public BaseItemView() { }

    /// <summary>
    /// 初始化View
    /// </summary>
    protected virtual void InitView()
    {
        // Stays null when the object has no "hightLight" child, and Selected then does nothing.
        _highLight = UGUITools.GetComponent<Image>(bxm, "hightLight");
    }

    /// <summary>
    /// 根据传入的路径，获取该对象的特定component
    /// </summary>
    /// <param name="path">为空或不存在时，取根节点为查询节点</param>
    /// <returns></returns>
    protected virtual T GetComponent<T>(string path) where T : Component
    {
        if (null != bxm)
        {
            // A null or empty path selects the root itself, so GetComponent<Image>("") returns the
            // root's Image. A path with no matching child yields null.
            Transform childTransform = string.IsNullOrEmpty(path) ? bxm.transform : bxm.transform.FindChild(path);
            if (childTransform == null)
            {
                return default(T);
            }
            return childTransform.GetComponent<T>();
        }
        return default(T);
    }

    protected virtual GameObject GetGameObject(string path)
    {
        if (bxm == null)
        {
            return null;
        }

        // Unlike GetComponent, this has no empty-path shortcut to the root. A missing child gives
        // null.
        Transform childTrans = bxm.transform.FindChild(path);
        if (null != childTrans)
        {
            return childTrans.gameObject;
        }
        return null;
    }

    protected RectTransform GetChildTransform(string path)
    {
        // Needs a wrapped object that carries a RectTransform. Returns null when the child is
        // missing or is not a RectTransform.
        Transform t = bxm.GetComponent<RectTransform>().FindChild(path);
        return t as RectTransform;
    }

    public virtual bool Active
    {
        get { return bxm.activeSelf; }
        set { bxm.SetActive(value); }
    }

    public GameObject gameObject
    {
        get
        {
            return bxm;
        }
        set
        {
            // Swapping the object re-runs InitView so the cached child widgets match the new
            // object. _t and the listener keep their earlier values.
            bxm = value;
            InitView();
        }
    }

    public Transform transform
    {
        get
        {
            return _t;
        }
    }

    /// <summary>
    /// 设置选中状态
    /// </summary>
    /// <param name="value"></param>
    public virtual void Selected(bool value)
    {
        if (_highLight != null)
        {
            _highLight.gameObject.SetActive(value);
        }
    }

    /// <summary>
    /// item点击处理函数
    /// </summary>
    /// <param name="go"></param>
    protected virtual void ItemViewClickHandler(GameObject go)
    {
        // The GameObject argument is ignored, and subscribers receive this view so they can read
        // its data.
        if (OnClick != null)
        {
            OnClick(this);
        }
    }

    protected virtual void ItemViewDoubleClickHandler(GameObject go)
    {
        if (OnDoubleClick != null)
        {
            OnDoubleClick(this);
        }
    }

    protected virtual void ItemViewOnPointDown(GameObject go)
    {
        if (OnPointDown != null)
        {
            OnPointDown(this);
        }
    }

    protected virtual void ItemViewOnPointUp(GameObject go)
    {
        if (OnPointUp != null)
        {
            OnPointUp(this);
        }
    }

    protected virtual void ItemViewOnLongPress(GameObject go)
    {
        if (OnLongPress != null)
        {
            OnLongPress(this);
        }
    }

    /// <summary>
    /// 释放函数，回收对象时调用
    /// </summary>
    public virtual void Dispose()
    {
    }
}
