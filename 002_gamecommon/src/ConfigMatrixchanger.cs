/*
 * Holds one row of a Lua config table and reads each column only when its property is first read,
 * caching the result in a private field. Each property owns one bit of _mask0. The getter loads
 * from _lt while its bit is clear and then sets it. The setter sets the same bit and stores the
 * given value without touching the table, so a value assigned before any read is never replaced by
 * the table's value.
 */
using System.Collections.Generic;
/**
* Auto Generation, Please don't modify it!
*/
public class ConfigMatrixchanger: ConfigBase
{
	/// <summary>
	/// Bit i is set once property i is loaded or assigned: ID is bit 0, MatrixId 1, Level 2,
	/// NeedLevel 3, ItemCost 4 and AttrList 5. Reading ID and then Level leaves it at 1 + 4 = 5.
	/// </summary>
	int _mask0; 
	int _MatrixId;
	int _Level;
	int _NeedLevel;
	List<List<int>> _ItemCost;
	List<List<int>> _AttrList;
	public override int ID
	{
		get
		{
			if ((_mask0 & 1) == 0)
			{
				// The increment is guarded by the check that bit 0 is clear, so it sets that bit
				// without carrying into bit 1, which would mark MatrixId as loaded.
				_mask0++;
				_ID = base.GetLuaTableValueTemplete<int>(_lt, "ID");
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
	public int MatrixId
	{
		get
		{
			if ((_mask0 >> 1 & 1) == 0)
			{
				_mask0 += 2;
				_MatrixId = base.GetLuaTableValueTemplete<int>(_lt, "MatrixId");
			}
			return _MatrixId;
		}
		set
		{
			if ((_mask0 >> 1 & 1) == 0)
			{
				_mask0 += 2;
			}
			_MatrixId = value;
		}
	}
	public int Level
	{
		get
		{
			if ((_mask0 >> 2 & 1) == 0)
			{
				_mask0 += 4;
				_Level = base.GetLuaTableValueTemplete<int>(_lt, "Level");
			}
			return _Level;
		}
		set
		{
			if ((_mask0 >> 2 & 1) == 0)
			{
				_mask0 += 4;
			}
			_Level = value;
		}
	}
	public int NeedLevel
	{
		get
		{
			if ((_mask0 >> 3 & 1) == 0)
			{
				_mask0 += 8;
				_NeedLevel = base.GetLuaTableValueTemplete<int>(_lt, "NeedLevel");
			}
			return _NeedLevel;
		}
		set
		{
			if ((_mask0 >> 3 & 1) == 0)
			{
				_mask0 += 8;
			}
			_NeedLevel = value;
		}
	}
	public List<List<int>> ItemCost
	{
		get
		{
			if ((_mask0 >> 4 & 1) == 0)
			{
				_mask0 += 16;
				// Later reads return this same nested list instance, so changes a caller makes to
				// it are seen by every other reader of this row.
				_ItemCost = base.GetLuaTable2DListTemplete<int>(_lt, "ItemCost");
			}
			return _ItemCost;
		}
		set
		{
			if ((_mask0 >> 4 & 1) == 0)
			{
				_mask0 += 16;
			}
			_ItemCost = value;
		}
	}
	public List<List<int>> AttrList
	{
		get
		{
			if ((_mask0 >> 5 & 1) == 0)
			{
				_mask0 += 32;
				_AttrList = base.GetLuaTable2DListTemplete<int>(_lt, "AttrList");
			}
			return _AttrList;
		}
		set
		{
			if ((_mask0 >> 5 & 1) == 0)
			{
				_mask0 += 32;
			}
			_AttrList = value;
		}
	}
}
