/*
 * Wraps one UI GameObject for a panel section: assigning gameObject caches its transforms and runs
 * InitView then InitEvent, and toggling isActive shows or hides the object and runs OnVisible or
 * OnInvisible. At each hook a non-null _lua* delegate is run in place of the C# virtual, and the
 * matching delegate whose name ends in "ed" runs afterwards either way. Subclasses override the
 * virtuals, find children with GetComponent and GetGameObject, and spawn nested views with
 * CreateItem.
 */
using UnityEngine;
using System;
using BRIBETEC.UI;

public class BaseSubView
{
    protected bool _isActive;

    protected GameObject _gameObject;
    protected Transform _transform;
    protected RectTransform _rectTransform;

    public UITab _uiTab = new UITab();

    public System.Action _luaInitEvent = null;
    public System.Action _luaInitEvented = null;
    public System.Action _luaOnVisible = null;
    public System.Action _luaOnVisibled = null;
    public System.Action _luaOnInvisible = null;
    public System.Action _luaOnInvisibled = null;
    public System.Action _luaInitView = null;
    public System.Action _luaInitViewed = null;

    public GameObject gameObject
    {
        get { return _gameObject; }
        set
        {
            // Only the first non-null assignment binds. Later or null assignments are ignored, so
            // the init chain runs at most once per instance.
            if (_gameObject != null || value == null)
            {
                return;
            }
            _gameObject = value;
            _transform = value.transform;
            _rectTransform = value.GetComponent<RectTransform>();

            if (_luaInitView != null)
            {
                _luaInitView();
            }
            else
            {
                this.InitView();
            }
            if (_luaInitViewed != null)
            {
                _luaInitViewed();
            }

            if (_luaInitEvent != null)
            {
                _luaInitEvent();
            }
            else
            {
                this.InitEvent();
            } 
            
            if (_luaInitEvented != null)
            {
                _luaInitEvented();
            }
            // This is synced without calling the visibility hooks. An object that starts active
            // gets no OnVisible until isActive goes false and then true.
            _isActive = _gameObject.activeSelf;
        }
    }

    public Transform transform
    {
        get { return _transform; }
    }

    public RectTransform rectTransfrom
    {
        get { return _rectTransform; }
    }
    
    public virtual bool isActive
    {
        get { return _isActive; }
        set
        {
            // Writing the same value returns early, so the show and hide hooks fire only on a real
            // change.
            if (value == _isActive)
            {
                return;
            }
            _isActive = value;
            if (null != _gameObject)
            {   
                _gameObject.SetActive(_isActive);
            }

            if (_isActive)
            {
                if (_luaOnVisible != null)
                {
                    _luaOnVisible.Invoke();
                }
                else
                {
                    this.OnVisible();
                }

                if (_luaOnVisibled != null)
                {
                    _luaOnVisibled.Invoke();
                }
            }
            else
            {
                if (_luaOnInvisible != null)
                {
                    _luaOnInvisible.Invoke();
                }
                else
                {
                    this.OnInvisible();
                }

                if (_luaOnInvisibled != null)
                {
                    _luaOnInvisibled.Invoke();
                }
            }
        }
    }

    public Transform parent
    {
        get { return _transform.parent; }
        // Passing false for worldPositionStays keeps the local position, rotation and scale
        // relative to the new parent.
        set { _transform.SetParent(value,false); }
    }

    public BaseSubView(GameObject go)
    {
         gameObject = go;
    }

    public BaseSubView()
    {
    }

    #region Virtual

    protected virtual void InitEvent()
    {
    }

    /// <summary>
    /// This public wrapper dispatches to the virtual InitEvent, so it reaches a subclass override.
    /// The OnVisible, OnInvisible and InitView wrappers are empty.
    /// </summary>
    public void BaseSubViewInitEvent()
    {
        InitEvent();
    }
   
    protected virtual void OnVisible()
    {
        BaseSubViewOnVisible();
    }

    public void BaseSubViewOnVisible()
    {
    }
    
    protected virtual void OnInvisible()
    {
        BaseSubViewOnInVisible();
    }

    public void BaseSubViewOnInVisible()
    {
    }
    #endregion

    /// <summary>
    /// The path is searched under this view's transform, and the method returns null when no child
    /// matches.
    /// </summary>
    protected T GetComponent<T>(string path) where T: MonoBehaviour
    {
        Transform trans = transform.FindChild(path);
        if (trans == null)
        {
            return null;
        }
        T ret = trans.GetComponent<T>();
        return ret;
    }

    protected GameObject GetGameObject(string path)
    {
        Transform n = _transform.FindChild(path);
        if (n != null)
        {
            return n.gameObject;
        }

        return null;
    }

    protected T CreateItem<T>(int recycleId, GameObject gridGo, GameObject itemGo) where T: BaseSubView
    {
        // T needs a public parameterless constructor for Activator.CreateInstance.
        T subView = Activator.CreateInstance<T>();
        GameObject go = null;
        go = UGUITools.AddChild(gridGo, itemGo);
        // Binding the object runs T's InitView and InitEvent before it is shown. Setting isActive
        // to true then runs OnVisible only if the new object was inactive.
        subView.gameObject = go;
        subView.isActive  = true;
        return subView;
    }

    protected virtual void InitView()
    {
        BaseSubViewInitView();
    }

    public void BaseSubViewInitView()
    {
    }

    /// <summary>
    /// Releases the shared UITab. Both subclasses in this document reach this through
    /// base.OnDispose.
    /// </summary>
    public virtual void OnDispose()
    {
        _uiTab.Dispose();
    }
}
