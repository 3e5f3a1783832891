/*
 * Reads one Godmarkbox row from the inherited Lua table _lt on demand: ID and Exp as ints, and
 * Price and Cost as one-dimensional int lists. Bits 0 to 3 of _mask0 track which have been read or
 * assigned, and after that each getter returns the cached value.
 */
using System.Collections.Generic;

public class ConfigGodmarkbox : ConfigBase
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

	private int _Exp;

	public int Exp
	{
		get
		{
			if ((_mask0 >> 1 & 1) == 0)
			{
				_mask0 = _mask0 + 2;
				_Exp = GetLuaTableValueTemplete<int>(_lt, "Exp");
			}
			return _Exp;
		}
		set
		{
			if ((_mask0 >> 1 & 1) == 0)
			{
				_mask0 = _mask0 + 2;
			}
			_Exp = value;
		}
	}

	private List<int> _Price;

	public List<int> Price
	{
		get
		{
			if ((_mask0 >> 2 & 1) == 0)
			{
				_mask0 = _mask0 + 4;
				// The getter hands back the stored list reference, so changes a caller makes to it
				// are seen by every later get on this instance.
				_Price = GetLuaTable1DListTemplete<int>(_lt, "Price");
			}
			return _Price;
		}
		set
		{
			if ((_mask0 >> 2 & 1) == 0)
			{
				_mask0 = _mask0 + 4;
			}
			_Price = value;
		}
	}

	private List<int> _Cost;

	public List<int> Cost
	{
		get
		{
			if ((_mask0 >> 3 & 1) == 0)
			{
				_mask0 = _mask0 + 8;
				_Cost = GetLuaTable1DListTemplete<int>(_lt, "Cost");
			}
			return _Cost;
		}
		set
		{
			if ((_mask0 >> 3 & 1) == 0)
			{
				_mask0 = _mask0 + 8;
			}
			_Cost = value;
		}
	}
}
