/// <summary>
/// Exposes one Godmarkloft row from the inherited Lua table _lt as ID, NeedExp, AllExp and Desc.
/// Each is read on its first get and then cached, with bits 0 to 3 of _mask0 marking loaded or
/// assigned columns.
/// </summary>
public class ConfigGodmarkloft : ConfigBase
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

	private int _NeedExp;

	public int NeedExp
	{
		get
		{
			if ((_mask0 >> 1 & 1) == 0)
			{
				_mask0 = _mask0 + 2;
				_NeedExp = GetLuaTableValueTemplete<int>(_lt, "NeedExp");
			}
			return _NeedExp;
		}
		set
		{
			if ((_mask0 >> 1 & 1) == 0)
			{
				_mask0 = _mask0 + 2;
			}
			_NeedExp = value;
		}
	}

	private int _AllExp;

	public int AllExp
	{
		get
		{
			if ((_mask0 >> 2 & 1) == 0)
			{
				_mask0 = _mask0 + 4;
				// AllExp is read from its own key, not summed from NeedExp; this class does no
				// arithmetic between the two.
				_AllExp = GetLuaTableValueTemplete<int>(_lt, "AllExp");
			}
			return _AllExp;
		}
		set
		{
			if ((_mask0 >> 2 & 1) == 0)
			{
				_mask0 = _mask0 + 4;
			}
			_AllExp = value;
		}
	}

	private string _Desc;

	public string Desc
	{
		get
		{
			if ((_mask0 >> 3 & 1) == 0)
			{
				_mask0 = _mask0 + 8;
				// Desc is loaded with GetLuaTableString, unlike the int columns above it.
				_Desc = GetLuaTableString(_lt, "Desc");
			}
			return _Desc;
		}
		set
		{
			if ((_mask0 >> 3 & 1) == 0)
			{
				_mask0 = _mask0 + 8;
			}
			_Desc = value;
		}
	}
}
