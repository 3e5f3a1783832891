/*
 * Lazily exposes one Godmarkstrengthsuit row from the inherited Lua table _lt. ID and TotalLevel
 * are ints on bits 0 and 1 of _mask0, and AttrList is a list of float lists on bit 2.
 */
using System.Collections.Generic;

public class ConfigGodmarkstrengthsuit : ConfigBase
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

	private int _TotalLevel;

	public int TotalLevel
	{
		get
		{
			if ((_mask0 >> 1 & 1) == 0)
			{
				_mask0 = _mask0 + 2;
				_TotalLevel = GetLuaTableValueTemplete<int>(_lt, "TotalLevel");
			}
			return _TotalLevel;
		}
		set
		{
			if ((_mask0 >> 1 & 1) == 0)
			{
				_mask0 = _mask0 + 2;
			}
			_TotalLevel = value;
		}
	}

	private List<List<float>> _AttrList;

	public List<List<float>> AttrList
	{
		get
		{
			if ((_mask0 >> 2 & 1) == 0)
			{
				_mask0 = _mask0 + 4;
				// AttrList uses float elements, unlike the int attribute lists of the
				// Godmarkstrength and Godmarksuit rows.
				_AttrList = GetLuaTable2DListTemplete<float>(_lt, "AttrList");
			}
			return _AttrList;
		}
		set
		{
			if ((_mask0 >> 2 & 1) == 0)
			{
				_mask0 = _mask0 + 4;
			}
			_AttrList = value;
		}
	}
}
