/*
 * Stacks registered child UI objects vertically inside this object's RectTransform. Children keep
 * their insertion order through AddChild and RemoveChild. Reposition places the first child near
 * the top of the container. It then places each later child below the previous one, using the
 * height of the previous child's BoxCollider. The layout follows list order, not scene hierarchy
 * order.
 */
using System.Collections.Generic;
using UnityEngine;


public class BaseGrid : MonoBehaviour
{


    /// <summary>
    /// The order of this list is the layout order that Reposition uses. RemoveChild and
    /// RemoveAllChild only take entries out of the list; they do not touch the objects.
    /// </summary>
    protected List<GameObject> _children = new List<GameObject>();
    protected RectTransform _curRectTransform;

    protected virtual void Awake()
    {
        _curRectTransform=gameObject.GetComponent<RectTransform>();
    }

    public void AddChild(GameObject child)
    {
        _children.Add(child);
    }

    public void RemoveChild(GameObject child)
    {
        _children.Remove(child);
    }
    public void RemoveAllChild()
    {
        if (_children != null)
        {
            _children.Clear();
        }
    }

    public void Reposition(bool needCalHalf=false)
    {
        // Looked up again here because Reposition may run before Awake has cached the component.
        if (_curRectTransform == null)
        {
            _curRectTransform = gameObject.GetComponent<RectTransform>();
        }

        if (_children == null || _children.Count == 0 || _curRectTransform==null)
        {
            return;
        }

        float height = _curRectTransform.rect.height;
        GameObject first = _children[0];
        RectTransform firstRt = first.GetComponent<RectTransform>();
        float posy=0.0f;
        // With needCalHalf the first child is lowered by half its own height. For example, a
        // 400-high container with a 60-high child gives posy 200 - 30 = 170. Without it, posy is
        // simply 200.
        if (needCalHalf)
        {
            posy = height / 2 - firstRt.rect.height / 2;
        }
        else
        {
            posy = height / 2;
        }
        firstRt.anchoredPosition3D = new Vector3(firstRt.anchoredPosition3D.x, posy, 0);

        for (int i = 1; i < _children.Count; i++)
        {
            GameObject child = _children[i];
            RectTransform preRt = _children[i - 1].GetComponent<RectTransform>();
            RectTransform childRt = child.GetComponent<RectTransform>();
            // A child keeps its current position when it or its predecessor lacks a RectTransform,
            // or when the predecessor lacks a BoxCollider. The next child still measures from that
            // unmoved predecessor.
            if (preRt != null && childRt!=null)
            {
                BoxCollider collider=_children[i-1].GetComponent<BoxCollider>();
                if (collider != null)
                {
                    // Spacing comes from collider.size.y, not from the rect height, so each item's
                    // collider height sets the gap below it.
                    childRt.anchoredPosition3D = new Vector3(childRt.anchoredPosition3D.x, preRt.anchoredPosition3D.y - collider.size.y, 0);
                }
            }
        }
    }
}
