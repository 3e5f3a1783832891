/*
 * Exposes one row of pet equipment strengthening data as typed properties. Each property is read
 * from the inherited Lua table _lt the first time it is read, then cached in its backing field.
 * One int, _mask0, holds a bit per property, from bit 0 for ID to bit 4 for Attribute, so each key
 * is fetched at most once per instance. Setters set the same bit, so a value assigned before the
 * first read is never replaced by the table's value.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine;
	
public class ConfigPetequipstrength : ConfigBase
{
    /// <summary>
    /// Load flags, one per property. A bit is only added while it is clear, so the += acts as a
    /// bitwise OR. For example, after reading ID and Level the mask is 1 + 4 = 5, and Position
    /// still sees (5 &gt;&gt; 1) &amp; 1 == 0, so it loads.
    /// </summary>
    private int _mask0;
    private int _Position;
    private int _Level;
    private List<List<int>> _Cost;
    private string _Attribute;
    public override int ID 
    {
        get
        {
            // ID overrides the base property but keeps its value in the inherited _ID field; bit 0
            // of this class's mask decides whether it has been loaded.
            if ((_mask0 & 1) == 0)
            {
                _mask0++;
                _ID = GetLuaTableValueTemplete<int>(_lt, "ID");
            }
            return _ID; 
        }
        set            
        {
            // Setting the flag here stops a later get from overwriting the assigned value with the
            // table's.
            if ((_mask0 & 1) == 0)
            {
                _mask0++;
            }
            _ID = value; 
        }
    }
    public int Position 
    {
        get
        {
            if ((_mask0 >> 1 & 1) == 0)
            {
                _mask0 += 2;
                _Position = GetLuaTableValueTemplete<int>(_lt, "Position");
            }
            return _Position; 
        }
        set            
        {
            if ((_mask0 >> 1 & 1) == 0)
            {
                _mask0 += 2;
            }
            _Position = value; 
        }
    }
    public int Level 
    {
        get
        {
            if ((_mask0 >> 2 & 1) == 0)
            {
                _mask0 += 4;
                _Level = GetLuaTableValueTemplete<int>(_lt, "Level");
            }
            return _Level; 
        }
        set            
        {
            if ((_mask0 >> 2 & 1) == 0)
            {
                _mask0 += 4;
            }
            _Level = value; 
        }
    }
    public List<List<int>> Cost 
    {
        get
        {
            if ((_mask0 >> 3 & 1) == 0)
            {
                _mask0 += 8;
                // Later gets return this same list instance, so changes a caller makes to it stay
                // in the cache.
                _Cost = GetLuaTable2DListTemplete<int>(_lt, "Cost");
            }
            return _Cost; 
        }
        set            
        {
            if ((_mask0 >> 3 & 1) == 0)
            {
                _mask0 += 8;
            }
            _Cost = value; 
        }
    }
    public string Attribute 
    {
        get
        {
            if ((_mask0 >> 4 & 1) == 0)
            {
                _mask0 += 16;
                _Attribute = GetLuaTableString(_lt, "Attribute");
            }
            return _Attribute; 
        }
        set            
        {
            if ((_mask0 >> 4 & 1) == 0)
            {
                _mask0 += 16;
            }
            _Attribute = value; 
        }
    }
}
