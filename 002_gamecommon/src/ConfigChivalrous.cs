/// <summary>
/// Holds a row with an ID, a Name, a SingleOutput string and an int DailyLimit. Each is pulled from
/// the Lua table in _lt on its first get and then cached, and _mask0 bits 1, 2, 4 and 8 record
/// which are loaded or assigned.
/// </summary>
public class ConfigChivalrous : ConfigBase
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

	private string _Name;
	public string Name
	{
		get 
		{ 
			if((_mask0 & 2) == 0)
			{
				_mask0 += 2;
				_Name = this.GetLuaTableString(this._lt, "Name");
			}
			return _Name; 
		}
		set 
		{
			if((_mask0 & 2) == 0)
			{
				_mask0 += 2;
            }
			_Name = value;
		}
	}

	private string _SingleOutput;
	public string SingleOutput
	{
		get 
		{ 
			if((_mask0 & 4) == 0)
			{
				_mask0 += 4;
				// SingleOutput is kept as the raw string from the table; no parsing into numbers
				// or lists happens in this class.
				_SingleOutput = this.GetLuaTableString(this._lt, "SingleOutput");
			}
			return _SingleOutput; 
		}
		set 
		{
			if((_mask0 & 4) == 0)
			{
				_mask0 += 4;
            }
			_SingleOutput = value;
		}
	}

	private int _DailyLimit;
	public int DailyLimit
	{
		get 
		{ 
			if((_mask0 & 8) == 0)
			{
				_mask0 += 8;
				// DailyLimit is bit 8, the last flag here, so a fully loaded row has _mask0 equal
				// to 15.
				_DailyLimit = this.GetLuaTableValueTemplete<int>(this._lt, "DailyLimit");
			}
			return _DailyLimit; 
		}
		set 
		{ 
			if((_mask0 & 8) == 0)
			{
				_mask0 += 8;
			}
			_DailyLimit = value;
		}
	}
}
