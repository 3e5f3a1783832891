using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps the drawing order of windows and effects equal to their order in the hierarchy: each
/// rebuild walks every enabled SortingOrderRenderer in hierarchy order and gives it the next
/// sorting order, on its Canvas for UI roots (_isUI), on its renderers otherwise.
/// </summary>
public class SortingOrderRenderer : MonoBehaviour
{
    private const int ORDER_STEP = 10;

    private static readonly List<SortingOrderRenderer> _all = new List<SortingOrderRenderer>();
    private static bool _dirty = false;

    public bool _isUI = false;

    /// <summary>
    /// Set after moving the object to another parent: the next frame rebuilds every order.
    /// </summary>
    public bool _forceRebuildAll = false;

    public int sortingOrder { get; private set; }

    void OnEnable()
    {
        if (!_all.Contains(this))
        {
            _all.Add(this);
        }
        _dirty = true;
    }

    void OnDisable()
    {
        _all.Remove(this);
    }

    void OnDestroy()
    {
        _all.Remove(this);
    }

    void LateUpdate()
    {
        if (_forceRebuildAll)
        {
            _forceRebuildAll = false;
            _dirty = true;
        }
        if (_dirty)
        {
            RebuildAll(false);
        }
    }

    /// <summary>
    /// With delay the rebuild waits for the next frame, so several changes in one frame cost one
    /// rebuild.
    /// </summary>
    public static void RebuildAll(bool delay = true)
    {
        if (delay)
        {
            _dirty = true;
            return;
        }
        _dirty = false;

        List<SortingOrderRenderer> list = new List<SortingOrderRenderer>();
        for (int i = 0; i < _all.Count; i++)
        {
            if (_all[i] != null && _all[i].gameObject.activeInHierarchy)
            {
                list.Add(_all[i]);
            }
        }
        list.Sort(CompareHierarchy);

        for (int i = 0; i < list.Count; i++)
        {
            list[i].Apply((i + 1) * ORDER_STEP);
        }
    }

    private void Apply(int order)
    {
        sortingOrder = order;
        if (_isUI)
        {
            Canvas canvas = GetComponent<Canvas>();
            if (canvas != null)
            {
                canvas.overrideSorting = true;
                canvas.sortingOrder = order;
            }
            return;
        }
        Renderer[] renderers = GetComponentsInChildren<Renderer>(true);
        for (int i = 0; i < renderers.Length; i++)
        {
            renderers[i].sortingOrder = order;
        }
        Canvas[] canvases = GetComponentsInChildren<Canvas>(true);
        for (int i = 0; i < canvases.Length; i++)
        {
            canvases[i].overrideSorting = true;
            canvases[i].sortingOrder = order;
        }
    }

    /// <summary>
    /// Depth-first hierarchy order: compares the sibling indices on the paths from the roots.
    /// </summary>
    private static int CompareHierarchy(SortingOrderRenderer a, SortingOrderRenderer b)
    {
        List<int> pa = SiblingPath(a.transform);
        List<int> pb = SiblingPath(b.transform);
        int n = Mathf.Min(pa.Count, pb.Count);
        for (int i = 0; i < n; i++)
        {
            if (pa[i] != pb[i])
            {
                return pa[i].CompareTo(pb[i]);
            }
        }
        return pa.Count.CompareTo(pb.Count);
    }

    private static List<int> SiblingPath(Transform t)
    {
        List<int> path = new List<int>();
        while (t != null)
        {
            path.Insert(0, t.GetSiblingIndex());
            t = t.parent;
        }
        return path;
    }
}
