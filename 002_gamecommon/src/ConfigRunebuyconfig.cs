/*
 * Maps one row of a Lua table onto nine lazily loaded properties: eight integers and one integer
 * list. Getters consult their bit in _mask0 (bits 0 to 8) and fetch the key from the inherited _lt
 * only while that bit is clear. They then return the cached field. Setters mark the same bit, so a
 * value written through a property wins over the table from then on.
 */
using UnityEngine;
using System.Collections.Generic;


public class ConfigRunebuyconfig : ConfigBase
{
	/// <summary>
	/// Nine bits are in use, so the highest is 1 &lt;&lt; 8 = 256. For example, after reading
	/// BuyCount and Price_c the mask is 2 + 32 = 34.
	/// </summary>
	private int _mask0;
	private int _BuyCount;
	private int _DropId1;
	private int _TotalBuyCount;
	private int _DropId2;
	private List<int> _Price_c;
	private int _Discount;
	private int _FreeBuyTime;
	private int _Type;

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

	public int BuyCount
	{
		get
		{
			if ((_mask0 & (1 << 1)) == 0)
			{
				_mask0 |= 1 << 1;
				_BuyCount = GetLuaTableValueTemplete<int>(_lt,"BuyCount");
			}
			return _BuyCount;
		}
		set
		{
			if ((_mask0 & (1 << 1)) == 0)
			{
				_mask0 |= 1 << 1;
			}
			_BuyCount = value;
		}
	}

	public int DropId1
	{
		get
		{
			if ((_mask0 & (1 << 2)) == 0)
			{
				_mask0 |= 1 << 2;
				_DropId1 = GetLuaTableValueTemplete<int>(_lt,"DropId1");
			}
			return _DropId1;
		}
		set
		{
			if ((_mask0 & (1 << 2)) == 0)
			{
				_mask0 |= 1 << 2;
			}
			_DropId1 = value;
		}
	}

	public int TotalBuyCount
	{
		get
		{
			if ((_mask0 & (1 << 3)) == 0)
			{
				_mask0 |= 1 << 3;
				_TotalBuyCount = GetLuaTableValueTemplete<int>(_lt,"TotalBuyCount");
			}
			return _TotalBuyCount;
		}
		set
		{
			if ((_mask0 & (1 << 3)) == 0)
			{
				_mask0 |= 1 << 3;
			}
			_TotalBuyCount = value;
		}
	}

	public int DropId2
	{
		get
		{
			if ((_mask0 & (1 << 4)) == 0)
			{
				_mask0 |= 1 << 4;
				_DropId2 = GetLuaTableValueTemplete<int>(_lt,"DropId2");
			}
			return _DropId2;
		}
		set
		{
			if ((_mask0 & (1 << 4)) == 0)
			{
				_mask0 |= 1 << 4;
			}
			_DropId2 = value;
		}
	}

	public List<int> Price_c
	{
		get
		{
			if ((_mask0 & (1 << 5)) == 0)
			{
				_mask0 |= 1 << 5;
				// The list is fetched only on the first get. Later gets return that same List
				// object, so a caller that adds or removes entries changes what every later reader
				// of Price_c sees.
				_Price_c = GetLuaTable1DListTemplete<int>(_lt,"Price_c");
			}
			return _Price_c;
		}
		set
		{
			if ((_mask0 & (1 << 5)) == 0)
			{
				_mask0 |= 1 << 5;
			}
			_Price_c = value;
		}
	}

	public int Discount
	{
		get
		{
			if ((_mask0 & (1 << 6)) == 0)
			{
				_mask0 |= 1 << 6;
				_Discount = GetLuaTableValueTemplete<int>(_lt,"Discount");
			}
			return _Discount;
		}
		set
		{
			if ((_mask0 & (1 << 6)) == 0)
			{
				_mask0 |= 1 << 6;
			}
			_Discount = value;
		}
	}

	public int FreeBuyTime
	{
		get
		{
			if ((_mask0 & (1 << 7)) == 0)
			{
				_mask0 |= 1 << 7;
				_FreeBuyTime = GetLuaTableValueTemplete<int>(_lt,"FreeBuyTime");
			}
			return _FreeBuyTime;
		}
		set
		{
			if ((_mask0 & (1 << 7)) == 0)
			{
				_mask0 |= 1 << 7;
			}
			_FreeBuyTime = value;
		}
	}

	public int Type
	{
		get
		{
			if ((_mask0 & (1 << 8)) == 0)
			{
				_mask0 |= 1 << 8;
				// Type uses bit 8, the last bit taken in this class.
				_Type = GetLuaTableValueTemplete<int>(_lt,"Type");
			}
			return _Type;
		}
		set
		{
			if ((_mask0 & (1 << 8)) == 0)
			{
				_mask0 |= 1 << 8;
			}
			_Type = value;
		}
	}
}
