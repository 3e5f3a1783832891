/*
 * Presents one Lua configuration row as ID plus four text columns, each read from _lt on its first
 * get and cached after that. A per-property bit in _mask0 marks the field as filled, and setting a
 * property marks it too, so the table is not read for it afterwards.
 */
using XLua;

public class ConfigOpenserviceland : ConfigBase
{
	/// <summary>
	/// Bits 0 to 4 follow declaration order: ID, reward, Desc, rank, place; all five set gives 31.
	/// </summary>
	int _mask0;
	string _reward;
	string _Desc;
	string _rank;
	string _place;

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
	
	//奖品
	public string reward
	{
		get
		{
		    if ((_mask0 & (1 << 1)) == 0)
		    {
		        _mask0 |= (1 << 1);
		        _reward = GetLuaTableString(_lt,"reward");
		    }
		    return _reward;
		}
		set
		{
		    if ((_mask0 & (1 << 1)) == 0)
		    {
		        _mask0 |= (1 << 1);
		    }
		    _reward = value;
		}
	}
	
	//描述
	public string Desc
	{
		get
		{
		    if ((_mask0 & (1 << 2)) == 0)
		    {
		        _mask0 |= (1 << 2);
		        _Desc = GetLuaTableString(_lt,"Desc");
		    }
		    return _Desc;
		}
		set
		{
		    if ((_mask0 & (1 << 2)) == 0)
		    {
		        _mask0 |= (1 << 2);
		    }
		    _Desc = value;
		}
	}
	
	//区服排位限制(1:首位)
	public string rank
	{
		get
		{
		    if ((_mask0 & (1 << 3)) == 0)
		    {
		        _mask0 |= (1 << 3);
		        // Read with GetLuaTableString, so a numeric code such as 1 arrives as text and has
		        // to be parsed before any numeric comparison.
		        _rank = GetLuaTableString(_lt,"rank");
		    }
		    return _rank;
		}
		set
		{
		    if ((_mask0 & (1 << 3)) == 0)
		    {
		        _mask0 |= (1 << 3);
		    }
		    _rank = value;
		}
	}
	
	//身份(1:城主)
	public string place
	{
		get
		{
		    if ((_mask0 & (1 << 4)) == 0)
		    {
		        _mask0 |= (1 << 4);
		        _place = GetLuaTableString(_lt,"place");
		    }
		    return _place;
		}
		set
		{
		    if ((_mask0 & (1 << 4)) == 0)
		    {
		        _mask0 |= (1 << 4);
		    }
		    _place = value;
		}
	}
	
}
