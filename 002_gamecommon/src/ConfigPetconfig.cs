/*
 * Turns one config record into sixteen typed properties covering names, model data, scales, skills
 * and effects, each read from the inherited _lt only when first needed. The _mask0 field keeps one
 * bit per property, from bit 0 for ID up to bit 15 for Speed, and a getter loads and caches its
 * key only while that bit is clear. Setters set the bit and store the value, so a property written
 * before it is read never touches _lt. Scalars go through GetLuaTableValueTemplete, strings
 * through GetLuaTableString, and lists through the 1D and 2D list readers.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using Debug = UnityEngine.Debug;
public class ConfigPetconfig : ConfigBase
{
    public  override int ID  
    {
        get
        {
            // Each getter marks its bit before reading, so a lookup that throws is not repeated;
            // the next get returns the field's default.
            if ((_mask0 & 1 << 0) == 0)
            {
                _mask0 |= 1 << 0; 
                _ID = GetLuaTableValueTemplete<System.Int32>(_lt,"ID");
            }
            return _ID;
        }
        set
        {
            if ((_mask0 & 1 << 0) == 0)
            {
                _mask0 |= 1 << 0; 
            }
            _ID = value;
        }
    }
    public String Name  
    {
        get
        {
            if ((_mask0 & 1 << 1) == 0)
            {
                _mask0 |= 1 << 1; 
                _Name = GetLuaTableString(_lt, "Name");
            }
            return _Name;
        }
        set
        {
            if ((_mask0 & 1 << 1) == 0)
            {
                _mask0 |= 1 << 1; 
            }
            _Name = value;
        }
    }
    public Int32 ModelId  
    {
        get
        {
            if ((_mask0 & 1 << 2) == 0)
            {
                _mask0 |= 1 << 2; 
                _ModelId = GetLuaTableValueTemplete<System.Int32>(_lt,"ModelId");
            }
            return _ModelId;
        }
        // Assigning ModelId sets bit 2, so a later get returns the assigned id rather than the one
        // in _lt.
        set
        {
            if ((_mask0 & 1 << 2) == 0)
            {
                _mask0 |= 1 << 2; 
            }
            _ModelId = value;
        }
    }
    public String ResList  
    {
        get
        {
            if ((_mask0 & 1 << 3) == 0)
            {
                _mask0 |= 1 << 3; 
                _ResList = GetLuaTableString(_lt, "ResList");
            }
            return _ResList;
        }
        set
        {
            if ((_mask0 & 1 << 3) == 0)
            {
                _mask0 |= 1 << 3; 
            }
            _ResList = value;
        }
    }
    public Single UIModelScale  
    {
        get
        {
            if ((_mask0 & 1 << 4) == 0)
            {
                _mask0 |= 1 << 4; 
                // UIModelScale and SceneModelScale are requested as Single, the only non-integer
                // numeric keys here.
                _UIModelScale = GetLuaTableValueTemplete<System.Single>(_lt,"UIModelScale");
            }
            return _UIModelScale;
        }
        set
        {
            if ((_mask0 & 1 << 4) == 0)
            {
                _mask0 |= 1 << 4; 
            }
            _UIModelScale = value;
        }
    }
    public Single SceneModelScale  
    {
        get
        {
            if ((_mask0 & 1 << 5) == 0)
            {
                _mask0 |= 1 << 5; 
                _SceneModelScale = GetLuaTableValueTemplete<System.Single>(_lt,"SceneModelScale");
            }
            return _SceneModelScale;
        }
        set
        {
            if ((_mask0 & 1 << 5) == 0)
            {
                _mask0 |= 1 << 5; 
            }
            _SceneModelScale = value;
        }
    }
    public Int32 Order  
    {
        get
        {
            if ((_mask0 & 1 << 6) == 0)
            {
                _mask0 |= 1 << 6; 
                // Order is an Int32; this class does not sort or compare records by it.
                _Order = GetLuaTableValueTemplete<System.Int32>(_lt,"Order");
            }
            return _Order;
        }
        set
        {
            if ((_mask0 & 1 << 6) == 0)
            {
                _mask0 |= 1 << 6; 
            }
            _Order = value;
        }
    }
    public String UIModelOffset  
    {
        get
        {
            if ((_mask0 & 1 << 7) == 0)
            {
                _mask0 |= 1 << 7; 
                // UIModelOffset and UIModelRotation come back as raw strings; this class does not
                // split them into components.
                _UIModelOffset = GetLuaTableString(_lt, "UIModelOffset");
            }
            return _UIModelOffset;
        }
        set
        {
            if ((_mask0 & 1 << 7) == 0)
            {
                _mask0 |= 1 << 7; 
            }
            _UIModelOffset = value;
        }
    }
    public String UIModelRotation  
    {
        get
        {
            if ((_mask0 & 1 << 8) == 0)
            {
                _mask0 |= 1 << 8; 
                _UIModelRotation = GetLuaTableString(_lt, "UIModelRotation");
            }
            return _UIModelRotation;
        }
        set
        {
            if ((_mask0 & 1 << 8) == 0)
            {
                _mask0 |= 1 << 8; 
            }
            _UIModelRotation = value;
        }
    }
    public String Icon  
    {
        get
        {
            if ((_mask0 & 1 << 9) == 0)
            {
                _mask0 |= 1 << 9; 
                _Icon = GetLuaTableString(_lt, "Icon");
            }
            return _Icon;
        }
        set
        {
            if ((_mask0 & 1 << 9) == 0)
            {
                _mask0 |= 1 << 9; 
            }
            _Icon = value;
        }
    }
    public List<Int32> UnlockSkill  
    {
        get
        {
            if ((_mask0 & 1 << 10) == 0)
            {
                _mask0 |= 1 << 10; 
                // UnlockSkill is read as a flat list of Int32. The stored list is returned by
                // reference, so a caller that adds to it changes what every later read sees.
                _UnlockSkill = GetLuaTable1DListTemplete<Int32>(_lt, "UnlockSkill");
            }
            return _UnlockSkill;
        }
        // Assigning null here is kept as is: the getter returns null rather than reloading, since
        // bit 10 is already set.
        set
        {
            if ((_mask0 & 1 << 10) == 0)
            {
                _mask0 |= 1 << 10; 
            }
            _UnlockSkill = value;
        }
    }
    public Int32 Type  
    {
        get
        {
            if ((_mask0 & 1 << 11) == 0)
            {
                _mask0 |= 1 << 11; 
                _Type = GetLuaTableValueTemplete<System.Int32>(_lt,"Type");
            }
            return _Type;
        }
        set
        {
            if ((_mask0 & 1 << 11) == 0)
            {
                _mask0 |= 1 << 11; 
            }
            _Type = value;
        }
    }
    public Int32 DefaultSkill  
    {
        get
        {
            if ((_mask0 & 1 << 12) == 0)
            {
                _mask0 |= 1 << 12; 
                // DefaultSkill is a single Int32 key kept apart from UnlockSkill, with its own
                // bit, 12.
                _DefaultSkill = GetLuaTableValueTemplete<System.Int32>(_lt,"DefaultSkill");
            }
            return _DefaultSkill;
        }
        set
        {
            if ((_mask0 & 1 << 12) == 0)
            {
                _mask0 |= 1 << 12; 
            }
            _DefaultSkill = value;
        }
    }
    public List<List<String>> ModelEffects  
    {
        get
        {
            if ((_mask0 & 1 << 13) == 0)
            {
                _mask0 |= 1 << 13; 
                // ModelEffects is read as a list of lists of String. Like UnlockSkill, the same
                // outer list is handed out on each later get.
                _ModelEffects = GetLuaTable2DListTemplete<String>(_lt, "ModelEffects");
            }
            return _ModelEffects;
        }
        set
        {
            if ((_mask0 & 1 << 13) == 0)
            {
                _mask0 |= 1 << 13; 
            }
            _ModelEffects = value;
        }
    }
    public String GainWayDesc  
    {
        get
        {
            if ((_mask0 & 1 << 14) == 0)
            {
                _mask0 |= 1 << 14; 
                _GainWayDesc = GetLuaTableString(_lt, "GainWayDesc");
            }
            return _GainWayDesc;
        }
        set
        {
            if ((_mask0 & 1 << 14) == 0)
            {
                _mask0 |= 1 << 14; 
            }
            _GainWayDesc = value;
        }
    }
    public Int32 Speed  
    {
        get
        {
            if ((_mask0 & 1 << 15) == 0)
            {
                _mask0 |= 1 << 15; 
                // Speed takes bit 15, 1 << 15 = 32768, the last one used; sixteen bits of the
                // Int32 mask remain free.
                _Speed = GetLuaTableValueTemplete<System.Int32>(_lt,"Speed");
            }
            return _Speed;
        }
        set
        {
            if ((_mask0 & 1 << 15) == 0)
            {
                _mask0 |= 1 << 15; 
            }
            _Speed = value;
        }
    }
  /// <summary>
  /// A fresh object starts at 0, and once all sixteen properties have been read it is 65535.
  /// Reading only Name and Icon leaves it at 2 | 512 = 514.
  /// </summary>
  private Int32 _mask0;
  private String _Name;
  private Int32 _ModelId;
  private String _ResList;
  private Single _UIModelScale;
  private Single _SceneModelScale;
  private Int32 _Order;
  private String _UIModelOffset;
  private String _UIModelRotation;
  private String _Icon;
  private List<Int32> _UnlockSkill;
  private Int32 _Type;
  private Int32 _DefaultSkill;
  private List<List<String>> _ModelEffects;
  private String _GainWayDesc;
  private Int32 _Speed;
}
