/// <summary>
/// Holds a dungeon-clearing row read lazily from the Lua table in _lt: ID, a ClearCost int list,
/// VipLimit, ClearLv, a Des string and FreeCleanOut. Each property fetches its column once, caches
/// it and sets its bit in _mask0, using bits 1 through 32. A set flags the bit as well.
/// </summary>
public class ConfigCleardungeon : ConfigBase
{
	private int _mask0;

	public override int ID
	{
		get 
		{ 
			if((_mask0 & 1) == 0)
			{
				++_mask0;
				_ID = this.GetLuaTableValueTemplete<int>(this._lt, "ID");
			}
			return _ID; 
		}
		set 
		{ 
			if((_mask0 & 1) == 0)
			{
				++_mask0;
			}
			_ID = value;
		}
	}

	private System.Collections.Generic.List<int> _ClearCost;
	public System.Collections.Generic.List<int> ClearCost
	{
		get 
		{ 
			if((_mask0 & 2) == 0)
			{
				_mask0 += 2;
				// ClearCost is a one-dimensional int list. The cached instance is handed to every
				// caller, so any edits to it stay on this object.
				_ClearCost = this.GetLuaTable1DListTemplete<int>(this._lt, "ClearCost");
			}
			return _ClearCost; 
		}
		set 
		{ 
			if((_mask0 & 2) == 0)
			{
				_mask0 += 2;
			}
			_ClearCost = value;
		}
	}

	private int _VipLimit;
	public int VipLimit
	{
		get 
		{ 
			if((_mask0 & 4) == 0)
			{
				_mask0 += 4;
				_VipLimit = this.GetLuaTableValueTemplete<int>(this._lt, "VipLimit");
			}
			return _VipLimit; 
		}
		set 
		{ 
			if((_mask0 & 4) == 0)
			{
				_mask0 += 4;
			}
			_VipLimit = value;
		}
	}

	private int _ClearLv;
	public int ClearLv
	{
		get 
		{ 
			if((_mask0 & 8) == 0)
			{
				_mask0 += 8;
				_ClearLv = this.GetLuaTableValueTemplete<int>(this._lt, "ClearLv");
			}
			return _ClearLv; 
		}
		set 
		{ 
			if((_mask0 & 8) == 0)
			{
				_mask0 += 8;
			}
			_ClearLv = value;
		}
	}

	private string _Des;
	public string Des
	{
		get 
		{ 
			if((_mask0 & 16) == 0)
			{
				_mask0 += 16;
				_Des = this.GetLuaTableString(this._lt, "Des");
			}
			return _Des; 
		}
		set 
		{
			if((_mask0 & 16) == 0)
			{
				_mask0 += 16;
            }
			_Des = value;
		}
	}

	private int _FreeCleanOut;
	public int FreeCleanOut
	{
		get 
		{ 
			if((_mask0 & 32) == 0)
			{
				_mask0 += 32;
				_FreeCleanOut = this.GetLuaTableValueTemplete<int>(this._lt, "FreeCleanOut");
			}
			return _FreeCleanOut; 
		}
		set 
		{ 
			if((_mask0 & 32) == 0)
			{
				// With all six columns loaded or assigned, _mask0 reaches 63, and from then on
				// every get only returns fields.
				_mask0 += 32;
			}
			_FreeCleanOut = value;
		}
	}
}
