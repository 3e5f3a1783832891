/*
 * Represents one row describing a way to gain an item, with every column fetched lazily from the
 * inherited _lt and cached. Each property owns a bit of _mask0, from 1 through 128, eight bits in
 * all. The first get sets the bit and loads the value; a set sets the bit and stores the value.
 * After either, the getter returns the field as it is. Besides strings and ints, it reads an int
 * list, two lists of string lists and one bool.
 */
using UnityEngine;
using System.Collections.Generic;  //导入系统集合泛形的类

public class ConfigGainitemway : ConfigBase
{
    private int _mask0 = 0;

    public override int ID
    {
        get
        {
            if ((_mask0 & 1) == 0) { _mask0 |= 1; _ID = GetLuaTableValueTemplete<int>(_lt, "ID"); }
            return _ID;
        }
        set { if ((_mask0 & 1) == 0) { _mask0 |= 1; } _ID = value; }
    }

    private string _Name;
    public string Name
    {
        get
        {
            if ((_mask0 & 2) == 0) { _mask0 |= 2; _Name = GetLuaTableString(_lt, "Name"); }
            return _Name;
        }
        set { if ((_mask0 & 2) == 0) { _mask0 |= 2; } _Name = value; }
    }

    private List<int> _Condition;
    public List<int> Condition
    {
        get
        {
            // Condition is cached as a List<int> reference, so the same list object is returned on
            // every later get.
            if ((_mask0 & 4) == 0) { _mask0 |= 4; _Condition = GetLuaTable1DListTemplete<int>(_lt, "Condition"); }
            return _Condition;
        }
        set { if ((_mask0 & 4) == 0) { _mask0 |= 4; } _Condition = value; }
    }

    private List<List<string>> _Deploys;
    public List<List<string>> Deploys
    {
        get
        {
            // Deploys and DefDeploys are separate columns with separate flags, 8 and 16, each a
            // list of string lists from GetLuaTable2DListTemplete<string>. Loading one does not
            // load the other.
            if ((_mask0 & 8) == 0) { _mask0 |= 8; _Deploys = GetLuaTable2DListTemplete<string>(_lt, "Deploys"); }
            return _Deploys;
        }
        set { if ((_mask0 & 8) == 0) { _mask0 |= 8; } _Deploys = value; }
    }

    private List<List<string>> _DefDeploys;
    public List<List<string>> DefDeploys
    {
        get
        {
            if ((_mask0 & 16) == 0) { _mask0 |= 16; _DefDeploys = GetLuaTable2DListTemplete<string>(_lt, "DefDeploys"); }
            return _DefDeploys;
        }
        set { if ((_mask0 & 16) == 0) { _mask0 |= 16; } _DefDeploys = value; }
    }

    private string _Desp;
    public string Desp
    {
        get
        {
            if ((_mask0 & 32) == 0) { _mask0 |= 32; _Desp = GetLuaTableString(_lt, "Desp"); }
            return _Desp;
        }
        set { if ((_mask0 & 32) == 0) { _mask0 |= 32; } _Desp = value; }
    }

    private string _ButtonName;
    public string ButtonName
    {
        get
        {
            if ((_mask0 & 64) == 0) { _mask0 |= 64; _ButtonName = GetLuaTableString(_lt, "ButtonName"); }
            return _ButtonName;
        }
        set { if ((_mask0 & 64) == 0) { _mask0 |= 64; } _ButtonName = value; }
    }

    private bool _CrossSForbiden;
    public bool CrossSForbiden
    {
        get
        {
            // The bool goes through GetLuaTableValueTemplete<bool>, the only non-int use of that
            // helper in these classes.
            if ((_mask0 & 128) == 0) { _mask0 |= 128; _CrossSForbiden = GetLuaTableValueTemplete<bool>(_lt, "CrossSForbiden"); }
            return _CrossSForbiden;
        }
        set { if ((_mask0 & 128) == 0) { _mask0 |= 128; } _CrossSForbiden = value; }
    }


}
