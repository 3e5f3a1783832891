/*
 * Represents one Lua configuration row that describes a rank reward tier through integer bounds,
 * conditions and a description. Each property is read from _lt once, on its first get, and kept in
 * a private field. A bit of _mask0 records that the field is filled. A setter sets that bit and
 * stores the value, so later reads return the assigned value instead of the table's. The bounds
 * come in pairs, Min/Max and ConditionMin/ConditionMax, but each is its own lookup.
 */
using XLua;

public class ConfigOpenservicereward : ConfigBase
{
	/// <summary>
	/// Ten bits in use, ID at bit 0 through ClassItemID at bit 9. For example, reading only Min and
	/// Max leaves 48 (16 + 32).
	/// </summary>
	int _mask0;
	int _RankID;
	int _Level;
	int _IsOnRank;
	int _Min;
	int _Max;
	int _ConditionMin;
	int _ConditionMax;
	string _Desc;
	int _ClassItemID;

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
	
	//排行榜类型
	public int RankID
	{
		get
		{
		    if ((_mask0 & (1 << 1)) == 0)
		    {
		        _mask0 |= (1 << 1);
		        _RankID = this.GetLuaTableValueTemplete<int>(_lt,"RankID");
		    }
		    return _RankID;
		}
		set
		{
		    if ((_mask0 & (1 << 1)) == 0)
		    {
		        _mask0 |= (1 << 1);
		    }
		    _RankID = value;
		}
	}
	
	//奖励等级 1.前100名标准礼包
	public int Level
	{
		get
		{
		    if ((_mask0 & (1 << 2)) == 0)
		    {
		        _mask0 |= (1 << 2);
		        _Level = this.GetLuaTableValueTemplete<int>(_lt,"Level");
		    }
		    return _Level;
		}
		set
		{
		    if ((_mask0 & (1 << 2)) == 0)
		    {
		        _mask0 |= (1 << 2);
		    }
		    _Level = value;
		}
	}
	
	//是否在榜
	public int IsOnRank
	{
		get
		{
		    if ((_mask0 & (1 << 3)) == 0)
		    {
		        _mask0 |= (1 << 3);
		        // Kept as an int, not a bool; whatever number the table holds is returned
		        // unchanged.
		        _IsOnRank = this.GetLuaTableValueTemplete<int>(_lt,"IsOnRank");
		    }
		    return _IsOnRank;
		}
		set
		{
		    if ((_mask0 & (1 << 3)) == 0)
		    {
		        _mask0 |= (1 << 3);
		    }
		    _IsOnRank = value;
		}
	}
	
	//所属范围1
	public int Min
	{
		get
		{
		    if ((_mask0 & (1 << 4)) == 0)
		    {
		        _mask0 |= (1 << 4);
		        // Min and Max load separately, on bits 4 and 5. No ordering between them is
		        // enforced here, so a range test has to use both values exactly as stored.
		        _Min = this.GetLuaTableValueTemplete<int>(_lt,"Min");
		    }
		    return _Min;
		}
		set
		{
		    if ((_mask0 & (1 << 4)) == 0)
		    {
		        _mask0 |= (1 << 4);
		    }
		    _Min = value;
		}
	}
	
	//所属范围2
	public int Max
	{
		get
		{
		    if ((_mask0 & (1 << 5)) == 0)
		    {
		        _mask0 |= (1 << 5);
		        _Max = this.GetLuaTableValueTemplete<int>(_lt,"Max");
		    }
		    return _Max;
		}
		set
		{
		    if ((_mask0 & (1 << 5)) == 0)
		    {
		        _mask0 |= (1 << 5);
		    }
		    _Max = value;
		}
	}
	
	//领奖要求1
	public int ConditionMin
	{
		get
		{
		    if ((_mask0 & (1 << 6)) == 0)
		    {
		        _mask0 |= (1 << 6);
		        _ConditionMin = this.GetLuaTableValueTemplete<int>(_lt,"ConditionMin");
		    }
		    return _ConditionMin;
		}
		set
		{
		    if ((_mask0 & (1 << 6)) == 0)
		    {
		        _mask0 |= (1 << 6);
		    }
		    _ConditionMin = value;
		}
	}
	
	//领奖要求2
	public int ConditionMax
	{
		get
		{
		    if ((_mask0 & (1 << 7)) == 0)
		    {
		        _mask0 |= (1 << 7);
		        // As with Min and Max, reading ConditionMin does not load this one; each has its
		        // own bit and table key.
		        _ConditionMax = this.GetLuaTableValueTemplete<int>(_lt,"ConditionMax");
		    }
		    return _ConditionMax;
		}
		set
		{
		    if ((_mask0 & (1 << 7)) == 0)
		    {
		        _mask0 |= (1 << 7);
		    }
		    _ConditionMax = value;
		}
	}
	
	//排名时的描述
	public string Desc
	{
		get
		{
		    if ((_mask0 & (1 << 8)) == 0)
		    {
		        _mask0 |= (1 << 8);
		        _Desc = GetLuaTableString(_lt,"Desc");
		    }
		    return _Desc;
		}
		set
		{
		    if ((_mask0 & (1 << 8)) == 0)
		    {
		        _mask0 |= (1 << 8);
		    }
		    _Desc = value;
		}
	}
	
	//感谢公主的皓月之石替代配置
	public int ClassItemID
	{
		get
		{
		    if ((_mask0 & (1 << 9)) == 0)
		    {
		        _mask0 |= (1 << 9);
		        // Read as an int item id from the "ClassItemID" key and cached under bit 9.
		        _ClassItemID = this.GetLuaTableValueTemplete<int>(_lt,"ClassItemID");
		    }
		    return _ClassItemID;
		}
		set
		{
		    if ((_mask0 & (1 << 9)) == 0)
		    {
		        _mask0 |= (1 << 9);
		    }
		    _ClassItemID = value;
		}
	}
	
}
