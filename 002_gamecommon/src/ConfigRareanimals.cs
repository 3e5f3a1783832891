/*
 * Presents one Lua table row as six lazily loaded properties: ID, DungeonID and type as ints, and
 * three award strings. Each getter reads its key from _lt once, flags its bit in _mask0 and caches
 * the field. Each setter flags the bit too, so an assigned value replaces the table's value
 * permanently.
 */
using UnityEngine;

public class ConfigRareanimals : ConfigBase
{
	/// <summary>
	/// Bits 0 to 5 track ID, DungeonID, type, Award1, Award2 and Award3, in that order. The mask
	/// reaches at most 63.
	/// </summary>
	private int _mask0;
	private int _DungeonID;
	private int _type;
	private string _Award1;
	private string _Award2;
	private string _Award3;
	public override int ID
	{
		get
		{
			if ((this._mask0 & 1) == 0)
			{
				this._mask0++;
				this._ID = base.GetLuaTableValueTemplete<int>(this._lt, "ID");
			}
			return this._ID;
		}
		set
		{
			if ((this._mask0 & 1) == 0)
			{
				this._mask0++;
			}
			this._ID = value;
		}
	}
	public int DungeonID
	{
		get
		{
			if ((this._mask0 >> 1 & 1) == 0)
			{
				this._mask0 += 2;
				this._DungeonID = base.GetLuaTableValueTemplete<int>(this._lt, "DungeonID");
			}
			return this._DungeonID;
		}
		set
		{
			if ((this._mask0 >> 1 & 1) == 0)
			{
				this._mask0 += 2;
			}
			this._DungeonID = value;
		}
	}
	public int type
	{
		get
		{
			if ((this._mask0 >> 2 & 1) == 0)
			{
				this._mask0 += 4;
				// The key is looked up as lowercase "type". Lua table keys are case sensitive, so
				// the table must use that exact spelling.
				this._type = base.GetLuaTableValueTemplete<int>(this._lt, "type");
			}
			return this._type;
		}
		set
		{
			if ((this._mask0 >> 2 & 1) == 0)
			{
				this._mask0 += 4;
			}
			this._type = value;
		}
	}
	public string Award1
	{
		get
		{
			if ((this._mask0 >> 3 & 1) == 0)
			{
				this._mask0 += 8;
				this._Award1 = base.GetLuaTableString(this._lt, "Award1");
			}
			return this._Award1;
		}
		set
		{
			if ((this._mask0 >> 3 & 1) == 0)
			{
				this._mask0 += 8;
			}
			this._Award1 = value;
		}
	}
	public string Award2
	{
		get
		{
			if ((this._mask0 >> 4 & 1) == 0)
			{
				this._mask0 += 16;
				this._Award2 = base.GetLuaTableString(this._lt, "Award2");
			}
			return this._Award2;
		}
		set
		{
			if ((this._mask0 >> 4 & 1) == 0)
			{
				this._mask0 += 16;
			}
			this._Award2 = value;
		}
	}
	public string Award3
	{
		get
		{
			if ((this._mask0 >> 5 & 1) == 0)
			{
				this._mask0 += 32;
				// Bit 5, with value 32, is the last flag. It is set before the read, so a failed
				// lookup is not retried.
				this._Award3 = base.GetLuaTableString(this._lt, "Award3");
			}
			return this._Award3;
		}
		set
		{
			if ((this._mask0 >> 5 & 1) == 0)
			{
				this._mask0 += 32;
			}
			this._Award3 = value;
		}
	}
}
