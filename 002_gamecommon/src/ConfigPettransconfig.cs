/*
 * Holds one pet transformation row: pet id, Lv, a required level, cost rows, attribute rows and a
 * skill list. Each value is read from the inherited Lua table _lt on its first get and kept in a
 * backing field. Bits 0 to 6 of _mask0 mark which fields are loaded or assigned, so repeated gets
 * do no further table lookups.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine;
	
public class ConfigPettransconfig : ConfigBase
{
    /// <summary>
    /// Bit values: ID 1, PetId 2, Lv 4, NeedLevel 8, Costs 16, AttrList 32, SkillList 64. A full
    /// mask of 127 means no later get touches the table.
    /// </summary>
    private int _mask0;
    private int _PetId;
    private int _Lv;
    private int _NeedLevel;
    private List<List<int>> _Costs;
    private List<List<int>> _AttrList;
    private List<int> _SkillList;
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
    public int PetId 
    {
        get
        {
            if ((_mask0 >> 1 & 1) == 0)
            {
                _mask0 += 2;
                _PetId = GetLuaTableValueTemplete<int>(_lt, "PetId");
            }
            return _PetId; 
        }
        set            
        {
            if ((_mask0 >> 1 & 1) == 0)
            {
                _mask0 += 2;
            }
            _PetId = value; 
        }
    }
    public int Lv 
    {
        get
        {
            if ((_mask0 >> 2 & 1) == 0)
            {
                _mask0 += 4;
                // Lv and NeedLevel are separate keys, so each one is fetched and cached on its
                // own.
                _Lv = GetLuaTableValueTemplete<int>(_lt, "Lv");
            }
            return _Lv; 
        }
        set            
        {
            if ((_mask0 >> 2 & 1) == 0)
            {
                _mask0 += 4;
            }
            _Lv = value; 
        }
    }
    public int NeedLevel 
    {
        get
        {
            if ((_mask0 >> 3 & 1) == 0)
            {
                _mask0 += 8;
                _NeedLevel = GetLuaTableValueTemplete<int>(_lt, "NeedLevel");
            }
            return _NeedLevel; 
        }
        set            
        {
            if ((_mask0 >> 3 & 1) == 0)
            {
                _mask0 += 8;
            }
            _NeedLevel = value; 
        }
    }
    public List<List<int>> Costs 
    {
        get
        {
            if ((_mask0 >> 4 & 1) == 0)
            {
                _mask0 += 16;
                // Costs and AttrList use the 2D reader, so each entry is itself a list of ints.
                _Costs = GetLuaTable2DListTemplete<int>(_lt, "Costs");
            }
            return _Costs; 
        }
        set            
        {
            if ((_mask0 >> 4 & 1) == 0)
            {
                _mask0 += 16;
            }
            _Costs = value; 
        }
    }
    public List<List<int>> AttrList 
    {
        get
        {
            if ((_mask0 >> 5 & 1) == 0)
            {
                _mask0 += 32;
                _AttrList = GetLuaTable2DListTemplete<int>(_lt, "AttrList");
            }
            return _AttrList; 
        }
        set            
        {
            if ((_mask0 >> 5 & 1) == 0)
            {
                _mask0 += 32;
            }
            _AttrList = value; 
        }
    }
    public List<int> SkillList 
    {
        get
        {
            if ((_mask0 >> 6 & 1) == 0)
            {
                _mask0 += 64;
                // SkillList uses the 1D reader and gives one flat list of ints.
                _SkillList = GetLuaTable1DListTemplete<int>(_lt, "SkillList");
            }
            return _SkillList; 
        }
        set            
        {
            // Once set, bit 6 stops the getter from reading the table's SkillList, so the assigned
            // list is kept.
            if ((_mask0 >> 6 & 1) == 0)
            {
                _mask0 += 64;
            }
            _SkillList = value; 
        }
    }
}
