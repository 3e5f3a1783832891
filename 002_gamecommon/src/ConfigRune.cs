/*
 * Presents one rune row from a Lua table as seven typed properties loaded on demand. Each getter
 * reads its key from the inherited _lt once, guarded by its own bit (0 to 6) in _mask0, and keeps
 * the result in a private field. Assigning a property sets the same bit, so later gets return the
 * assigned value without touching the table.
 */
using UnityEngine;


public class ConfigRune : ConfigBase
{
	/// <summary>
	/// Holds one bit per property; with all seven loaded or assigned, the mask equals 127 (bits 0
	/// to 6).
	/// </summary>
	private int _mask0;
	private string _Name;
	private int _Quality;
	private string _Icon;
	private int _RuneType;
	private int _ItemId;
	private int _ComposeValue;

	public override int ID
	{
		get
		{
			if ((_mask0 & (1 << 0)) == 0)
			{
				_mask0 |= 1 << 0;
				// If the first access to ID is a get, the table's ID key replaces whatever the
				// inherited _ID field held before.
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

	public string Name
	{
		get
		{
			if ((_mask0 & (1 << 1)) == 0)
			{
				_mask0 |= 1 << 1;
				_Name = GetLuaTableString(_lt,"Name");
			}
			return _Name;
		}
		set
		{
			if ((_mask0 & (1 << 1)) == 0)
			{
				_mask0 |= 1 << 1;
			}
			_Name = value;
		}
	}

	public int Quality
	{
		get
		{
			if ((_mask0 & (1 << 2)) == 0)
			{
				_mask0 |= 1 << 2;
				_Quality = GetLuaTableValueTemplete<int>(_lt,"Quality");
			}
			return _Quality;
		}
		set
		{
			if ((_mask0 & (1 << 2)) == 0)
			{
				_mask0 |= 1 << 2;
			}
			_Quality = value;
		}
	}

	public string Icon
	{
		get
		{
			if ((_mask0 & (1 << 3)) == 0)
			{
				_mask0 |= 1 << 3;
				_Icon = GetLuaTableString(_lt,"Icon");
			}
			return _Icon;
		}
		set
		{
			if ((_mask0 & (1 << 3)) == 0)
			{
				_mask0 |= 1 << 3;
			}
			_Icon = value;
		}
	}

	public int RuneType
	{
		get
		{
			if ((_mask0 & (1 << 4)) == 0)
			{
				_mask0 |= 1 << 4;
				_RuneType = GetLuaTableValueTemplete<int>(_lt,"RuneType");
			}
			return _RuneType;
		}
		set
		{
			if ((_mask0 & (1 << 4)) == 0)
			{
				_mask0 |= 1 << 4;
			}
			_RuneType = value;
		}
	}

	public int ItemId
	{
		get
		{
			if ((_mask0 & (1 << 5)) == 0)
			{
				_mask0 |= 1 << 5;
				_ItemId = GetLuaTableValueTemplete<int>(_lt,"ItemId");
			}
			return _ItemId;
		}
		set
		{
			if ((_mask0 & (1 << 5)) == 0)
			{
				_mask0 |= 1 << 5;
			}
			_ItemId = value;
		}
	}

	public int ComposeValue
	{
		get
		{
			if ((_mask0 & (1 << 6)) == 0)
			{
				_mask0 |= 1 << 6;
				_ComposeValue = GetLuaTableValueTemplete<int>(_lt,"ComposeValue");
			}
			return _ComposeValue;
		}
		set
		{
			if ((_mask0 & (1 << 6)) == 0)
			{
				_mask0 |= 1 << 6;
			}
			_ComposeValue = value;
		}
	}
}
