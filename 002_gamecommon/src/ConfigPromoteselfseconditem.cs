/*
 * Presents one Lua table row as twelve lazily cached properties: ten strings plus the ints
 * TimeType and ActivityID, in addition to ID. Each first get reads its key from _lt via the
 * inherited helpers, stores the result and sets that property's bit in _mask0. A set only marks
 * the bit, so the assigned value replaces the table's value from then on.
 */
using UnityEngine;

public class ConfigPromoteselfseconditem : ConfigBase
{
	/// <summary>
	/// Bits 0 through 11 follow the property order: ID, icon, title, limit, content, operation,
	/// level, TimeType, OpenDay, OpenTime, ActivityID, Desc. When fully loaded, the mask is 4095.
	/// </summary>
	private int _mask0;
	private string _icon;
	private string _title;
	private string _limit;
	private string _content;
	private string _operation;
	private string _level;
	private int _TimeType;
	private string _OpenDay;
	private string _OpenTime;
	private int _ActivityID;
	private string _Desc;
	public override int ID
	{
		get
		{
			if ((this._mask0 & 1) == 0)
			{
				this._mask0++;
				// The bit is set before the read, so a lookup that throws is not attempted again
				// on later gets.
				this._ID = base.GetLuaTableValueTemplete<int>(this._lt, "ID");
			}
			return this._ID;
		}
		set
		{
			if ((this._mask0 & 1) == 0)
			{
				// Marking the bit here means a later get skips the table and returns the assigned
				// ID.
				this._mask0++;
			}
			this._ID = value;
		}
	}
	public string icon
	{
		get
		{
			if ((this._mask0 >> 1 & 1) == 0)
			{
				this._mask0 += 2;
				this._icon = base.GetLuaTableString(this._lt, "icon");
			}
			return this._icon;
		}
		set
		{
			if ((this._mask0 >> 1 & 1) == 0)
			{
				this._mask0 += 2;
			}
			this._icon = value;
		}
	}
	public string title
	{
		get
		{
			if ((this._mask0 >> 2 & 1) == 0)
			{
				this._mask0 += 4;
				this._title = base.GetLuaTableString(this._lt, "title");
			}
			return this._title;
		}
		set
		{
			if ((this._mask0 >> 2 & 1) == 0)
			{
				this._mask0 += 4;
			}
			this._title = value;
		}
	}
	public string limit
	{
		get
		{
			if ((this._mask0 >> 3 & 1) == 0)
			{
				this._mask0 += 8;
				this._limit = base.GetLuaTableString(this._lt, "limit");
			}
			return this._limit;
		}
		set
		{
			if ((this._mask0 >> 3 & 1) == 0)
			{
				this._mask0 += 8;
			}
			this._limit = value;
		}
	}
	public string content
	{
		get
		{
			if ((this._mask0 >> 4 & 1) == 0)
			{
				this._mask0 += 16;
				this._content = base.GetLuaTableString(this._lt, "content");
			}
			return this._content;
		}
		set
		{
			if ((this._mask0 >> 4 & 1) == 0)
			{
				this._mask0 += 16;
			}
			this._content = value;
		}
	}
	public string operation
	{
		get
		{
			// Here operation uses bit 5 (32). For example, after ID, title and content load, the
			// mask is 1 + 4 + 16 = 21. Since 21 >> 5 is 0, operation is read now and the mask
			// becomes 53.
			if ((this._mask0 >> 5 & 1) == 0)
			{
				this._mask0 += 32;
				this._operation = base.GetLuaTableString(this._lt, "operation");
			}
			return this._operation;
		}
		set
		{
			if ((this._mask0 >> 5 & 1) == 0)
			{
				this._mask0 += 32;
			}
			this._operation = value;
		}
	}
	public string level
	{
		get
		{
			if ((this._mask0 >> 6 & 1) == 0)
			{
				this._mask0 += 64;
				this._level = base.GetLuaTableString(this._lt, "level");
			}
			return this._level;
		}
		set
		{
			if ((this._mask0 >> 6 & 1) == 0)
			{
				this._mask0 += 64;
			}
			this._level = value;
		}
	}
	public int TimeType
	{
		get
		{
			if ((this._mask0 >> 7 & 1) == 0)
			{
				this._mask0 += 128;
				// TimeType and ActivityID are fetched as ints. Every other non-ID property is
				// fetched as a string.
				this._TimeType = base.GetLuaTableValueTemplete<int>(this._lt, "TimeType");
			}
			return this._TimeType;
		}
		set
		{
			if ((this._mask0 >> 7 & 1) == 0)
			{
				this._mask0 += 128;
			}
			this._TimeType = value;
		}
	}
	public string OpenDay
	{
		get
		{
			if ((this._mask0 >> 8 & 1) == 0)
			{
				this._mask0 += 256;
				// OpenDay and OpenTime are handed back exactly as stored in the table. Nothing
				// here parses them.
				this._OpenDay = base.GetLuaTableString(this._lt, "OpenDay");
			}
			return this._OpenDay;
		}
		set
		{
			if ((this._mask0 >> 8 & 1) == 0)
			{
				this._mask0 += 256;
			}
			this._OpenDay = value;
		}
	}
	public string OpenTime
	{
		get
		{
			if ((this._mask0 >> 9 & 1) == 0)
			{
				this._mask0 += 512;
				this._OpenTime = base.GetLuaTableString(this._lt, "OpenTime");
			}
			return this._OpenTime;
		}
		set
		{
			if ((this._mask0 >> 9 & 1) == 0)
			{
				this._mask0 += 512;
			}
			this._OpenTime = value;
		}
	}
	public int ActivityID
	{
		get
		{
			if ((this._mask0 >> 10 & 1) == 0)
			{
				this._mask0 += 1024;
				this._ActivityID = base.GetLuaTableValueTemplete<int>(this._lt, "ActivityID");
			}
			return this._ActivityID;
		}
		set
		{
			if ((this._mask0 >> 10 & 1) == 0)
			{
				this._mask0 += 1024;
			}
			this._ActivityID = value;
		}
	}
	public string Desc
	{
		get
		{
			if ((this._mask0 >> 11 & 1) == 0)
			{
				// Bit 11, with value 2048, is the last flag, so the mask stays at or below 4095.
				this._mask0 += 2048;
				this._Desc = base.GetLuaTableString(this._lt, "Desc");
			}
			return this._Desc;
		}
		set
		{
			if ((this._mask0 >> 11 & 1) == 0)
			{
				this._mask0 += 2048;
			}
			this._Desc = value;
		}
	}
}
