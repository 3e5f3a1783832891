/// <summary>
/// Holds one Gm row from the inherited Lua table _lt: an ID, a command string, a btnName string and
/// an int flag. Each is loaded from its key on first get and then cached, with bits 0 to 3 of
/// _mask0 recording which are loaded or assigned.
/// </summary>
public class ConfigGm : ConfigBase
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

	private string _command;

	public string command
	{
		get
		{
			if ((_mask0 >> 1 & 1) == 0)
			{
				_mask0 = _mask0 + 2;
				// The command text is returned exactly as stored, and no parsing happens in this
				// class.
				_command = GetLuaTableString(_lt, "command");
			}
			return _command;
		}
		set
		{
			if ((_mask0 >> 1 & 1) == 0)
			{
				_mask0 = _mask0 + 2;
			}
			_command = value;
		}
	}

	private string _btnName;

	public string btnName
	{
		get
		{
			if ((_mask0 >> 2 & 1) == 0)
			{
				_mask0 = _mask0 + 4;
				_btnName = GetLuaTableString(_lt, "btnName");
			}
			return _btnName;
		}
		set
		{
			if ((_mask0 >> 2 & 1) == 0)
			{
				_mask0 = _mask0 + 4;
			}
			_btnName = value;
		}
	}

	private int _flag;

	public int flag
	{
		get
		{
			if ((_mask0 >> 3 & 1) == 0)
			{
				_mask0 = _mask0 + 8;
				// Bit 3 (8) is the last bit here, so all four loaded leaves _mask0 at 15.
				_flag = GetLuaTableValueTemplete<int>(_lt, "flag");
			}
			return _flag;
		}
		set
		{
			if ((_mask0 >> 3 & 1) == 0)
			{
				_mask0 = _mask0 + 8;
			}
			_flag = value;
		}
	}
}
