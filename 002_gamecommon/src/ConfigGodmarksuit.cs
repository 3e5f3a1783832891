/*
 * Reads one Godmarksuit row from the inherited Lua table _lt on demand through seven properties:
 * ID, SuitId, Name, SuitMembers, SuitNum, Attributes and SuitScore. Bits 0 to 6 of _mask0 record
 * which have been loaded or assigned. Each getter reads its key once and afterwards returns the
 * cached value. Each setter marks its bit, so the table value is no longer read.
 */
using System.Collections.Generic;

public class ConfigGodmarksuit : ConfigBase
{
	private int _mask0;

	public override int ID
	{
		get
		{
			if ((_mask0 & 1) == 0)
			{
				_mask0++;
				_ID = GetLuaTableValueTemplete<int>(_lt, "ID");
			}
			return _ID;
		}
		set
		{
			if ((_mask0 & 1) == 0)
			{
				_mask0++;
			}
			_ID = value;
		}
	}

	private int _SuitId;

	public int SuitId
	{
		get
		{
			if ((_mask0 >> 1 & 1) == 0)
			{
				_mask0 = _mask0 + 2;
				// SuitId is a separate column from ID, and the class does not relate the two.
				_SuitId = GetLuaTableValueTemplete<int>(_lt, "SuitId");
			}
			return _SuitId;
		}
		set
		{
			if ((_mask0 >> 1 & 1) == 0)
			{
				_mask0 = _mask0 + 2;
			}
			_SuitId = value;
		}
	}

	private string _Name;

	public string Name
	{
		get
		{
			if ((_mask0 >> 2 & 1) == 0)
			{
				_mask0 = _mask0 + 4;
				_Name = GetLuaTableString(_lt, "Name");
			}
			return _Name;
		}
		set
		{
			if ((_mask0 >> 2 & 1) == 0)
			{
				_mask0 = _mask0 + 4;
			}
			_Name = value;
		}
	}

	private List<int> _SuitMembers;

	public List<int> SuitMembers
	{
		get
		{
			if ((_mask0 >> 3 & 1) == 0)
			{
				_mask0 = _mask0 + 8;
				// SuitMembers is kept as read, and nothing here checks its length against SuitNum.
				_SuitMembers = GetLuaTable1DListTemplete<int>(_lt, "SuitMembers");
			}
			return _SuitMembers;
		}
		set
		{
			if ((_mask0 >> 3 & 1) == 0)
			{
				_mask0 = _mask0 + 8;
			}
			_SuitMembers = value;
		}
	}

	private int _SuitNum;

	public int SuitNum
	{
		get
		{
			if ((_mask0 >> 4 & 1) == 0)
			{
				_mask0 = _mask0 + 16;
				_SuitNum = GetLuaTableValueTemplete<int>(_lt, "SuitNum");
			}
			return _SuitNum;
		}
		set
		{
			if ((_mask0 >> 4 & 1) == 0)
			{
				_mask0 = _mask0 + 16;
			}
			_SuitNum = value;
		}
	}

	private List<List<int>> _Attributes;

	public List<List<int>> Attributes
	{
		get
		{
			if ((_mask0 >> 5 & 1) == 0)
			{
				_mask0 = _mask0 + 32;
				_Attributes = GetLuaTable2DListTemplete<int>(_lt, "Attributes");
			}
			return _Attributes;
		}
		set
		{
			if ((_mask0 >> 5 & 1) == 0)
			{
				_mask0 = _mask0 + 32;
			}
			_Attributes = value;
		}
	}

	private int _SuitScore;

	public int SuitScore
	{
		get
		{
			if ((_mask0 >> 6 & 1) == 0)
			{
				_mask0 = _mask0 + 64;
				// Bit 6 (64) is the last bit used here, so all seven loaded leaves _mask0 at 127.
				_SuitScore = GetLuaTableValueTemplete<int>(_lt, "SuitScore");
			}
			return _SuitScore;
		}
		set
		{
			if ((_mask0 >> 6 & 1) == 0)
			{
				_mask0 = _mask0 + 64;
			}
			_SuitScore = value;
		}
	}
}
