/*
 * Base wrapper for one page item: it keeps the item root and its RectTransform and shows the root
 * on construction. SetData and Dispose are left empty for subclasses. UIPage creates instances by
 * reflection, so subclasses need a public constructor taking a single GameObject.
 */
using UnityEngine;

public class UIPageItem : UIHelper
{
    protected GameObject _root;

    protected RectTransform _rootRectTransform;


    public UIPageItem(GameObject itemRoot)
    {
        _root = itemRoot;
        SetActive(_root, true);
        _rootRectTransform = _root.GetComponent<RectTransform>();

        SetActive(_root, true);
    }

    /// <summary>
    /// 抽象函数，每个子类自行实现复写
    /// </summary>
    /// <param name="data">数据类</param>
    public virtual void SetData(object data)
    {
    }

    public virtual void SetVisible(bool flag)
    {
        SetActive(_root, flag);
    }

    public virtual void Dispose()
    {
    }

    public RectTransform GetRootRectTransform()
    {
        return _rootRectTransform;
    }
}
