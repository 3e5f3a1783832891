/*
 * Presents one row of a Lua config table as eight lazily loaded properties: six integers and two
 * strings. Each getter reads its key from the inherited _lt only while its bit (0 to 7) in _mask0
 * is clear, and returns the cached field afterward. Each setter sets that bit, so an assigned
 * value is never replaced by the table.
 */
using UnityEngine;


public class ConfigSealdemon : ConfigBase
{
	/// <summary>
	/// Bits 0 to 7 are taken. For example, after reading Type and MapId the mask is 2 + 64 = 66.
	/// </summary>
	private int _mask0;
	private int _Type;
	private int _ShowType;
	private int _MinLevel;
	private int _MaxLevel;
	private string _ShowDesc;
	private int _MapId;
	private string _DemonIndex;

	public override int ID
	{
		get
		{
			if ((_mask0 & (1 << 0)) == 0)
			{
				_mask0 |= 1 << 0;
				_ID = GetLuaTableValueTemplete<int>(_lt,"ID");
			}
			return _ID;
		}
		set
		{
			if ((_mask0 & (1 << 0)) == 0)
			{
				_mask0 |= 1 << 0;
			}
			_ID = value;
		}
	}

	public int Type
	{
		get
		{
			if ((_mask0 & (1 << 1)) == 0)
			{
				_mask0 |= 1 << 1;
				_Type = GetLuaTableValueTemplete<int>(_lt,"Type");
			}
			return _Type;
		}
		set
		{
			if ((_mask0 & (1 << 1)) == 0)
			{
				_mask0 |= 1 << 1;
			}
			_Type = value;
		}
	}

	public int ShowType
	{
		get
		{
			if ((_mask0 & (1 << 2)) == 0)
			{
				_mask0 |= 1 << 2;
				_ShowType = GetLuaTableValueTemplete<int>(_lt,"ShowType");
			}
			return _ShowType;
		}
		set
		{
			if ((_mask0 & (1 << 2)) == 0)
			{
				_mask0 |= 1 << 2;
			}
			_ShowType = value;
		}
	}

	public int MinLevel
	{
		get
		{
			if ((_mask0 & (1 << 3)) == 0)
			{
				_mask0 |= 1 << 3;
				// MinLevel and MaxLevel are read and cached independently; nothing here relates
				// one to the other.
				_MinLevel = GetLuaTableValueTemplete<int>(_lt,"MinLevel");
			}
			return _MinLevel;
		}
		set
		{
			if ((_mask0 & (1 << 3)) == 0)
			{
				_mask0 |= 1 << 3;
			}
			_MinLevel = value;
		}
	}

	public int MaxLevel
	{
		get
		{
			if ((_mask0 & (1 << 4)) == 0)
			{
				_mask0 |= 1 << 4;
				_MaxLevel = GetLuaTableValueTemplete<int>(_lt,"MaxLevel");
			}
			return _MaxLevel;
		}
		set
		{
			if ((_mask0 & (1 << 4)) == 0)
			{
				_mask0 |= 1 << 4;
			}
			_MaxLevel = value;
		}
	}

	public string ShowDesc
	{
		get
		{
			if ((_mask0 & (1 << 5)) == 0)
			{
				_mask0 |= 1 << 5;
				_ShowDesc = GetLuaTableString(_lt,"ShowDesc");
			}
			return _ShowDesc;
		}
		set
		{
			if ((_mask0 & (1 << 5)) == 0)
			{
				_mask0 |= 1 << 5;
			}
			_ShowDesc = value;
		}
	}

	public int MapId
	{
		get
		{
			if ((_mask0 & (1 << 6)) == 0)
			{
				_mask0 |= 1 << 6;
				_MapId = GetLuaTableValueTemplete<int>(_lt,"MapId");
			}
			return _MapId;
		}
		set
		{
			if ((_mask0 & (1 << 6)) == 0)
			{
				_mask0 |= 1 << 6;
			}
			_MapId = value;
		}
	}

	public string DemonIndex
	{
		get
		{
			if ((_mask0 & (1 << 7)) == 0)
			{
				_mask0 |= 1 << 7;
				// DemonIndex is read with the string helper, not the int one, and is typed as a
				// string.
				_DemonIndex = GetLuaTableString(_lt,"DemonIndex");
			}
			return _DemonIndex;
		}
		set
		{
			if ((_mask0 & (1 << 7)) == 0)
			{
				_mask0 |= 1 << 7;
			}
			_DemonIndex = value;
		}
	}
}
