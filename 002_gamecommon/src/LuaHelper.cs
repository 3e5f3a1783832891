/*
 * Static helpers for Lua: an int-handle table for Unity objects, position setters, type lookup
 * across loaded assemblies and access to the UI camera. RegistUnityObj returns the object's hash
 * code as its handle, and SetPos with an int resolves that handle back to a Transform.
 * RemoveUnusedUnityObj prunes entries whose objects have been destroyed.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using Object = UnityEngine.Object;

public class LuaHelper
{
    public static int _showBgTimes = 0;
    private static Dictionary<int, Object> _uObjMap = new Dictionary<int, Object>();
    private static List<int> _tmpIntList = new List<int>();
    /// <returns> uObj.GetHash()</returns>
    public static int RegistUnityObj(Object obj)
    {
        int uHashCode = obj.GetHashCode();
        if (!_uObjMap.ContainsKey(uHashCode))
        {
            _uObjMap.Add(uHashCode, obj);
        }
        return uHashCode;
    }

    public static void RemoveUnusedUnityObj()
    {
        var em = _uObjMap.GetEnumerator();
        while(em.MoveNext())
        {
            // UnityEngine.Object overloads "==", so destroyed objects compare equal to null here.
            // Keys are collected first because removing from the dictionary during enumeration
            // would invalidate the enumerator.
            if (null == em.Current.Value)
            {
                _tmpIntList.Add(em.Current.Key);
            }
        }

        if (_tmpIntList.Count != 0)
        {
            for (int i = 0; i < _tmpIntList.Count; ++i)
            {
                _uObjMap.Remove(_tmpIntList[i]);
            }
            _tmpIntList.Clear();
        }
    }
    
    public static void SetPos(Transform t, float x, float y, float z)
    {
        t.position = new Vector3(x, y, z);
    }

    public static void SetPos(int tHashCode, float x, float y, float z)
    {
        // Unknown handles, and objects that are not Transforms or have been destroyed, are ignored
        // without any error.
        if (! _uObjMap.ContainsKey(tHashCode))
            return;
        Transform t = _uObjMap[tHashCode] as Transform;
        if (null == t)
            return;
        t.position = new Vector3(x, y, z);
    }

	public static void SetPosXZ(Transform t, float x, float z)
    {
        // The y coordinate is forced to 0 in world space.
        t.position = new Vector3(x, 0, z);
    }
	
    public static Type GetType(string typeName)
    {
        // Returns the first match in assembly enumeration order, or null when no loaded assembly
        // defines typeName.
        foreach (var ass in AppDomain.CurrentDomain.GetAssemblies())
        {
            Type type = ass.GetType(typeName);
            if (type != null)
            {
                return type;
            }
        }

        return null;
    }

    public static Camera UICamera
    {
        get
        {
            return Main.Instance.UICamera;
        }
    }
}
