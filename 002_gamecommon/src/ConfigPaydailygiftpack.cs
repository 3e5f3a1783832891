/*
 * Wraps one Lua configuration row as ID plus four text columns, each fetched from _lt on its first
 * read and cached after that. One bit of _mask0 per property marks the field as filled. Setters
 * set the bit as well, so assigned values are returned instead of the table's.
 */
using XLua;

public class ConfigPaydailygiftpack : ConfigBase
{
	/// <summary>
	/// Bits 0 to 4 cover ID, ItemList, Icon, Title and Desc; all set gives 31.
	/// </summary>
	int _mask0;
	string _ItemList;
	string _Icon;
	string _Title;
	string _Desc;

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
	
	//购买获得道具
	public string ItemList
	{
		get
		{
		    if ((_mask0 & (1 << 1)) == 0)
		    {
		        _mask0 |= (1 << 1);
		        // The item list stays one raw string; no parsing is done here.
		        _ItemList = GetLuaTableString(_lt,"ItemList");
		    }
		    return _ItemList;
		}
		set
		{
		    if ((_mask0 & (1 << 1)) == 0)
		    {
		        _mask0 |= (1 << 1);
		    }
		    _ItemList = value;
		}
	}
	
	//ICON
	public string Icon
	{
		get
		{
		    if ((_mask0 & (1 << 2)) == 0)
		    {
		        _mask0 |= (1 << 2);
		        _Icon = GetLuaTableString(_lt,"Icon");
		    }
		    return _Icon;
		}
		set
		{
		    if ((_mask0 & (1 << 2)) == 0)
		    {
		        _mask0 |= (1 << 2);
		    }
		    _Icon = value;
		}
	}
	
	//标题
	public string Title
	{
		get
		{
		    if ((_mask0 & (1 << 3)) == 0)
		    {
		        _mask0 |= (1 << 3);
		        _Title = GetLuaTableString(_lt,"Title");
		    }
		    return _Title;
		}
		set
		{
		    if ((_mask0 & (1 << 3)) == 0)
		    {
		        _mask0 |= (1 << 3);
		    }
		    _Title = value;
		}
	}
	
	//描述
	public string Desc
	{
		get
		{
		    if ((_mask0 & (1 << 4)) == 0)
		    {
		        _mask0 |= (1 << 4);
		        _Desc = GetLuaTableString(_lt,"Desc");
		    }
		    return _Desc;
		}
		set
		{
		    if ((_mask0 & (1 << 4)) == 0)
		    {
		        _mask0 |= (1 << 4);
		    }
		    _Desc = value;
		}
	}
	
}
