/*
 * Lazily reads one Lua config row with three strings and two integers. Each getter tests its bit
 * in _mask0, fetches its key from the inherited _lt once, and then returns the cached field.
 * Setters set the bit so assigned values override the table.
 */
using UnityEngine;
using System;

public class ConfigVirtualprop : ConfigBase
{
	/// <summary>
	/// Bits 0x1 ID, 0x2 ItemName, 0x4 Descript, 0x8 Icon, 0x10 Npc; all set gives 0x1F.
	/// </summary>
	private int _mask0;
	private System.String _ItemName;
	private System.String _Descript;
	private System.String _Icon;
	private System.Int32 _Npc;
	public override int ID
	{
		get
		{
			if((_mask0 & 0x1) == 0)
	    	{
		       	_mask0++;
				_ID = this.GetLuaTableValueTemplete<System.Int32>(_lt, "ID");
			}
            return _ID;
		}
		set
		{
			if((_mask0 & 0x1) == 0)
	    		_mask0++;

            _ID = value;
		}
	}

	public System.String ItemName
	{
		get
		{
			if((_mask0 & 0x2) == 0)
	    	{
		       	_mask0 += 2;
				// The string is fetched through GetLuaTableString on the first read only, and
				// later reads return this cached copy.
				_ItemName = this.GetLuaTableString(_lt, "ItemName");
			}
            return _ItemName;
		}
		set
		{
			if((_mask0 & 0x2) == 0)
	    		_mask0 += 2;

            _ItemName = value;
		}
	}

	public System.String Descript
	{
		get
		{
			if((_mask0 & 0x4) == 0)
	    	{
		       	_mask0 += 4;
				_Descript = this.GetLuaTableString(_lt, "Descript");
			}
            return _Descript;
		}
		set
		{
			if((_mask0 & 0x4) == 0)
	    		_mask0 += 4;

            _Descript = value;
		}
	}

	public System.String Icon
	{
		get
		{
			if((_mask0 & 0x8) == 0)
	    	{
		       	_mask0 += 8;
				_Icon = this.GetLuaTableString(_lt, "Icon");
			}
            return _Icon;
		}
		set
		{
			if((_mask0 & 0x8) == 0)
	    		_mask0 += 8;

            _Icon = value;
		}
	}

	public System.Int32 Npc
	{
		get
		{
			if((_mask0 & 0x10) == 0)
	    	{
		       	_mask0 += 16;
				// Read as an Int32 under bit 0x10, the last bit this row uses.
				_Npc = this.GetLuaTableValueTemplete<System.Int32>(_lt, "Npc");
			}
            return _Npc;
		}
		set
		{
			if((_mask0 & 0x10) == 0)
	    		_mask0 += 16;

            _Npc = value;
		}
	}

}
