/*
 * Maps one Lua-table row onto seven lazily loaded properties, mixing integers, a string, a float
 * list, an integer list and a list of integer lists. Each getter reads from the inherited _lt only
 * when its bit in _mask0 is clear. The setters set that bit, so assigned values take precedence
 * over the table.
 */
using UnityEngine;
using System.Collections.Generic;


public class ConfigSale : ConfigBase
{
	private int _mask0;
	private int _Type;
	private List<float> _Values;
	private List<int> _MustCondition;
	private List<List<int>> _OptionalCondition;
	private int _DescID;
	private string _Name;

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

	public List<float> Values
	{
		get
		{
			if ((_mask0 & (1 << 2)) == 0)
			{
				_mask0 |= 1 << 2;
				// Values uses the float instantiation of the 1D helper, while both condition
				// properties use int.
				_Values = GetLuaTable1DListTemplete<float>(_lt,"Values");
			}
			return _Values;
		}
		set
		{
			if ((_mask0 & (1 << 2)) == 0)
			{
				_mask0 |= 1 << 2;
			}
			_Values = value;
		}
	}

	public List<int> MustCondition
	{
		get
		{
			if ((_mask0 & (1 << 3)) == 0)
			{
				_mask0 |= 1 << 3;
				_MustCondition = GetLuaTable1DListTemplete<int>(_lt,"MustCondition");
			}
			return _MustCondition;
		}
		set
		{
			if ((_mask0 & (1 << 3)) == 0)
			{
				_mask0 |= 1 << 3;
			}
			_MustCondition = value;
		}
	}

	public List<List<int>> OptionalCondition
	{
		get
		{
			if ((_mask0 & (1 << 4)) == 0)
			{
				_mask0 |= 1 << 4;
				// OptionalCondition is a list of integer lists read with the 2D helper, whereas
				// MustCondition is a flat integer list. Both are cached and returned as the same
				// object on later gets.
				_OptionalCondition = GetLuaTable2DListTemplete<int>(_lt,"OptionalCondition");
			}
			return _OptionalCondition;
		}
		set
		{
			if ((_mask0 & (1 << 4)) == 0)
			{
				_mask0 |= 1 << 4;
			}
			_OptionalCondition = value;
		}
	}

	public int DescID
	{
		get
		{
			if ((_mask0 & (1 << 5)) == 0)
			{
				_mask0 |= 1 << 5;
				_DescID = GetLuaTableValueTemplete<int>(_lt,"DescID");
			}
			return _DescID;
		}
		set
		{
			if ((_mask0 & (1 << 5)) == 0)
			{
				_mask0 |= 1 << 5;
			}
			_DescID = value;
		}
	}

	public string Name
	{
		get
		{
			if ((_mask0 & (1 << 6)) == 0)
			{
				_mask0 |= 1 << 6;
				_Name = GetLuaTableString(_lt,"Name");
			}
			return _Name;
		}
		set
		{
			if ((_mask0 & (1 << 6)) == 0)
			{
				_mask0 |= 1 << 6;
			}
			_Name = value;
		}
	}
}
