/*
 * Registry of model singletons keyed by the hash code of each object's runtime type, following the
 * ControlManager scheme but without an update list. Regist rejects a second object of an already
 * registered type with an error and keeps the first. Get<T> finds an object only when T is its
 * exact runtime type. Init and ClearOnChangeRole visit every registered model in dictionary
 * enumeration order.
 */
using UnityEngine;
using System.Collections.Generic;

public class ModelManager
{
    static Dictionary<int, ModelBase> _map = new Dictionary<int, ModelBase>();
    public static void Regist(ModelBase modelBase)
    {
        int hashCode = modelBase.GetType().GetHashCode();
        if (_map.ContainsKey(hashCode))
        {
            UnityEngine.Debug.LogError("已经存在该单例: " + modelBase.GetType());
            return;
        }
        _map.Add(hashCode, modelBase);

    }

    public static bool UnRegist(ModelBase model)
    {
        int hashCode = model.GetType().GetHashCode();
        // Returns false when no model of this runtime type was registered.
        return _map.Remove(hashCode); 
    }

    public static T Get<T>() where T : ModelBase
    {
        ModelBase model = null;
        int hashCode = typeof(T).GetHashCode();
        if (_map.ContainsKey(hashCode))
        {
            model = _map[hashCode];
        }

        return model as T;
    }


    public static ModelBase Get(string name)
    {
        ModelBase control = null;
        int hashCode = System.Type.GetType(name).GetHashCode();
        if (_map.ContainsKey(hashCode))
        {
            control = _map[hashCode];
        }

        return control;
    }


    public static void Init()
    {
        var em = _map.GetEnumerator();
        while (em.MoveNext())
        {
            em.Current.Value.Init();
        }
    }

    public static void ClearOnChangeRole()
    {
        var em = _map.GetEnumerator();
        while (em.MoveNext())
        {
            ModelBase c = em.Current.Value;
            // A Lua override replaces the C# ClearOnChangeRole, and the _luaClearOnChangeRoled
            // hook runs afterwards in either case.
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
}
