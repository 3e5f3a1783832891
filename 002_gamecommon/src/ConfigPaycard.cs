/*
 * Presents one Lua configuration row as item list, duration, texts, icon and renewal days. Each
 * property reads its column from _lt only on its first get and then serves the cached field. A bit
 * in _mask0 tracks which fields are filled. A setter sets the bit so the assigned value replaces
 * the table value for later reads.
 */
using XLua;

public class ConfigPaycard : ConfigBase
{
	/// <summary>
	/// Bits 0 to 6 follow declaration order, ID through RenewDay; a fully loaded object holds 127.
	/// </summary>
	int _mask0;
	string _DailyItemList;
	int _Day;
	string _Title;
	string _Desc;
	string _Icon;
	int _RenewDay;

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
	
	//每日领取道具
	public string DailyItemList
	{
		get
		{
		    if ((_mask0 & (1 << 1)) == 0)
		    {
		        _mask0 |= (1 << 1);
		        _DailyItemList = GetLuaTableString(_lt,"DailyItemList");
		    }
		    return _DailyItemList;
		}
		set
		{
		    if ((_mask0 & (1 << 1)) == 0)
		    {
		        _mask0 |= (1 << 1);
		    }
		    _DailyItemList = value;
		}
	}
	
	//持续天数
	public int Day
	{
		get
		{
		    if ((_mask0 & (1 << 2)) == 0)
		    {
		        _mask0 |= (1 << 2);
		        _Day = this.GetLuaTableValueTemplete<int>(_lt,"Day");
		    }
		    return _Day;
		}
		set
		{
		    if ((_mask0 & (1 << 2)) == 0)
		    {
		        _mask0 |= (1 << 2);
		    }
		    _Day = value;
		}
	}
	
	//卡名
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
	
	//卡说明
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
	
	/// <summary>
	/// Uses bit 5 and the "Icon" key; like the other text columns it is loaded by GetLuaTableString
	/// on first get.
	/// </summary>
	public string Icon
	{
		get
		{
		    if ((_mask0 & (1 << 5)) == 0)
		    {
		        _mask0 |= (1 << 5);
		        _Icon = GetLuaTableString(_lt,"Icon");
		    }
		    return _Icon;
		}
		set
		{
		    if ((_mask0 & (1 << 5)) == 0)
		    {
		        _mask0 |= (1 << 5);
		    }
		    _Icon = value;
		}
	}
	
	//续费天数
	public int RenewDay
	{
		get
		{
		    if ((_mask0 & (1 << 6)) == 0)
		    {
		        _mask0 |= (1 << 6);
		        // RenewDay and Day are separate columns on bits 6 and 2, so reading one leaves the
		        // other unloaded.
		        _RenewDay = this.GetLuaTableValueTemplete<int>(_lt,"RenewDay");
		    }
		    return _RenewDay;
		}
		set
		{
		    if ((_mask0 & (1 << 6)) == 0)
		    {
		        _mask0 |= (1 << 6);
		    }
		    _RenewDay = value;
		}
	}
	
}
