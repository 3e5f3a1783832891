/*
 * Registry of control singletons, keyed by the hash code of each object's runtime type, together
 * with a list of controls that Update ticks. Regist adds an object to both the map and the list,
 * and UnRegist removes it from both. DelFromUpdateList and Add2UpdateList change only the list, so
 * a control can still be found through Get without being ticked. Init and ClearOnChangeRole walk
 * the map rather than the list, so they reach every registered control whether or not it is being
 * updated.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class ControlManager
{
    /// <summary>
    /// Holds one entry per runtime type. Lookups hash the exact type, so Get&lt;T&gt; finds an
    /// instance only when T is its concrete type, not a base class of it.
    /// </summary>
    static Dictionary<int, ControlBase> _map = new Dictionary<int, ControlBase>();
    public static void Regist(ControlBase controlBase)
    {
        int hashCode = controlBase.GetType().GetHashCode();
        // A second object of an already registered type is rejected with an error, and the first
        // one stays in place.
        if (_map.ContainsKey(hashCode))
        {
            UnityEngine.Debug.LogError("已经存在该单例: " + controlBase.GetType());
            return;
        }
        _map.Add(hashCode, controlBase);
        // Registration order is also the order in which Update ticks the controls.
        _updateList.Add(controlBase);
    }

    public static bool UnRegist(ControlBase control)
    {
        int hashCode = control.GetType().GetHashCode();
        if (!_map.ContainsKey(hashCode))
        {
            return false;
        }
        _map.Remove(hashCode);
        _updateList.Remove(control);
        return true;
    }

    public static T Get<T>() where T : ControlBase
    {
        ControlBase control = null;
        int hashCode = typeof(T).GetHashCode();
        if (_map.ContainsKey(hashCode))
        {
            control = _map[hashCode];
        }

        return control as T;
    }

    public static ControlBase Get(string name)
    {
        ControlBase control = null;
        // The name is resolved with Type.GetType, so it must be the namespace-qualified name, and
        // assembly-qualified unless the type lives in the executing assembly or the core library.
        int hashCode = Type.GetType(name).GetHashCode();
        if (_map.ContainsKey(hashCode))
        {
            control = _map[hashCode];
        }

        return control;
    }

    private static List<ControlBase> _updateList = new List<ControlBase>();
    public static void Update()
    {
        // Count is read again on every pass, so a control appended during this loop is ticked in
        // the same call.
        for (int i = 0; i < _updateList.Count; ++i)
        {
            _updateList[i].Update();
        }
    }

    public static bool DelFromUpdateList(ControlBase control)
    {
        Log.LogError("DelFromUpdateList");
        return _updateList.Remove(control);
    }

    public static void Add2UpdateList(ControlBase control)
    {
        // There is no duplicate check, so a control added twice is ticked twice per Update.
        _updateList.Add(control);
    }

    public static void Init()
    {
        // Runs in dictionary enumeration order, which is not guaranteed to match the registration
        // order that Update uses.
        var em = _map.GetEnumerator();
        while(em.MoveNext())
        {
            em.Current.Value.Init();
        }
    }

    public static void ClearOnChangeRole()
    {
        var em = _map.GetEnumerator();
        while (em.MoveNext())
        {
            ControlBase c = em.Current.Value;
            // A Lua override replaces the C# ClearOnChangeRole rather than running alongside it.
            // The _luaClearOnChangeRoled hook then runs after whichever of the two ran.
            if (c._luaClearOnChangeRole != null)
            {
                c._luaClearOnChangeRole();
            }
            else
            {
                c.ClearOnChangeRole();
            }

            if (c._luaClearOnChangeRoled != null)
            {
                c._luaClearOnChangeRoled();
            }
        }
    }

    private static void PrivateFunc()
    {
        Log.LogError("this is PrivateFunc");
    }

    public static void PublicFunc()
    {
        Log.LogError("this is PlugicFunc");
    }
}
