/*
 * Describes one pet star step with ten properties. These include two int experience values, two
 * nested attribute lists, two flat id lists and a skill id. Each property fetches its key from the
 * inherited Lua table _lt the first time it is read and caches the result. Bits 0 to 9 of _mask0,
 * in declaration order, track which fields are final. Assigning a property sets its bit too, so
 * table data never replaces a value set in code.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine;
	
public class ConfigPetstarconfig : ConfigBase
{
    /// <summary>
    /// Bit n belongs to the nth property in declaration order. For example, a mask of 1 + 8 + 128 =
    /// 137 means ID, NeedExp and SkillList are cached. Star then tests (137 &gt;&gt; 2) &amp; 1 ==
    /// 0 and reads the table.
    /// </summary>
    private int _mask0;
    private int _Section;
    private int _Star;
    private int _NeedExp;
    private int _AllExp;
    private List<List<int>> _AttrList;
    private List<List<int>> _PlayerAttrList;
    private List<int> _SkillList;
    private List<int> _Pets;
    private int _NewSkillId;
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
    public int Section 
    {
        get
        {
            if ((_mask0 >> 1 & 1) == 0)
            {
                _mask0 += 2;
                _Section = GetLuaTableValueTemplete<int>(_lt, "Section");
            }
            return _Section; 
        }
        set            
        {
            if ((_mask0 >> 1 & 1) == 0)
            {
                _mask0 += 2;
            }
            _Section = value; 
        }
    }
    public int Star 
    {
        get
        {
            if ((_mask0 >> 2 & 1) == 0)
            {
                _mask0 += 4;
                _Star = GetLuaTableValueTemplete<int>(_lt, "Star");
            }
            return _Star; 
        }
        set            
        {
            if ((_mask0 >> 2 & 1) == 0)
            {
                _mask0 += 4;
            }
            _Star = value; 
        }
    }
    public int NeedExp 
    {
        get
        {
            if ((_mask0 >> 3 & 1) == 0)
            {
                _mask0 += 8;
                // Unlike the ulong experience values in the pet and player experience rows,
                // NeedExp and AllExp here are requested as int.
                _NeedExp = GetLuaTableValueTemplete<int>(_lt, "NeedExp");
            }
            return _NeedExp; 
        }
        set            
        {
            if ((_mask0 >> 3 & 1) == 0)
            {
                _mask0 += 8;
            }
            _NeedExp = value; 
        }
    }
    public int AllExp 
    {
        get
        {
            if ((_mask0 >> 4 & 1) == 0)
            {
                _mask0 += 16;
                _AllExp = GetLuaTableValueTemplete<int>(_lt, "AllExp");
            }
            return _AllExp; 
        }
        set            
        {
            if ((_mask0 >> 4 & 1) == 0)
            {
                _mask0 += 16;
            }
            _AllExp = value; 
        }
    }
    public List<List<int>> AttrList 
    {
        get
        {
            if ((_mask0 >> 5 & 1) == 0)
            {
                _mask0 += 32;
                // AttrList and PlayerAttrList come from separate keys and are guarded by separate
                // bits, 5 and 6, so reading one does not load the other.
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
    public List<List<int>> PlayerAttrList 
    {
        get
        {
            if ((_mask0 >> 6 & 1) == 0)
            {
                _mask0 += 64;
                _PlayerAttrList = GetLuaTable2DListTemplete<int>(_lt, "PlayerAttrList");
            }
            return _PlayerAttrList; 
        }
        set            
        {
            // Only the bit for this property changes, so the other cached fields are left as they
            // are.
            if ((_mask0 >> 6 & 1) == 0)
            {
                _mask0 += 64;
            }
            _PlayerAttrList = value; 
        }
    }
    public List<int> SkillList 
    {
        get
        {
            if ((_mask0 >> 7 & 1) == 0)
            {
                _mask0 += 128;
                // SkillList and Pets use the 1D reader and give flat lists of ints, not rows of
                // lists.
                _SkillList = GetLuaTable1DListTemplete<int>(_lt, "SkillList");
            }
            return _SkillList; 
        }
        set            
        {
            if ((_mask0 >> 7 & 1) == 0)
            {
                _mask0 += 128;
            }
            _SkillList = value; 
        }
    }
    public List<int> Pets 
    {
        get
        {
            if ((_mask0 >> 8 & 1) == 0)
            {
                _mask0 += 256;
                // The list is cached by reference, so every get after the first returns the same
                // instance.
                _Pets = GetLuaTable1DListTemplete<int>(_lt, "Pets");
            }
            return _Pets; 
        }
        set            
        {
            if ((_mask0 >> 8 & 1) == 0)
            {
                _mask0 += 256;
            }
            _Pets = value; 
        }
    }
    public int NewSkillId 
    {
        get
        {
            if ((_mask0 >> 9 & 1) == 0)
            {
                // Bit 9 (512) is the highest flag in this class, so _mask0 stays within 0 to 1023.
                _mask0 += 512;
                _NewSkillId = GetLuaTableValueTemplete<int>(_lt, "NewSkillId");
            }
            return _NewSkillId; 
        }
        set            
        {
            if ((_mask0 >> 9 & 1) == 0)
            {
                _mask0 += 512;
            }
            _NewSkillId = value; 
        }
    }
}
