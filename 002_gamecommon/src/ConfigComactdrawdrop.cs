/// <summary>
/// Holds an activity draw-drop row read lazily from the Lua table in _lt. Its columns are
/// ActivityID, the lvstart and lvend bounds, DrawLimit, the RareItemList and ServerRecord strings,
/// a NormalItemList int list and SystemMessageID. Each property reads its column once on its first
/// get, caches it and sets its bit in _mask0, from 1 for ID to 256 for SystemMessageID. Setting a
/// property also sets its bit, so assigned values are kept through later reads.
/// </summary>
public class ConfigComactdrawdrop : ConfigBase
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

	private int _ActivityID;
	public int ActivityID
	{
		get 
		{ 
			if((_mask0 & 2) == 0)
			{
				_mask0 += 2;
				_ActivityID = this.GetLuaTableValueTemplete<int>(this._lt, "ActivityID");
			}
			return _ActivityID; 
		}
		set 
		{ 
			if((_mask0 & 2) == 0)
			{
				_mask0 += 2;
			}
			_ActivityID = value;
		}
	}

	private int _lvstart;
	public int lvstart
	{
		get 
		{ 
			if((_mask0 & 4) == 0)
			{
				_mask0 += 4;
				// lvstart and lvend are separate columns with separate flags, and this class
				// enforces no relation between them.
				_lvstart = this.GetLuaTableValueTemplete<int>(this._lt, "lvstart");
			}
			return _lvstart; 
		}
		set 
		{ 
			if((_mask0 & 4) == 0)
			{
				_mask0 += 4;
			}
			_lvstart = value;
		}
	}

	private int _lvend;
	public int lvend
	{
		get 
		{ 
			if((_mask0 & 8) == 0)
			{
				_mask0 += 8;
				_lvend = this.GetLuaTableValueTemplete<int>(this._lt, "lvend");
			}
			return _lvend; 
		}
		set 
		{ 
			if((_mask0 & 8) == 0)
			{
				_mask0 += 8;
			}
			_lvend = value;
		}
	}

	private int _DrawLimit;
	public int DrawLimit
	{
		get 
		{ 
			if((_mask0 & 16) == 0)
			{
				_mask0 += 16;
				_DrawLimit = this.GetLuaTableValueTemplete<int>(this._lt, "DrawLimit");
			}
			return _DrawLimit; 
		}
		set 
		{ 
			if((_mask0 & 16) == 0)
			{
				_mask0 += 16;
			}
			_DrawLimit = value;
		}
	}

	private string _RareItemList;
	public string RareItemList
	{
		get 
		{ 
			if((_mask0 & 32) == 0)
			{
				_mask0 += 32;
				// RareItemList is a plain string, while NormalItemList below is a parsed int list,
				// because the two use different readers.
				_RareItemList = this.GetLuaTableString(this._lt, "RareItemList");
			}
			return _RareItemList; 
		}
		set 
		{
			if((_mask0 & 32) == 0)
			{
				_mask0 += 32;
            }
			_RareItemList = value;
		}
	}

	private System.Collections.Generic.List<int> _NormalItemList;
	public System.Collections.Generic.List<int> NormalItemList
	{
		get 
		{ 
			if((_mask0 & 64) == 0)
			{
				_mask0 += 64;
				// The parsed list is cached and shared, so a caller that changes it also changes
				// what NormalItemList returns afterwards.
				_NormalItemList = this.GetLuaTable1DListTemplete<int>(this._lt, "NormalItemList");
			}
			return _NormalItemList; 
		}
		set 
		{ 
			if((_mask0 & 64) == 0)
			{
				_mask0 += 64;
			}
			_NormalItemList = value;
		}
	}

	private string _ServerRecord;
	public string ServerRecord
	{
		get 
		{ 
			if((_mask0 & 128) == 0)
			{
				_mask0 += 128;
				_ServerRecord = this.GetLuaTableString(this._lt, "ServerRecord");
			}
			return _ServerRecord; 
		}
		set 
		{
			if((_mask0 & 128) == 0)
			{
				_mask0 += 128;
            }
			_ServerRecord = value;
		}
	}

	private int _SystemMessageID;
	public int SystemMessageID
	{
		get 
		{ 
			if((_mask0 & 256) == 0)
			{
				// 256 is bit 8, so with all nine columns flagged, _mask0 is 511.
				_mask0 += 256;
				_SystemMessageID = this.GetLuaTableValueTemplete<int>(this._lt, "SystemMessageID");
			}
			return _SystemMessageID; 
		}
		set 
		{ 
			if((_mask0 & 256) == 0)
			{
				_mask0 += 256;
			}
			_SystemMessageID = value;
		}
	}
}
