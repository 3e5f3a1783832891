/*
 * Lazily exposes one row of a Lua config table as typed properties, mixing scalar reads with one-
 * and two-dimensional int lists. A property's first read pulls its column from _lt and records
 * that in a bit of _mask0. Later reads, and any value written through a setter, come from the
 * cached field instead of the table.
 */
using System.Collections.Generic;
/**
* Auto Generation, Please don't modify it!
*/
public class ConfigMatrixlevel: ConfigBase
{
	/// <summary>
	/// Load flags, one per property in declaration order: ID uses value 1, Matrices 2,
	/// AttrListClient 4, Cost 8, IsMaxLevel 16 and MatrixSkillList 32. A row with every property
	/// touched holds 63.
	/// </summary>
	int _mask0; 
	List<int> _Matrices;
	List<List<int>> _AttrListClient;
	List<int> _Cost;
	int _IsMaxLevel;
	List<int> _MatrixSkillList;
	public override int ID
	{
		get
		{
			if ((_mask0 & 1) == 0)
			{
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
	public List<int> Matrices
	{
		get
		{
			if ((_mask0 >> 1 & 1) == 0)
			{
				_mask0 += 2;
				// Adding 2 acts as setting bit 1 only because that bit was just found clear;
				// adding it when already set would carry into the AttrListClient bit.
				_Matrices = base.GetLuaTable1DListTemplete<int>(_lt, "Matrices");
			}
			return _Matrices;
		}
		set
		{
			// Assigning marks the bit even if the table was never read, so a later get returns
			// this value rather than the one in _lt.
			if ((_mask0 >> 1 & 1) == 0)
			{
				_mask0 += 2;
			}
			_Matrices = value;
		}
	}
	public List<List<int>> AttrListClient
	{
		get
		{
			if ((_mask0 >> 2 & 1) == 0)
			{
				_mask0 += 4;
				_AttrListClient = base.GetLuaTable2DListTemplete<int>(_lt, "AttrListClient");
			}
			return _AttrListClient;
		}
		set
		{
			if ((_mask0 >> 2 & 1) == 0)
			{
				_mask0 += 4;
			}
			_AttrListClient = value;
		}
	}
	public List<int> Cost
	{
		get
		{
			if ((_mask0 >> 3 & 1) == 0)
			{
				_mask0 += 8;
				_Cost = base.GetLuaTable1DListTemplete<int>(_lt, "Cost");
			}
			return _Cost;
		}
		set
		{
			if ((_mask0 >> 3 & 1) == 0)
			{
				_mask0 += 8;
			}
			_Cost = value;
		}
	}
	public int IsMaxLevel
	{
		get
		{
			if ((_mask0 >> 4 & 1) == 0)
			{
				_mask0 += 16;
				_IsMaxLevel = base.GetLuaTableValueTemplete<int>(_lt, "IsMaxLevel");
			}
			return _IsMaxLevel;
		}
		set
		{
			if ((_mask0 >> 4 & 1) == 0)
			{
				_mask0 += 16;
			}
			_IsMaxLevel = value;
		}
	}
	public List<int> MatrixSkillList
	{
		get
		{
			if ((_mask0 >> 5 & 1) == 0)
			{
				_mask0 += 32;
				_MatrixSkillList = base.GetLuaTable1DListTemplete<int>(_lt, "MatrixSkillList");
			}
			return _MatrixSkillList;
		}
		set
		{
			if ((_mask0 >> 5 & 1) == 0)
			{
				_mask0 += 32;
			}
			_MatrixSkillList = value;
		}
	}
}
