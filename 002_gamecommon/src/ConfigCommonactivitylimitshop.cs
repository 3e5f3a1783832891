/*
 * Maps one row of a Lua config table to nine int properties: ID, ActivityID, termorder, lvstart,
 * lvend, Shopid, order, PersonLimit and ServerLimit. Every property loads its column from _lt the
 * first time its getter runs and serves the cached field after that. _mask0 tracks which of the
 * nine columns are loaded, with bits 1 through 256 in declaration order.
 */
using UnityEngine;

public class ConfigCommonactivitylimitshop : ConfigBase 
{
	/// <summary>
	/// Nine flag bits are used, so the mask reaches 511 once every column has been loaded or set.
	/// </summary>
	private int _mask0;

	public override int ID
	{
		get
		{
			if ((_mask0 & 1) == 0)
			{
				_mask0 += 1;
				// Only this first read touches the Lua table. Later reads of ID return _ID, which,
				// like _lt, is not declared here and comes from ConfigBase.
				_ID = this.GetLuaTableValueTemplete<int>(_lt, "ID");
			}
			return _ID;
		}
		
		set
		{
			// The setter sets the bit without reading, so assigning before the first get means the
			// Lua value for that column is never fetched.
			if ((_mask0 & 1) == 0)
			{
				_mask0 += 1;
			}
			_ID = value;
		}
	}

	private int _ActivityID;
	public int ActivityID
	{
		get
		{
			if ((_mask0 & 2) == 0)
			{
				_mask0 += 2;
				_ActivityID = this.GetLuaTableValueTemplete<int>(_lt, "ActivityID");
			}
			return _ActivityID;
		}
		
		set
		{
			if ((_mask0 & 2) == 0)
			{
				_mask0 += 2;
			}
			_ActivityID = value;
		}
	}

	private int _termorder;
	public int termorder
	{
		get
		{
			if ((_mask0 & 4) == 0)
			{
				_mask0 += 4;
				_termorder = this.GetLuaTableValueTemplete<int>(_lt, "termorder");
			}
			return _termorder;
		}
		
		set
		{
			if ((_mask0 & 4) == 0)
			{
				_mask0 += 4;
			}
			_termorder = value;
		}
	}

	private int _lvstart;
	public int lvstart
	{
		get
		{
			if ((_mask0 & 8) == 0)
			{
				_mask0 += 8;
				_lvstart = this.GetLuaTableValueTemplete<int>(_lt, "lvstart");
			}
			return _lvstart;
		}
		
		set
		{
			if ((_mask0 & 8) == 0)
			{
				_mask0 += 8;
			}
			_lvstart = value;
		}
	}

	private int _lvend;
	public int lvend
	{
		get
		{
			if ((_mask0 & 16) == 0)
			{
				_mask0 += 16;
				_lvend = this.GetLuaTableValueTemplete<int>(_lt, "lvend");
			}
			return _lvend;
		}
		
		set
		{
			if ((_mask0 & 16) == 0)
			{
				_mask0 += 16;
			}
			_lvend = value;
		}
	}

	private int _Shopid;
	public int Shopid
	{
		get
		{
			if ((_mask0 & 32) == 0)
			{
				_mask0 += 32;
				_Shopid = this.GetLuaTableValueTemplete<int>(_lt, "Shopid");
			}
			return _Shopid;
		}
		
		set
		{
			if ((_mask0 & 32) == 0)
			{
				_mask0 += 32;
			}
			_Shopid = value;
		}
	}

	private int _order;
	public int order
	{
		get
		{
			if ((_mask0 & 64) == 0)
			{
				_mask0 += 64;
				_order = this.GetLuaTableValueTemplete<int>(_lt, "order");
			}
			return _order;
		}
		
		set
		{
			if ((_mask0 & 64) == 0)
			{
				_mask0 += 64;
			}
			_order = value;
		}
	}

	private int _PersonLimit;
	public int PersonLimit
	{
		get
		{
			if ((_mask0 & 128) == 0)
			{
				_mask0 += 128;
				_PersonLimit = this.GetLuaTableValueTemplete<int>(_lt, "PersonLimit");
			}
			return _PersonLimit;
		}
		
		set
		{
			if ((_mask0 & 128) == 0)
			{
				_mask0 += 128;
			}
			_PersonLimit = value;
		}
	}

	private int _ServerLimit;
	public int ServerLimit
	{
		get
		{
			if ((_mask0 & 256) == 0)
			{
				_mask0 += 256;
				_ServerLimit = this.GetLuaTableValueTemplete<int>(_lt, "ServerLimit");
			}
			return _ServerLimit;
		}
		
		set
		{
			if ((_mask0 & 256) == 0)
			{
				_mask0 += 256;
			}
			_ServerLimit = value;
		}
	}
}
