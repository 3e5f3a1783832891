/*
 * Holds one row of pet experience data, with ID, NeedExp, AllExp and AttrList. Each is read from
 * the inherited Lua table _lt on its first get and cached. Bits 0 to 3 of _mask0 record which
 * values are already loaded or assigned.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine;
	
public class ConfigPetexpconfig : ConfigBase
{
    /// <summary>
    /// Bit values: 1 is ID, 2 is NeedExp, 4 is AllExp and 8 is AttrList. A mask of 6 means only the
    /// two experience values are cached.
    /// </summary>
    private int _mask0;
    private ulong _NeedExp;
    private ulong _AllExp;
    private List<List<int>> _AttrList;
    public override int ID 
    {
        get
        {
            if ((_mask0 & 1) == 0)
            {
                _mask0++;
                _ID = GetLuaTableValueTemplete<int>(_lt, "ID");
            }
            return _ID; 
        }
        set            
        {
            if ((_mask0 & 1) == 0)
            {
                _mask0++;
            }
            _ID = value; 
        }
    }
    public ulong NeedExp 
    {
        get
        {
            if ((_mask0 >> 1 & 1) == 0)
            {
                _mask0 += 2;
                // Requested as ulong rather than int, so experience values above int.MaxValue fit
                // in this field.
                _NeedExp = GetLuaTableValueTemplete<ulong>(_lt, "NeedExp");
            }
            return _NeedExp; 
        }
        set            
        {
            if ((_mask0 >> 1 & 1) == 0)
            {
                _mask0 += 2;
            }
            _NeedExp = value; 
        }
    }
    public ulong AllExp 
    {
        get
        {
            if ((_mask0 >> 2 & 1) == 0)
            {
                _mask0 += 4;
                _AllExp = GetLuaTableValueTemplete<ulong>(_lt, "AllExp");
            }
            return _AllExp; 
        }
        set            
        {
            if ((_mask0 >> 2 & 1) == 0)
            {
                _mask0 += 4;
            }
            _AllExp = value; 
        }
    }
    public List<List<int>> AttrList 
    {
        get
        {
            if ((_mask0 >> 3 & 1) == 0)
            {
                _mask0 += 8;
                _AttrList = GetLuaTable2DListTemplete<int>(_lt, "AttrList");
            }
            return _AttrList; 
        }
        set            
        {
            // Assigning first sets the flag, so the table's AttrList is then never read for this
            // instance.
            if ((_mask0 >> 3 & 1) == 0)
            {
                _mask0 += 8;
            }
            _AttrList = value; 
        }
    }
}
