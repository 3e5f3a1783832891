/*
 * Exposes one row of a Lua config table as typed C# properties that are read lazily and cached.
 * Each property owns one bit of _mask0. The first get of a property reads its key from _lt through
 * the inherited helpers, stores the result and sets the bit, and later gets return the stored
 * field. A set marks the same bit without reading, so an assigned value stays in force for the
 * instance's lifetime. No property depends on another, so they can be read or assigned in any
 * order.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ConfigProduct_xm : ConfigBase
{
	/// <summary>
	/// Load flags, one bit per property in declaration order: bit 0 for ID, bit 1 for Name, and so
	/// on up to bit 14 for SystemMessage. A set bit means the backing field already holds the value
	/// to return. With all fifteen bits set the mask is 32767, well inside an int.
	/// </summary>
	private int _mask0;
	private string _Name;
	private string _Desc;
	private float _Price;
	private int _Price2;
	private int _Worth;
	private int _Worth2;
	private int _Type;
	private int _TypeId;
	private string _Icon;
	private List<int> _SaleList;
	private int _FirstDiscount;
	private int _PresentType;
	private int _Present;
	private int _SystemMessage;
	public override int ID
	{
		get
		{
			// A clear bit 0 means ID has been neither read nor assigned on this instance. The
			// increment then sets exactly that bit, because it only runs while the bit is zero.
			if ((this._mask0 & 1) == 0)
			{
				this._mask0++;
				// The flag is set before the lookup, so if the helper throws, later gets do not
				// retry. They return whatever _ID currently holds.
				this._ID = base.GetLuaTableValueTemplete<int>(this._lt, "ID");
			}
			return this._ID;
		}
		set
		{
			// Assigning first marks the bit and never touches the table. A later get returns this
			// value, and the table's ID entry is not read on this instance.
			if ((this._mask0 & 1) == 0)
			{
				this._mask0++;
			}
			this._ID = value;
		}
	}
	public string Name
	{
		get
		{
			// This is the same pattern one bit up: (mask >> 1) & 1 isolates bit 1. For example, if
			// ID and Price have loaded, _mask0 is 1 + 8 = 9. Then 9 >> 1 is 4 and 4 & 1 is 0, so
			// Name still loads here.
			if ((this._mask0 >> 1 & 1) == 0)
			{
				// Adding 2 acts like OR-ing in bit 1, but only because this branch runs while that
				// bit is zero. An unguarded add would carry into the next bit.
				this._mask0 += 2;
				this._Name = base.GetLuaTableString(this._lt, "Name");
			}
			return this._Name;
		}
		set
		{
			if ((this._mask0 >> 1 & 1) == 0)
			{
				this._mask0 += 2;
			}
			this._Name = value;
		}
	}
	public string Desc
	{
		get
		{
			if ((this._mask0 >> 2 & 1) == 0)
			{
				this._mask0 += 4;
				this._Desc = base.GetLuaTableString(this._lt, "Desc");
			}
			return this._Desc;
		}
		set
		{
			if ((this._mask0 >> 2 & 1) == 0)
			{
				this._mask0 += 4;
			}
			this._Desc = value;
		}
	}
	public float Price
	{
		get
		{
			if ((this._mask0 >> 3 & 1) == 0)
			{
				this._mask0 += 8;
				// Price is requested as a float, while Price2, Worth and Worth2 are requested as
				// ints. Each key is fetched with the type named in its template argument.
				this._Price = base.GetLuaTableValueTemplete<float>(this._lt, "Price");
			}
			return this._Price;
		}
		set
		{
			if ((this._mask0 >> 3 & 1) == 0)
			{
				this._mask0 += 8;
			}
			this._Price = value;
		}
	}
	public int Price2
	{
		get
		{
			if ((this._mask0 >> 4 & 1) == 0)
			{
				this._mask0 += 16;
				this._Price2 = base.GetLuaTableValueTemplete<int>(this._lt, "Price2");
			}
			return this._Price2;
		}
		set
		{
			if ((this._mask0 >> 4 & 1) == 0)
			{
				this._mask0 += 16;
			}
			this._Price2 = value;
		}
	}
	public int Worth
	{
		get
		{
			if ((this._mask0 >> 5 & 1) == 0)
			{
				this._mask0 += 32;
				this._Worth = base.GetLuaTableValueTemplete<int>(this._lt, "Worth");
			}
			return this._Worth;
		}
		set
		{
			if ((this._mask0 >> 5 & 1) == 0)
			{
				this._mask0 += 32;
			}
			this._Worth = value;
		}
	}
	public int Worth2
	{
		get
		{
			if ((this._mask0 >> 6 & 1) == 0)
			{
				this._mask0 += 64;
				this._Worth2 = base.GetLuaTableValueTemplete<int>(this._lt, "Worth2");
			}
			return this._Worth2;
		}
		set
		{
			if ((this._mask0 >> 6 & 1) == 0)
			{
				this._mask0 += 64;
			}
			this._Worth2 = value;
		}
	}
	public int Type
	{
		get
		{
			if ((this._mask0 >> 7 & 1) == 0)
			{
				this._mask0 += 128;
				this._Type = base.GetLuaTableValueTemplete<int>(this._lt, "Type");
			}
			return this._Type;
		}
		set
		{
			if ((this._mask0 >> 7 & 1) == 0)
			{
				this._mask0 += 128;
			}
			this._Type = value;
		}
	}
	public int TypeId
	{
		get
		{
			if ((this._mask0 >> 8 & 1) == 0)
			{
				this._mask0 += 256;
				this._TypeId = base.GetLuaTableValueTemplete<int>(this._lt, "TypeId");
			}
			return this._TypeId;
		}
		set
		{
			if ((this._mask0 >> 8 & 1) == 0)
			{
				this._mask0 += 256;
			}
			this._TypeId = value;
		}
	}
	public string Icon
	{
		get
		{
			if ((this._mask0 >> 9 & 1) == 0)
			{
				this._mask0 += 512;
				this._Icon = base.GetLuaTableString(this._lt, "Icon");
			}
			return this._Icon;
		}
		set
		{
			if ((this._mask0 >> 9 & 1) == 0)
			{
				this._mask0 += 512;
			}
			this._Icon = value;
		}
	}
	public List<int> SaleList
	{
		get
		{
			if ((this._mask0 >> 10 & 1) == 0)
			{
				this._mask0 += 1024;
				// The getter hands out the cached list object itself. A caller that changes the
				// list changes what every later SaleList get on this instance returns.
				this._SaleList = base.GetLuaTable1DListTemplete<int>(this._lt, "SaleList");
			}
			return this._SaleList;
		}
		set
		{
			if ((this._mask0 >> 10 & 1) == 0)
			{
				this._mask0 += 1024;
			}
			this._SaleList = value;
		}
	}
	public int FirstDiscount
	{
		get
		{
			if ((this._mask0 >> 11 & 1) == 0)
			{
				this._mask0 += 2048;
				this._FirstDiscount = base.GetLuaTableValueTemplete<int>(this._lt, "FirstDiscount");
			}
			return this._FirstDiscount;
		}
		set
		{
			if ((this._mask0 >> 11 & 1) == 0)
			{
				this._mask0 += 2048;
			}
			this._FirstDiscount = value;
		}
	}
	public int PresentType
	{
		get
		{
			if ((this._mask0 >> 12 & 1) == 0)
			{
				this._mask0 += 4096;
				this._PresentType = base.GetLuaTableValueTemplete<int>(this._lt, "PresentType");
			}
			return this._PresentType;
		}
		set
		{
			if ((this._mask0 >> 12 & 1) == 0)
			{
				this._mask0 += 4096;
			}
			this._PresentType = value;
		}
	}
	public int Present
	{
		get
		{
			if ((this._mask0 >> 13 & 1) == 0)
			{
				this._mask0 += 8192;
				this._Present = base.GetLuaTableValueTemplete<int>(this._lt, "Present");
			}
			return this._Present;
		}
		set
		{
			if ((this._mask0 >> 13 & 1) == 0)
			{
				this._mask0 += 8192;
			}
			this._Present = value;
		}
	}
	public int SystemMessage
	{
		get
		{
			if ((this._mask0 >> 14 & 1) == 0)
			{
				this._mask0 += 16384;
				// Bit 14, with value 16384, is the highest flag this class uses.
				this._SystemMessage = base.GetLuaTableValueTemplete<int>(this._lt, "SystemMessage");
			}
			return this._SystemMessage;
		}
		set
		{
			if ((this._mask0 >> 14 & 1) == 0)
			{
				this._mask0 += 16384;
			}
			this._SystemMessage = value;
		}
	}
}
