/// <summary>
/// Holds a row with an ID and a Desc string, each read from the Lua table in _lt on its first get
/// and then cached, with bits 1 and 2 of _mask0 marking which one is loaded or assigned.
/// </summary>
public class ConfigCfglanguage : ConfigBase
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

	private string _Desc;
	public string Desc
	{
		get 
		{ 
			if((_mask0 & 2) == 0)
			{
				_mask0 += 2;
				_Desc = this.GetLuaTableString(this._lt, "Desc");
			}
			return _Desc; 
		}
		set 
		{
			if((_mask0 & 2) == 0)
			{
				_mask0 += 2;
            }
			_Desc = value;
		}
	}
}
