/*
 * Holds a list of tab entries, the current tab index, and an optional check delegate that
 * CheckLuaFunc forwards to. CheckLuaFunc returns 0 when no delegate is set.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

//包含后台检测是否需要提示分页红点,要求所有需要提示的tab的传入参数都是一样的
public class UITab 
{
    public List<object> _btnList = new List<object>();
    private int _tab;
    private Func<string, string, object, int> _luaCheckFunc;

    public int Tab
    {
        get { return _tab; }
        set { _tab = value; }
    }

    public int CheckLuaFunc(string funcKey, string param = null, object obj = null)
    {
        int ret = 0;
        if (_luaCheckFunc != null)
        {
            ret = _luaCheckFunc(funcKey, param, obj);
        }
        return ret;
    }

    public void SetLuaCheckFunc(Func<string, string, object, int> checkFunc)
    {
        _luaCheckFunc = checkFunc;
    }

    public int AddTab(object obj)
    {
        _btnList.Add(obj);
        // Returns the new count, which is the 1-based position of the added entry.
        return _btnList.Count;
    }

    public void Clear()
    {
        _btnList.Clear();
    }

    public void Dispose()
    {
        // Unlike Clear, this also drops the check delegate.
        _luaCheckFunc = null;
        _btnList.Clear();
    }
}
