/*
 * Base for UI helper classes. Its thin instance wrappers pass lookup by name path, child
 * attachment, activation and click registration on to UnityUtils, Util and UIUtil, so subclasses
 * can call them directly.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;

public class UIHelper
{
    #region 是在父物体节点下查找
    public GameObject Search(GameObject parent, params string[] names)
    {
        return UnityUtils.Search(parent, names);
    }

    public Transform Search(Transform parent, params string[] names)
    {
        return UnityUtils.Search(parent, names);
    }

    public T Search<T>(GameObject parent, params string[] names) where T : Component
    {
        return UnityUtils.Search<T>(parent, names);
    }

    public T Search<T>(Transform parent, params string[] names) where T : Component
    {
        return UnityUtils.Search<T>(parent, names);
    }
    #endregion

    public void AddChild(GameObject parent, GameObject child)
    {
        UnityUtils.AddChild(parent, child);
    }

    public T AddComponent<T>(GameObject parent) where T : Component
    {
        // Adds a new component on each call, even when a component of type T is already present.
        return parent.AddComponent<T>();
    }

    public void SetActive(GameObject go, bool visible)
    {
        Util.SetActiveExt(go, visible);
    }

    public bool IsActive(GameObject go)
    {
        return Util.IsActive(go);
    }

    public void SetClickFunc(GameObject go, Action<GameObject> func, object param = null)
    {
        UIUtil.SetClickFunc(go, func, param);
    }

    public void SetClickFunc(RectTransform rt, Action<GameObject> func, object param = null)
    {
        // Registers the click on the RectTransform's GameObject, the same way the GameObject
        // overload does.
        GameObject go = rt.gameObject;
        UIUtil.SetClickFunc(go, func, param);
    }
}
