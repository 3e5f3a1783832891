/// <summary>
/// Provides lazy access to one Growguide row of the inherited Lua table _lt: ID, seven string
/// columns from icon to operation, and the int defaultConfig. Each property owns one bit of the
/// shared _mask0, from bit 0 for ID to bit 8 for defaultConfig. The getter reads _lt only while
/// that bit is clear, and the setter sets the bit, so assigned values survive later gets.
/// </summary>
public class ConfigGrowguide : ConfigBase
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

	private string _icon;

	public string icon
	{
		get
		{
			if ((_mask0 >> 1 & 1) == 0)
			{
				_mask0 = _mask0 + 2;
				_icon = GetLuaTableString(_lt, "icon");
			}
			return _icon;
		}
		set
		{
			if ((_mask0 >> 1 & 1) == 0)
			{
				_mask0 = _mask0 + 2;
			}
			_icon = value;
		}
	}

	private string _title;

	public string title
	{
		get
		{
			if ((_mask0 >> 2 & 1) == 0)
			{
				_mask0 = _mask0 + 4;
				_title = GetLuaTableString(_lt, "title");
			}
			return _title;
		}
		set
		{
			if ((_mask0 >> 2 & 1) == 0)
			{
				_mask0 = _mask0 + 4;
			}
			_title = value;
		}
	}

	private string _limit;

	public string limit
	{
		get
		{
			if ((_mask0 >> 3 & 1) == 0)
			{
				_mask0 = _mask0 + 8;
				// limit, award and awardType are kept as raw strings, and this class does no
				// splitting or number conversion on them.
				_limit = GetLuaTableString(_lt, "limit");
			}
			return _limit;
		}
		set
		{
			if ((_mask0 >> 3 & 1) == 0)
			{
				_mask0 = _mask0 + 8;
			}
			_limit = value;
		}
	}

	private string _content;

	public string content
	{
		get
		{
			if ((_mask0 >> 4 & 1) == 0)
			{
				_mask0 = _mask0 + 16;
				_content = GetLuaTableString(_lt, "content");
			}
			return _content;
		}
		set
		{
			if ((_mask0 >> 4 & 1) == 0)
			{
				_mask0 = _mask0 + 16;
			}
			_content = value;
		}
	}

	private string _award;

	public string award
	{
		get
		{
			if ((_mask0 >> 5 & 1) == 0)
			{
				_mask0 = _mask0 + 32;
				_award = GetLuaTableString(_lt, "award");
			}
			return _award;
		}
		set
		{
			if ((_mask0 >> 5 & 1) == 0)
			{
				_mask0 = _mask0 + 32;
			}
			_award = value;
		}
	}

	private string _awardType;

	public string awardType
	{
		get
		{
			if ((_mask0 >> 6 & 1) == 0)
			{
				_mask0 = _mask0 + 64;
				_awardType = GetLuaTableString(_lt, "awardType");
			}
			return _awardType;
		}
		set
		{
			if ((_mask0 >> 6 & 1) == 0)
			{
				_mask0 = _mask0 + 64;
			}
			_awardType = value;
		}
	}

	private string _operation;

	public string operation
	{
		get
		{
			if ((_mask0 >> 7 & 1) == 0)
			{
				_mask0 = _mask0 + 128;
				// Example: after icon, title and operation are read, _mask0 holds 2 + 4 + 128 =
				// 134, plus 1 if ID was read. Bit 7 is then set, so this key is not read again.
				_operation = GetLuaTableString(_lt, "operation");
			}
			return _operation;
		}
		set
		{
			if ((_mask0 >> 7 & 1) == 0)
			{
				_mask0 = _mask0 + 128;
			}
			_operation = value;
		}
	}

	private int _defaultConfig;

	public int defaultConfig
	{
		get
		{
			if ((_mask0 >> 8 & 1) == 0)
			{
				_mask0 = _mask0 + 256;
				// Bit 8 (256) is the highest bit here, and besides ID this is the only column read
				// as an int.
				_defaultConfig = GetLuaTableValueTemplete<int>(_lt, "defaultConfig");
			}
			return _defaultConfig;
		}
		set
		{
			if ((_mask0 >> 8 & 1) == 0)
			{
				_mask0 = _mask0 + 256;
			}
			_defaultConfig = value;
		}
	}
}
