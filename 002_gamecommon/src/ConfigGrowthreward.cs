/// <summary>
/// Exposes one Growthreward row from the inherited Lua table _lt as ID, StageName, StartTime,
/// TaskList and list. Each is read from its key on first get and then cached, with bits 0 to 4 of
/// _mask0 marking loaded or assigned columns.
/// </summary>
public class ConfigGrowthreward : ConfigBase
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

	private string _StageName;

	public string StageName
	{
		get
		{
			if ((_mask0 >> 1 & 1) == 0)
			{
				_mask0 = _mask0 + 2;
				_StageName = GetLuaTableString(_lt, "StageName");
			}
			return _StageName;
		}
		set
		{
			if ((_mask0 >> 1 & 1) == 0)
			{
				_mask0 = _mask0 + 2;
			}
			_StageName = value;
		}
	}

	private int _StartTime;

	public int StartTime
	{
		get
		{
			if ((_mask0 >> 2 & 1) == 0)
			{
				_mask0 = _mask0 + 4;
				// StartTime is read as a plain int, and this class applies no unit or clock
				// conversion.
				_StartTime = GetLuaTableValueTemplete<int>(_lt, "StartTime");
			}
			return _StartTime;
		}
		set
		{
			if ((_mask0 >> 2 & 1) == 0)
			{
				_mask0 = _mask0 + 4;
			}
			_StartTime = value;
		}
	}

	private string _TaskList;

	public string TaskList
	{
		get
		{
			if ((_mask0 >> 3 & 1) == 0)
			{
				_mask0 = _mask0 + 8;
				// TaskList and list stay unparsed strings here. Assigning either one through its
				// setter stops any later read of that key.
				_TaskList = GetLuaTableString(_lt, "TaskList");
			}
			return _TaskList;
		}
		set
		{
			if ((_mask0 >> 3 & 1) == 0)
			{
				_mask0 = _mask0 + 8;
			}
			_TaskList = value;
		}
	}

	private string _list;

	public string list
	{
		get
		{
			if ((_mask0 >> 4 & 1) == 0)
			{
				_mask0 = _mask0 + 16;
				_list = GetLuaTableString(_lt, "list");
			}
			return _list;
		}
		set
		{
			if ((_mask0 >> 4 & 1) == 0)
			{
				_mask0 = _mask0 + 16;
			}
			_list = value;
		}
	}
}
