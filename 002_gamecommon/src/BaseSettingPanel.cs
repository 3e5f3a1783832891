/*
 * Wraps one UI GameObject. InitView must run first to store it and its RectTransform. After that,
 * UpdateView shows it and Active toggles it, and subclasses can override each of these hooks.
 */
using UnityEngine;

public class BaseSettingPanel
{
    protected GameObject _go;

    protected RectTransform _rt;

    public virtual void InitView(GameObject go)
    {
        _go = go;
        _rt = go.GetComponent<RectTransform>();
    }

    public virtual void UpdateView()
    {
        Active = true;
    }

    public bool Active
    {
        get
        {
            return _go.activeSelf;
        }
        set
        {
            if (_go != null)
            {
                _go.SetActive(value);
            }
        }
    }

    public virtual void ClosePanel()
    {

    }
}
