/*
 * Exposes one Lua configuration row as twelve typed properties: names, times, counts, pictures and
 * several list-like text columns. Each property reads its key from _lt the first time it is read
 * and keeps the result in a private field. A bit in _mask0 marks that field as filled, and setters
 * set the same bit so assigned values override the table. Properties are independent of each
 * other. Reading StartTime, for example, does not load EndTime or RewardTime, and each costs its
 * own table lookup on its first use.
 */
using XLua;

public class ConfigOpenservicerank : ConfigBase
{
	/// <summary>
	/// Uses twelve bits, 0 for ID through 11 for DescList. When every property has been read or
	/// set, the mask equals 4095; bits 12 and up stay unused.
	/// </summary>
	int _mask0;
	string _Name;
	int _StartTime;
	int _EndTime;
	int _RewardTime;
	int _RankNum;
	string _Pic;
	string _Pic2;
	int _Order;
	string _IconList;
	string _OpenWnd;
	string _DescList;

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
	
	//活动名
	public string Name
	{
		get
		{
		    if ((_mask0 & (1 << 1)) == 0)
		    {
		        _mask0 |= (1 << 1);
		        _Name = GetLuaTableString(_lt,"Name");
		    }
		    return _Name;
		}
		set
		{
		    if ((_mask0 & (1 << 1)) == 0)
		    {
		        _mask0 |= (1 << 1);
		    }
		    _Name = value;
		}
	}
	
	//活动开始时间
	public int StartTime
	{
		get
		{
		    if ((_mask0 & (1 << 2)) == 0)
		    {
		        _mask0 |= (1 << 2);
		        // StartTime, EndTime and RewardTime are plain ints as stored in the table; no unit
		        // conversion or ordering check is applied here.
		        _StartTime = this.GetLuaTableValueTemplete<int>(_lt,"StartTime");
		    }
		    return _StartTime;
		}
		set
		{
		    if ((_mask0 & (1 << 2)) == 0)
		    {
		        _mask0 |= (1 << 2);
		    }
		    _StartTime = value;
		}
	}
	
	//活动结束时间
	public int EndTime
	{
		get
		{
		    if ((_mask0 & (1 << 3)) == 0)
		    {
		        _mask0 |= (1 << 3);
		        _EndTime = this.GetLuaTableValueTemplete<int>(_lt,"EndTime");
		    }
		    return _EndTime;
		}
		set
		{
		    if ((_mask0 & (1 << 3)) == 0)
		    {
		        _mask0 |= (1 << 3);
		    }
		    _EndTime = value;
		}
	}
	
	//奖励发放时间
	public int RewardTime
	{
		get
		{
		    if ((_mask0 & (1 << 4)) == 0)
		    {
		        _mask0 |= (1 << 4);
		        _RewardTime = this.GetLuaTableValueTemplete<int>(_lt,"RewardTime");
		    }
		    return _RewardTime;
		}
		set
		{
		    if ((_mask0 & (1 << 4)) == 0)
		    {
		        _mask0 |= (1 << 4);
		    }
		    _RewardTime = value;
		}
	}
	
	//排行人数
	public int RankNum
	{
		get
		{
		    if ((_mask0 & (1 << 5)) == 0)
		    {
		        _mask0 |= (1 << 5);
		        _RankNum = this.GetLuaTableValueTemplete<int>(_lt,"RankNum");
		    }
		    return _RankNum;
		}
		set
		{
		    if ((_mask0 & (1 << 5)) == 0)
		    {
		        _mask0 |= (1 << 5);
		    }
		    _RankNum = value;
		}
	}
	
	//活动图片
	public string Pic
	{
		get
		{
		    if ((_mask0 & (1 << 6)) == 0)
		    {
		        _mask0 |= (1 << 6);
		        // Cached under bit 6, separate from Pic2.
		        _Pic = GetLuaTableString(_lt,"Pic");
		    }
		    return _Pic;
		}
		set
		{
		    if ((_mask0 & (1 << 6)) == 0)
		    {
		        _mask0 |= (1 << 6);
		    }
		    _Pic = value;
		}
	}
	
	//活动图片
	public string Pic2
	{
		get
		{
		    if ((_mask0 & (1 << 7)) == 0)
		    {
		        _mask0 |= (1 << 7);
		        // Pic2 has its own bit 7 and its own "Pic2" key, so it loads independently of Pic
		        // even though both carry the same column note.
		        _Pic2 = GetLuaTableString(_lt,"Pic2");
		    }
		    return _Pic2;
		}
		set
		{
		    if ((_mask0 & (1 << 7)) == 0)
		    {
		        _mask0 |= (1 << 7);
		    }
		    _Pic2 = value;
		}
	}
	
	//排序ID
	public int Order
	{
		get
		{
		    if ((_mask0 & (1 << 8)) == 0)
		    {
		        _mask0 |= (1 << 8);
		        // Order is returned as stored; this class does no sorting with it.
		        _Order = this.GetLuaTableValueTemplete<int>(_lt,"Order");
		    }
		    return _Order;
		}
		set
		{
		    if ((_mask0 & (1 << 8)) == 0)
		    {
		        _mask0 |= (1 << 8);
		    }
		    _Order = value;
		}
	}
	
	//计算类型对应图标
	public string IconList
	{
		get
		{
		    if ((_mask0 & (1 << 9)) == 0)
		    {
		        _mask0 |= (1 << 9);
		        // IconList, OpenWnd and DescList each come back as one undivided string; this
		        // class does no splitting or per-type lookup on them.
		        _IconList = GetLuaTableString(_lt,"IconList");
		    }
		    return _IconList;
		}
		set
		{
		    if ((_mask0 & (1 << 9)) == 0)
		    {
		        _mask0 |= (1 << 9);
		    }
		    _IconList = value;
		}
	}
	
	//计算类型对应窗口
	public string OpenWnd
	{
		get
		{
		    if ((_mask0 & (1 << 10)) == 0)
		    {
		        _mask0 |= (1 << 10);
		        _OpenWnd = GetLuaTableString(_lt,"OpenWnd");
		    }
		    return _OpenWnd;
		}
		set
		{
		    if ((_mask0 & (1 << 10)) == 0)
		    {
		        _mask0 |= (1 << 10);
		    }
		    _OpenWnd = value;
		}
	}
	
	//计算类型，包含前端显示列表文本id
	public string DescList
	{
		get
		{
		    if ((_mask0 & (1 << 11)) == 0)
		    {
		        _mask0 |= (1 << 11);
		        _DescList = GetLuaTableString(_lt,"DescList");
		    }
		    return _DescList;
		}
		set
		{
		    if ((_mask0 & (1 << 11)) == 0)
		    {
		        _mask0 |= (1 << 11);
		    }
		    _DescList = value;
		}
	}
	
}
