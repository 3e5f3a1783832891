/*
 * Holds a static registry of views keyed by the hash of their runtime type, plus a separate list
 * of views to tick each frame. Regist adds a view to both. UnRegist removes it from both, while
 * DelFromUpdateList and Add2UpdateList change only the per-frame list. Main calls Init once after
 * ViewFacade.Startup and Update every frame. The relogin path calls ClearOnChangeRole, and
 * CloseTopWnd hides the open upper-layer windows or shows the exit dialog when none are open.
 */
using System.Collections.Generic;

public class ViewManager
{
    #region regist
    /// <summary>
    /// Keyed by type, so only one view per concrete type can be registered. A second one logs an
    /// error and leaves the first in place.
    /// </summary>
    public static void Regist(ViewBase viewBase)
    {
        int hash = viewBase.GetType().GetHashCode();
        if (_map.ContainsKey(hash))
        {
            UnityEngine.Debug.LogError("已经存在该单例: " + viewBase.GetType());
            return;
        }
        _map.Add(hash, viewBase);
        _updateList.Add(viewBase);
    }
    /// <summary>
    /// Returns false when no view of this type is registered. Otherwise it removes the type's entry
    /// and this instance from the update list.
    /// </summary>
    public static bool UnRegist(ViewBase view)
    {
        int hash = view.GetType().GetHashCode();
        if (!_map.ContainsKey(hash))
            return false;
        _map.Remove(hash);
        _updateList.Remove(view);
        return true;
    }
    #endregion

    #region get
    public static T Get<T>() where T : ViewBase
    {
        return Get(typeof(T)) as T;
    }
    /// <summary>
    /// System.Type.GetType returns null for a name it cannot resolve, and the null check below then
    /// returns null instead of throwing.
    /// </summary>
    public static ViewBase Get(string name)
    {
        return Get(System.Type.GetType(name));
    }
    public static ViewBase Get(System.Type t)
    {
        if (t == null)
            return null;

        ViewBase view = null;
        _map.TryGetValue(t.GetHashCode(), out view);
        return view;
    }
    #endregion

    #region Update
    /// <summary>
    /// Ticks views in the order they were added to the list. A view added twice through
    /// Add2UpdateList is ticked twice per frame.
    /// </summary>
    public static void Update()
    {
        for (int i = 0; i < _updateList.Count; i++)
        {
            _updateList[i].Update();
        }
    }
    public static bool DelFromUpdateList(ViewBase view)
    {
        return _updateList.Remove(view);
    }
    public static void Add2UpdateList(ViewBase view)
    {
        _updateList.Add(view);
    }
    #endregion

    #region Other
    public static void Init()
    {
        var iter = _map.GetEnumerator();
        while (iter.MoveNext())
        {
            iter.Current.Value.Init();
        }
    }
    /// <summary>
    /// When a view has a Lua clear hook, that hook replaces the C# ClearOnChangeRole. The "Roled"
    /// hook then runs after whichever clear was used.
    /// </summary>
    public static void ClearOnChangeRole()
    {
        var iter = _map.GetEnumerator();
        while (iter.MoveNext())
        {
            var view = iter.Current.Value;
            if (view._luaClearOnChangeRole != null)
            {
                view._luaClearOnChangeRole();
            }
            else
            {
                view.ClearOnChangeRole();
            }
            if (view._luaClearOnChangeRoled != null)
            {
                view._luaClearOnChangeRoled();
            }
        }
    }

    static List<WndBase> _tempWndList = new List<WndBase>();
    /// <summary>
    /// Candidates are visible WndBase views at or above the BUTTONS_MENU layer, excluding WndDebug
    /// and WndWalkOrHandup. For example, with two such popups open both are hidden, and with none
    /// open the SDK exit dialog appears.
    /// </summary>
    public static void CloseTopWnd()
    {
        // The static list is reused to avoid allocating on each call, so it is cleared first.
        _tempWndList.Clear();
        var iter = _map.GetEnumerator();
        while (iter.MoveNext())
        {
            var wnd = iter.Current.Value as WndBase;
            if (wnd != null && wnd.IsVisible
                && wnd.uiLayer >= UILayer.BUTTONS_MENU
                && !(wnd is WndDebug) && !(wnd is WndWalkOrHandup))
            {
                _tempWndList.Add(wnd);
            }
        }
        if (_tempWndList.Count == 0)
        {
            SDK.ShowExitDialog();
        }
        else
        {
            for (int i = 0; i < _tempWndList.Count; i++)
            {
                var wnd = _tempWndList[i];
                wnd.IsVisible = false;
            }
        }
    }
    #endregion

    static System.Collections.Generic.Dictionary<int, ViewBase> _map = new System.Collections.Generic.Dictionary<int, ViewBase>();
    static System.Collections.Generic.List<ViewBase> _updateList = new System.Collections.Generic.List<ViewBase>();
}
