/*
 * Reads five integer entries of a Lua config row from the inherited _lt, each on first access, and
 * caches them in private fields. Bits 0 to 4 of _mask0 mark which entries are loaded or assigned.
 * A repeated read therefore costs no lookup, and an assigned value is not replaced.
 */
using System;
using UnityEngine;

public class ConfigWorldleveleffect : ConfigBase
{
	private int _mask0;



	/// <summary>
	/// DvalueLeft and DvalueRight are independent values, and no ordering between them is checked
	/// here.
	/// </summary>
	private int _DvalueLeft;
	private int _DvalueRight;
	private int _Value;
	private int _ExVaule;


    // ID
    public override int ID
    {
        get
        {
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
            if ((_mask0 & 1<< 0) == 0)
            {
_mask0+=1<<0;
            }
            _ID = value;
        }
    }	
	
	public int DvalueLeft
	{
        get
        {
            if ((_mask0 & 1<< 1) == 0)
            {
               {
_mask0 +=1<<1;
                _DvalueLeft = this.GetLuaTableValueTemplete<System.Int32>(_lt, "DvalueLeft");
} 
            }
            return _DvalueLeft;
        }
        set
        {
            if ((_mask0 & 1<< 1) == 0)
            {
_mask0+=1<<1;
            }
            _DvalueLeft = value;
        }
	}
	
	public int DvalueRight
	{
        get
        {
            if ((_mask0 & 1<< 2) == 0)
            {
               {
_mask0 +=1<<2;
                _DvalueRight = this.GetLuaTableValueTemplete<System.Int32>(_lt, "DvalueRight");
} 
            }
            return _DvalueRight;
        }
        set
        {
            if ((_mask0 & 1<< 2) == 0)
            {
_mask0+=1<<2;
            }
            _DvalueRight = value;
        }
	}
	
	public int Value
	{
        get
        {
            // Bit 3 (value 8) guards this property. In its setter, _Value = value stores the
            // incoming parameter, not the property.
            if ((_mask0 & 1<< 3) == 0)
            {
               {
_mask0 +=1<<3;
                _Value = this.GetLuaTableValueTemplete<System.Int32>(_lt, "Value");
} 
            }
            return _Value;
        }
        set
        {
            if ((_mask0 & 1<< 3) == 0)
            {
_mask0+=1<<3;
            }
            _Value = value;
        }
	}
	
	public int ExVaule
	{
        get
        {
            if ((_mask0 & 1<< 4) == 0)
            {
               {
_mask0 +=1<<4;
                // The lookup key is spelled exactly as the property, ExVaule, and must match the
                // table's key character for character.
                _ExVaule = this.GetLuaTableValueTemplete<System.Int32>(_lt, "ExVaule");
} 
            }
            return _ExVaule;
        }
        set
        {
            if ((_mask0 & 1<< 4) == 0)
            {
_mask0+=1<<4;
            }
            _ExVaule = value;
        }
	}
	
}
