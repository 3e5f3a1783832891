/// <summary>
/// Exposes one Giftpackbrocast row from the inherited Lua table _lt as three properties, ID,
/// BrocastID and RequireBrocastingID. Each is read on its first get and then cached, with bits 0, 1
/// and 2 of _mask0 marking it as loaded or assigned.
/// </summary>
public class ConfigGiftpackbrocast : ConfigBase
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

	private int _BrocastID;

	public int BrocastID
	{
		get
		{
			if ((_mask0 >> 1 & 1) == 0)
			{
				_mask0 = _mask0 + 2;
				_BrocastID = GetLuaTableValueTemplete<int>(_lt, "BrocastID");
			}
			return _BrocastID;
		}
		set
		{
			if ((_mask0 >> 1 & 1) == 0)
			{
				_mask0 = _mask0 + 2;
			}
			_BrocastID = value;
		}
	}

	private string _RequireBrocastingID;

	public string RequireBrocastingID
	{
		get
		{
			if ((_mask0 >> 2 & 1) == 0)
			{
				_mask0 = _mask0 + 4;
				// RequireBrocastingID is returned as a raw string, and this class does not split
				// or convert it.
				_RequireBrocastingID = GetLuaTableString(_lt, "RequireBrocastingID");
			}
			return _RequireBrocastingID;
		}
		set
		{
			if ((_mask0 >> 2 & 1) == 0)
			{
				_mask0 = _mask0 + 4;
			}
			_RequireBrocastingID = value;
		}
	}
}
