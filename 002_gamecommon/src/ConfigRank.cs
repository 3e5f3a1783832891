/*
 * Exposes one Lua table row as thirteen lazily cached properties: ints, strings, a string list and
 * two float lists. Each property has one bit in _mask0. Its first get reads the key from _lt via
 * the inherited helpers and stores the result, and later gets return the stored field. Assigning a
 * property also sets its bit, so the assigned value stands and the table is never consulted for
 * that key again.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ConfigRank : ConfigBase
{
	/// <summary>
	/// Bits 0 through 12 follow the property order: ID, Type, IsShow, Name, TabNames, Order, DesId,
	/// TipId, PrimaryType, PrimaryTypeName, LimitLevel, TextPosList, LinePosList. When every
	/// property has loaded, the mask is 8191.
	/// </summary>
	private int _mask0;
	private int _Type;
	private int _IsShow;
	private string _Name;
	private List<string> _TabNames;
	private int _Order;
	private int _DesId;
	private int _TipId;
	private int _PrimaryType;
	private string _PrimaryTypeName;
	private int _LimitLevel;
	private List<float> _TextPosList;
	private List<float> _LinePosList;
	public override int ID
	{
		get
		{
			if ((this._mask0 & 1) == 0)
			{
				this._mask0++;
				// The bit is set before the lookup, so if the lookup throws, later gets return the
				// field as it stands rather than retrying.
				this._ID = base.GetLuaTableValueTemplete<int>(this._lt, "ID");
			}
			return this._ID;
		}
		set
		{
			if ((this._mask0 & 1) == 0)
			{
				// Setting ID first marks the bit, so the table's ID entry is never read on this
				// instance.
				this._mask0++;
			}
			this._ID = value;
		}
	}
	public int Type
	{
		get
		{
			if ((this._mask0 >> 1 & 1) == 0)
			{
				this._mask0 += 2;
				this._Type = base.GetLuaTableValueTemplete<int>(this._lt, "Type");
			}
			return this._Type;
		}
		set
		{
			if ((this._mask0 >> 1 & 1) == 0)
			{
				this._mask0 += 2;
			}
			this._Type = value;
		}
	}
	public int IsShow
	{
		get
		{
			if ((this._mask0 >> 2 & 1) == 0)
			{
				this._mask0 += 4;
				// IsShow is read as a plain int. Nothing in this class turns it into a bool.
				this._IsShow = base.GetLuaTableValueTemplete<int>(this._lt, "IsShow");
			}
			return this._IsShow;
		}
		set
		{
			if ((this._mask0 >> 2 & 1) == 0)
			{
				this._mask0 += 4;
			}
			this._IsShow = value;
		}
	}
	public string Name
	{
		get
		{
			if ((this._mask0 >> 3 & 1) == 0)
			{
				this._mask0 += 8;
				this._Name = base.GetLuaTableString(this._lt, "Name");
			}
			return this._Name;
		}
		set
		{
			if ((this._mask0 >> 3 & 1) == 0)
			{
				this._mask0 += 8;
			}
			this._Name = value;
		}
	}
	public List<string> TabNames
	{
		get
		{
			if ((this._mask0 >> 4 & 1) == 0)
			{
				this._mask0 += 16;
				// The cached list object is returned by reference. Changes a caller makes to
				// TabNames persist for later gets on this instance.
				this._TabNames = base.GetLuaTable1DListTemplete<string>(this._lt, "TabNames");
			}
			return this._TabNames;
		}
		set
		{
			if ((this._mask0 >> 4 & 1) == 0)
			{
				this._mask0 += 16;
			}
			this._TabNames = value;
		}
	}
	public int Order
	{
		get
		{
			if ((this._mask0 >> 5 & 1) == 0)
			{
				this._mask0 += 32;
				this._Order = base.GetLuaTableValueTemplete<int>(this._lt, "Order");
			}
			return this._Order;
		}
		set
		{
			if ((this._mask0 >> 5 & 1) == 0)
			{
				this._mask0 += 32;
			}
			this._Order = value;
		}
	}
	public int DesId
	{
		get
		{
			if ((this._mask0 >> 6 & 1) == 0)
			{
				this._mask0 += 64;
				this._DesId = base.GetLuaTableValueTemplete<int>(this._lt, "DesId");
			}
			return this._DesId;
		}
		set
		{
			if ((this._mask0 >> 6 & 1) == 0)
			{
				this._mask0 += 64;
			}
			this._DesId = value;
		}
	}
	public int TipId
	{
		get
		{
			if ((this._mask0 >> 7 & 1) == 0)
			{
				this._mask0 += 128;
				this._TipId = base.GetLuaTableValueTemplete<int>(this._lt, "TipId");
			}
			return this._TipId;
		}
		set
		{
			if ((this._mask0 >> 7 & 1) == 0)
			{
				this._mask0 += 128;
			}
			this._TipId = value;
		}
	}
	public int PrimaryType
	{
		get
		{
			// This tests bit 8, which has value 256. For example, after ID, Type and Name load,
			// the mask is 1 + 2 + 8 = 11. Since 11 >> 8 is 0, PrimaryType is read now and the mask
			// becomes 267.
			if ((this._mask0 >> 8 & 1) == 0)
			{
				this._mask0 += 256;
				this._PrimaryType = base.GetLuaTableValueTemplete<int>(this._lt, "PrimaryType");
			}
			return this._PrimaryType;
		}
		set
		{
			if ((this._mask0 >> 8 & 1) == 0)
			{
				this._mask0 += 256;
			}
			this._PrimaryType = value;
		}
	}
	public string PrimaryTypeName
	{
		get
		{
			if ((this._mask0 >> 9 & 1) == 0)
			{
				this._mask0 += 512;
				this._PrimaryTypeName = base.GetLuaTableString(this._lt, "PrimaryTypeName");
			}
			return this._PrimaryTypeName;
		}
		set
		{
			if ((this._mask0 >> 9 & 1) == 0)
			{
				this._mask0 += 512;
			}
			this._PrimaryTypeName = value;
		}
	}
	public int LimitLevel
	{
		get
		{
			if ((this._mask0 >> 10 & 1) == 0)
			{
				this._mask0 += 1024;
				this._LimitLevel = base.GetLuaTableValueTemplete<int>(this._lt, "LimitLevel");
			}
			return this._LimitLevel;
		}
		set
		{
			if ((this._mask0 >> 10 & 1) == 0)
			{
				this._mask0 += 1024;
			}
			this._LimitLevel = value;
		}
	}
	public List<float> TextPosList
	{
		get
		{
			if ((this._mask0 >> 11 & 1) == 0)
			{
				this._mask0 += 2048;
				// TextPosList and LinePosList are fetched through the list helper as floats. Like
				// TabNames, the lists themselves are cached and shared with callers.
				this._TextPosList = base.GetLuaTable1DListTemplete<float>(this._lt, "TextPosList");
			}
			return this._TextPosList;
		}
		set
		{
			if ((this._mask0 >> 11 & 1) == 0)
			{
				this._mask0 += 2048;
			}
			this._TextPosList = value;
		}
	}
	public List<float> LinePosList
	{
		get
		{
			if ((this._mask0 >> 12 & 1) == 0)
			{
				// Bit 12, with value 4096, is the last flag this class uses.
				this._mask0 += 4096;
				this._LinePosList = base.GetLuaTable1DListTemplete<float>(this._lt, "LinePosList");
			}
			return this._LinePosList;
		}
		set
		{
			if ((this._mask0 >> 12 & 1) == 0)
			{
				this._mask0 += 4096;
			}
			this._LinePosList = value;
		}
	}
}
