/*
 * Holds one row of a Lua config table and exposes fifteen of its entries as properties that load
 * on demand. Each getter tests its own bit of _mask0, from ID at bit 0 up to IsHiding at bit 14.
 * It sets that bit, then fetches the key from the inherited _lt through one of three ConfigBase
 * helpers chosen by type: numeric scalars, strings, or two-level lists. Later reads return the
 * cached field. Setters mark the bit too, so an assigned value is never overwritten by a later
 * table read.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ConfigWingconfig : ConfigBase
{
	/// <summary>
	/// One flag per property, with bits 0 through 14 taken, so fifteen bits are in use. A new
	/// property must take an unused bit, and a 32-bit int holds at most 32 flags.
	/// </summary>
	private int _mask0;



	private string _Name;
	private int _ResModelId;
	private float _ModelScale;
	/// <summary>
	/// Filled from GetLuaTable2DListTemplete. The getter hands back the same list object each time,
	/// so changes a caller makes to it show up in every later read.
	/// </summary>
	private List<List<float>> _ModelScaleEx;
	private string _Icon;
	private int _Order;
	private int _Quality;
	private float _OffsetX;
	private float _OffsetY;
	private float _BaseMoveSpeed;
	private List<List<string>> _WingEffect;
	private string _WingSkillList;
	private int _Appearance;
	private int _IsHiding;


    // ID
    public override int ID
    {
        get
        {
            // The flag is set before the lookup, so the table is queried at most once. If the
            // lookup throws, the bit stays set and later reads return the field's default.
            if ((_mask0 & 1<< 0) == 0)
            {
               {
_mask0 +=1<<0;
                _ID = this.GetLuaTableValueTemplete<System.Int32>(_lt, "ID");
} 
            }
            return _ID;
        }
        set
        {
            // Marking the bit here means a value assigned before any read wins over the table
            // entry. _mask0 += works only because it runs while the bit is clear; otherwise adding
            // would carry into the next bit.
            if ((_mask0 & 1<< 0) == 0)
            {
_mask0+=1<<0;
            }
            _ID = value;
        }
    }	
	
	public string Name
	{
        get
        {
            if ((_mask0 & 1<< 1) == 0)
            {
               {
_mask0 +=1<<1;
                // Strings go through GetLuaTableString instead of the generic value template.
                _Name = GetLuaTableString(_lt, "Name");
} 
            }
            return _Name;
        }
        set
        {
            if ((_mask0 & 1<< 1) == 0)
            {
_mask0+=1<<1;
            }
            _Name = value;
        }
	}
	
	public int ResModelId
	{
        get
        {
            if ((_mask0 & 1<< 2) == 0)
            {
               {
_mask0 +=1<<2;
                _ResModelId = this.GetLuaTableValueTemplete<System.Int32>(_lt, "ResModelId");
} 
            }
            return _ResModelId;
        }
        set
        {
            if ((_mask0 & 1<< 2) == 0)
            {
_mask0+=1<<2;
            }
            _ResModelId = value;
        }
	}
	
	public float ModelScale
	{
        get
        {
            if ((_mask0 & 1<< 3) == 0)
            {
               {
_mask0 +=1<<3;
                // Float entries use the System.Single instantiation of the same template that the
                // int entries use.
                _ModelScale = this.GetLuaTableValueTemplete<System.Single>(_lt, "ModelScale");
} 
            }
            return _ModelScale;
        }
        set
        {
            if ((_mask0 & 1<< 3) == 0)
            {
_mask0+=1<<3;
            }
            _ModelScale = value;
        }
	}
	
	public List<List<float>> ModelScaleEx
	{
        get
        {
            if ((_mask0 & 1<< 4) == 0)
            {
               {
_mask0 +=1<<4;
                _ModelScaleEx = this.GetLuaTable2DListTemplete<System.Single>(_lt, "ModelScaleEx");
} 
            }
            return _ModelScaleEx;
        }
        set
        {
            if ((_mask0 & 1<< 4) == 0)
            {
_mask0+=1<<4;
            }
            _ModelScaleEx = value;
        }
	}
	
	public string Icon
	{
        get
        {
            if ((_mask0 & 1<< 5) == 0)
            {
               {
_mask0 +=1<<5;
                _Icon = GetLuaTableString(_lt, "Icon");
} 
            }
            return _Icon;
        }
        set
        {
            if ((_mask0 & 1<< 5) == 0)
            {
_mask0+=1<<5;
            }
            _Icon = value;
        }
	}
	
	public int Order
	{
        get
        {
            if ((_mask0 & 1<< 6) == 0)
            {
               {
_mask0 +=1<<6;
                _Order = this.GetLuaTableValueTemplete<System.Int32>(_lt, "Order");
} 
            }
            return _Order;
        }
        set
        {
            if ((_mask0 & 1<< 6) == 0)
            {
_mask0+=1<<6;
            }
            _Order = value;
        }
	}
	
	public int Quality
	{
        get
        {
            if ((_mask0 & 1<< 7) == 0)
            {
               {
_mask0 +=1<<7;
                _Quality = this.GetLuaTableValueTemplete<System.Int32>(_lt, "Quality");
} 
            }
            return _Quality;
        }
        set
        {
            if ((_mask0 & 1<< 7) == 0)
            {
_mask0+=1<<7;
            }
            _Quality = value;
        }
	}
	
	public float OffsetX
	{
        get
        {
            // Bit 8 has value 256, so the test is _mask0 & 256. With only ID and Name already
            // read, _mask0 = 3 and 3 & 256 = 0, so the lookup runs and leaves _mask0 = 259.
            if ((_mask0 & 1<< 8) == 0)
            {
               {
_mask0 +=1<<8;
                _OffsetX = this.GetLuaTableValueTemplete<System.Single>(_lt, "OffsetX");
} 
            }
            return _OffsetX;
        }
        set
        {
            if ((_mask0 & 1<< 8) == 0)
            {
_mask0+=1<<8;
            }
            _OffsetX = value;
        }
	}
	
	public float OffsetY
	{
        get
        {
            if ((_mask0 & 1<< 9) == 0)
            {
               {
_mask0 +=1<<9;
                _OffsetY = this.GetLuaTableValueTemplete<System.Single>(_lt, "OffsetY");
} 
            }
            return _OffsetY;
        }
        set
        {
            if ((_mask0 & 1<< 9) == 0)
            {
_mask0+=1<<9;
            }
            _OffsetY = value;
        }
	}
	
	public float BaseMoveSpeed
	{
        get
        {
            if ((_mask0 & 1<< 10) == 0)
            {
               {
_mask0 +=1<<10;
                _BaseMoveSpeed = this.GetLuaTableValueTemplete<System.Single>(_lt, "BaseMoveSpeed");
} 
            }
            return _BaseMoveSpeed;
        }
        set
        {
            if ((_mask0 & 1<< 10) == 0)
            {
_mask0+=1<<10;
            }
            _BaseMoveSpeed = value;
        }
	}
	
	public List<List<string>> WingEffect
	{
        get
        {
            if ((_mask0 & 1<< 11) == 0)
            {
               {
_mask0 +=1<<11;
                // A two-level list of strings, cached by reference like ModelScaleEx.
                _WingEffect = this.GetLuaTable2DListTemplete<System.String>(_lt, "WingEffect");
} 
            }
            return _WingEffect;
        }
        set
        {
            if ((_mask0 & 1<< 11) == 0)
            {
_mask0+=1<<11;
            }
            _WingEffect = value;
        }
	}
	
	public string WingSkillList
	{
        get
        {
            if ((_mask0 & 1<< 12) == 0)
            {
               {
_mask0 +=1<<12;
                // Held as the raw string, with no splitting into a list here.
                _WingSkillList = GetLuaTableString(_lt, "WingSkillList");
} 
            }
            return _WingSkillList;
        }
        set
        {
            if ((_mask0 & 1<< 12) == 0)
            {
_mask0+=1<<12;
            }
            _WingSkillList = value;
        }
	}
	
	public int Appearance
	{
        get
        {
            if ((_mask0 & 1<< 13) == 0)
            {
               {
_mask0 +=1<<13;
                _Appearance = this.GetLuaTableValueTemplete<System.Int32>(_lt, "Appearance");
} 
            }
            return _Appearance;
        }
        set
        {
            if ((_mask0 & 1<< 13) == 0)
            {
_mask0+=1<<13;
            }
            _Appearance = value;
        }
	}
	
	public int IsHiding
	{
        get
        {
            // Bit 14, value 16384, is the highest flag used in this class.
            if ((_mask0 & 1<< 14) == 0)
            {
               {
_mask0 +=1<<14;
                _IsHiding = this.GetLuaTableValueTemplete<System.Int32>(_lt, "IsHiding");
} 
            }
            return _IsHiding;
        }
        set
        {
            if ((_mask0 & 1<< 14) == 0)
            {
_mask0+=1<<14;
            }
            _IsHiding = value;
        }
	}
	
}
