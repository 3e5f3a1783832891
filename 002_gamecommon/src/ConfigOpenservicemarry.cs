/*
 * Maps one Lua configuration row to ID, Desc, Title and Fight, fetching each from _lt lazily on
 * first access. A bit in _mask0 per property marks its cached field as valid, and setters mark it
 * as well so assigned values win over the table.
 */
using XLua;

public class ConfigOpenservicemarry : ConfigBase
{
	/// <summary>
	/// Bits 0 to 3 cover ID, Desc, Title and Fight; a fully loaded object holds 15.
	/// </summary>
	int _mask0;
	string _Desc;
	string _Title;
	int _Fight;

	public override int ID 
	{ 
		get
		{
		    if ((_mask0 & (1 << 0)) == 0)
		    {
		        _mask0 |= (1 << 0);
		        _ID = this.GetLuaTableValueTemplete<int>(_lt,"ID");
		    }
		    return _ID;
		}
		set
		{
		    if ((_mask0 & (1 << 0)) == 0)
		    {
		        _mask0 |= (1 << 0);
		    }
		    _ID = value;
		}
	}
	
	//描述
	public string Desc
	{
		get
		{
		    if ((_mask0 & (1 << 1)) == 0)
		    {
		        _mask0 |= (1 << 1);
		        _Desc = GetLuaTableString(_lt,"Desc");
		    }
		    return _Desc;
		}
		set
		{
		    if ((_mask0 & (1 << 1)) == 0)
		    {
		        _mask0 |= (1 << 1);
		    }
		    _Desc = value;
		}
	}
	
	//称号
	public string Title
	{
		get
		{
		    if ((_mask0 & (1 << 2)) == 0)
		    {
		        _mask0 |= (1 << 2);
		        _Title = GetLuaTableString(_lt,"Title");
		    }
		    return _Title;
		}
		set
		{
		    if ((_mask0 & (1 << 2)) == 0)
		    {
		        _mask0 |= (1 << 2);
		    }
		    _Title = value;
		}
	}
	
	//战力达到要求
	public int Fight
	{
		get
		{
		    if ((_mask0 & (1 << 3)) == 0)
		    {
		        _mask0 |= (1 << 3);
		        // Fight is read as an int and returned unchanged.
		        _Fight = this.GetLuaTableValueTemplete<int>(_lt,"Fight");
		    }
		    return _Fight;
		}
		set
		{
		    if ((_mask0 & (1 << 3)) == 0)
		    {
		        _mask0 |= (1 << 3);
		    }
		    _Fight = value;
		}
	}
	
}
