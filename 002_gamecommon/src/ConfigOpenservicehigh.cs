/*
 * Exposes one row of a Lua-backed configuration table as typed properties, reading each column
 * from the inherited Lua table handle _lt only the first time its property is read. Every property
 * follows the same pattern: a bit in _mask0 records whether its backing field already holds a
 * value. The getter fills the field when that bit is clear. The setter sets the bit, so the
 * assigned value shadows the table from then on. Integer columns are read with
 * GetLuaTableValueTemplete<int> and text columns with GetLuaTableString. No property reads
 * another, so they can be accessed in any order.
 */
using XLua;

public class ConfigOpenservicehigh : ConfigBase
{
	/// <summary>
	/// Load flags, one bit per property in declaration order: bit 0 for ID up to bit 9 for
	/// defaultOprate, so a row whose properties have all been read or set leaves 1023 here.
	/// </summary>
	int _mask0;
	int _ActivityID;
	string _Desc;
	string _TargetCondition;
	int _Price;
	int _Times;
	int _Schedule;
	string _Icon;
	string _IconName;
	string _defaultOprate;

	/// <summary>
	/// Overrides the inherited ID so it is fetched lazily from the "ID" key like the other columns;
	/// its backing field _ID is not declared in this class.
	/// </summary>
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
		    // The bit is set before storing, so a later get returns this value and never consults
		    // _lt. For example, setting ID = 5 on a fresh object leaves _mask0 at 1, and ID then
		    // reads back 5.
		    if ((_mask0 & (1 << 0)) == 0)
		    {
		        _mask0 |= (1 << 0);
		    }
		    _ID = value;
		}
	}
	
	//活动ID
	public int ActivityID
	{
		get
		{
		    if ((_mask0 & (1 << 1)) == 0)
		    {
		        _mask0 |= (1 << 1);
		        // On a fresh object this sets _mask0 from 0 to 2 (1 << 1) and caches the column,
		        // so a second read goes straight to the return.
		        _ActivityID = this.GetLuaTableValueTemplete<int>(_lt,"ActivityID");
		    }
		    return _ActivityID;
		}
		set
		{
		    if ((_mask0 & (1 << 1)) == 0)
		    {
		        _mask0 |= (1 << 1);
		    }
		    _ActivityID = value;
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
	
	//目标条件
	public string TargetCondition
	{
		get
		{
		    if ((_mask0 & (1 << 3)) == 0)
		    {
		        _mask0 |= (1 << 3);
		        _TargetCondition = GetLuaTableString(_lt,"TargetCondition");
		    }
		    return _TargetCondition;
		}
		set
		{
		    if ((_mask0 & (1 << 3)) == 0)
		    {
		        _mask0 |= (1 << 3);
		    }
		    _TargetCondition = value;
		}
	}
	
	//标准价格
	public int Price
	{
		get
		{
		    if ((_mask0 & (1 << 4)) == 0)
		    {
		        _mask0 |= (1 << 4);
		        _Price = this.GetLuaTableValueTemplete<int>(_lt,"Price");
		    }
		    return _Price;
		}
		set
		{
		    if ((_mask0 & (1 << 4)) == 0)
		    {
		        _mask0 |= (1 << 4);
		    }
		    _Price = value;
		}
	}
	
	//可购买次数
	public int Times
	{
		get
		{
		    if ((_mask0 & (1 << 5)) == 0)
		    {
		        _mask0 |= (1 << 5);
		        _Times = this.GetLuaTableValueTemplete<int>(_lt,"Times");
		    }
		    return _Times;
		}
		set
		{
		    if ((_mask0 & (1 << 5)) == 0)
		    {
		        _mask0 |= (1 << 5);
		    }
		    _Times = value;
		}
	}
	
	//阶段排序
	public int Schedule
	{
		get
		{
		    if ((_mask0 & (1 << 6)) == 0)
		    {
		        _mask0 |= (1 << 6);
		        _Schedule = this.GetLuaTableValueTemplete<int>(_lt,"Schedule");
		    }
		    return _Schedule;
		}
		set
		{
		    if ((_mask0 & (1 << 6)) == 0)
		    {
		        _mask0 |= (1 << 6);
		    }
		    _Schedule = value;
		}
	}
	
	//Icon
	public string Icon
	{
		get
		{
		    if ((_mask0 & (1 << 7)) == 0)
		    {
		        _mask0 |= (1 << 7);
		        _Icon = GetLuaTableString(_lt,"Icon");
		    }
		    return _Icon;
		}
		set
		{
		    if ((_mask0 & (1 << 7)) == 0)
		    {
		        _mask0 |= (1 << 7);
		    }
		    _Icon = value;
		}
	}
	
	//Icon
	public string IconName
	{
		get
		{
		    if ((_mask0 & (1 << 8)) == 0)
		    {
		        _mask0 |= (1 << 8);
		        _IconName = GetLuaTableString(_lt,"IconName");
		    }
		    return _IconName;
		}
		set
		{
		    if ((_mask0 & (1 << 8)) == 0)
		    {
		        _mask0 |= (1 << 8);
		    }
		    _IconName = value;
		}
	}
	
	//默认选项
	public string defaultOprate
	{
		get
		{
		    if ((_mask0 & (1 << 9)) == 0)
		    {
		        _mask0 |= (1 << 9);
		        _defaultOprate = GetLuaTableString(_lt,"defaultOprate");
		    }
		    return _defaultOprate;
		}
		set
		{
		    if ((_mask0 & (1 << 9)) == 0)
		    {
		        _mask0 |= (1 << 9);
		    }
		    _defaultOprate = value;
		}
	}
	
}
