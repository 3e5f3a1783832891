/// <summary>
/// Holds one career-transfer-info row read lazily from the Lua table in _lt. Each property loads
/// its column on its first get, caches it in a private field and sets its bit in _mask0, using
/// eight bits from 1 for ID to 128 for Cost. Assigning a property also sets its bit, so the table
/// value is never read for that column afterwards.
/// </summary>
public class ConfigCareertransferinfo : ConfigBase
{
	/// <summary>
	/// Loaded flags for the eight columns. The mask starts at zero, so each column is fetched on
	/// its first read.
	/// </summary>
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

	private int _TransferNum;
	public int TransferNum
	{
		get 
		{ 
			if((_mask0 & 2) == 0)
			{
				_mask0 += 2;
				_TransferNum = this.GetLuaTableValueTemplete<int>(this._lt, "TransferNum");
			}
			return _TransferNum; 
		}
		set 
		{ 
			if((_mask0 & 2) == 0)
			{
				_mask0 += 2;
			}
			_TransferNum = value;
		}
	}

	private int _Round;
	public int Round
	{
		get 
		{ 
			if((_mask0 & 4) == 0)
			{
				_mask0 += 4;
				_Round = this.GetLuaTableValueTemplete<int>(this._lt, "Round");
			}
			return _Round; 
		}
		set 
		{ 
			if((_mask0 & 4) == 0)
			{
				_mask0 += 4;
			}
			_Round = value;
		}
	}

	private string _RoundName;
	public string RoundName
	{
		get 
		{ 
			if((_mask0 & 8) == 0)
			{
				_mask0 += 8;
				_RoundName = this.GetLuaTableString(this._lt, "RoundName");
			}
			return _RoundName; 
		}
		set 
		{
			if((_mask0 & 8) == 0)
			{
				_mask0 += 8;
            }
			_RoundName = value;
		}
	}

	private int _Order;
	public int Order
	{
		get 
		{ 
			if((_mask0 & 16) == 0)
			{
				_mask0 += 16;
				_Order = this.GetLuaTableValueTemplete<int>(this._lt, "Order");
			}
			return _Order; 
		}
		set 
		{ 
			if((_mask0 & 16) == 0)
			{
				_mask0 += 16;
			}
			_Order = value;
		}
	}

	private string _Name;
	public string Name
	{
		get 
		{ 
			if((_mask0 & 32) == 0)
			{
				_mask0 += 32;
				_Name = this.GetLuaTableString(this._lt, "Name");
			}
			return _Name; 
		}
		set 
		{
			if((_mask0 & 32) == 0)
			{
				_mask0 += 32;
            }
			_Name = value;
		}
	}

	private System.Collections.Generic.List<System.Collections.Generic.List<int>> _Attribute;
	public System.Collections.Generic.List<System.Collections.Generic.List<int>> Attribute
	{
		get 
		{ 
			if((_mask0 & 64) == 0)
			{
				_mask0 += 64;
				// Attribute and Cost are 2D int columns. The outer list returned is the cached
				// instance, so all callers share it.
				_Attribute = this.GetLuaTable2DListTemplete<int>(this._lt, "Attribute");
			}
			return _Attribute; 
		}
		set 
		{ 
			if((_mask0 & 64) == 0)
			{
				_mask0 += 64;
			}
			_Attribute = value;
		}
	}

	private System.Collections.Generic.List<System.Collections.Generic.List<int>> _Cost;
	public System.Collections.Generic.List<System.Collections.Generic.List<int>> Cost
	{
		get 
		{ 
			if((_mask0 & 128) == 0)
			{
				_mask0 += 128;
				_Cost = this.GetLuaTable2DListTemplete<int>(this._lt, "Cost");
			}
			return _Cost; 
		}
		set 
		{ 
			if((_mask0 & 128) == 0)
			{
				// If Cost is set before any read, the assigned list is kept and the table's Cost
				// column is skipped for this object.
				_mask0 += 128;
			}
			_Cost = value;
		}
	}
}
