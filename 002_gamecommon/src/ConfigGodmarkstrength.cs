/*
 * Maps one Godmarkstrength row of the inherited Lua table _lt to six lazily read properties: ID,
 * PartType, Level, NeedExp and TotalExp as ints, and StrengthAttr as a list of int lists. Bits 0
 * to 5 of _mask0 record which have been read or assigned. A getter touches _lt only while its bit
 * is clear.
 */
using System.Collections.Generic;

public class ConfigGodmarkstrength : ConfigBase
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

	private int _PartType;

	public int PartType
	{
		get
		{
			if ((_mask0 >> 1 & 1) == 0)
			{
				_mask0 = _mask0 + 2;
				_PartType = GetLuaTableValueTemplete<int>(_lt, "PartType");
			}
			return _PartType;
		}
		set
		{
			if ((_mask0 >> 1 & 1) == 0)
			{
				_mask0 = _mask0 + 2;
			}
			_PartType = value;
		}
	}

	private int _Level;

	public int Level
	{
		get
		{
			if ((_mask0 >> 2 & 1) == 0)
			{
				_mask0 = _mask0 + 4;
				_Level = GetLuaTableValueTemplete<int>(_lt, "Level");
			}
			return _Level;
		}
		set
		{
			if ((_mask0 >> 2 & 1) == 0)
			{
				_mask0 = _mask0 + 4;
			}
			_Level = value;
		}
	}

	private int _NeedExp;

	public int NeedExp
	{
		get
		{
			if ((_mask0 >> 3 & 1) == 0)
			{
				_mask0 = _mask0 + 8;
				_NeedExp = GetLuaTableValueTemplete<int>(_lt, "NeedExp");
			}
			return _NeedExp;
		}
		set
		{
			if ((_mask0 >> 3 & 1) == 0)
			{
				_mask0 = _mask0 + 8;
			}
			_NeedExp = value;
		}
	}

	private int _TotalExp;

	public int TotalExp
	{
		get
		{
			if ((_mask0 >> 4 & 1) == 0)
			{
				_mask0 = _mask0 + 16;
				// TotalExp is read from its own key, and nothing here checks it against NeedExp or
				// Level.
				_TotalExp = GetLuaTableValueTemplete<int>(_lt, "TotalExp");
			}
			return _TotalExp;
		}
		set
		{
			if ((_mask0 >> 4 & 1) == 0)
			{
				_mask0 = _mask0 + 16;
			}
			_TotalExp = value;
		}
	}

	private List<List<int>> _StrengthAttr;

	public List<List<int>> StrengthAttr
	{
		get
		{
			if ((_mask0 >> 5 & 1) == 0)
			{
				_mask0 = _mask0 + 32;
				// GetLuaTable2DListTemplete yields a nested list. The cached outer list is
				// returned by reference, so edits to it or to its inner lists show up on later
				// gets.
				_StrengthAttr = GetLuaTable2DListTemplete<int>(_lt, "StrengthAttr");
			}
			return _StrengthAttr;
		}
		set
		{
			if ((_mask0 >> 5 & 1) == 0)
			{
				_mask0 = _mask0 + 32;
			}
			_StrengthAttr = value;
		}
	}
}
