/*
 * Gives typed, lazily loaded access to one Lua configuration row with skill, level, attribute,
 * condition and power data. On first get each property reads its key from _lt and caches the
 * result. A bit in _mask0 then marks the field as filled so the table is not read again. Setters
 * set that bit too, so a value assigned in code permanently overrides the table for that object.
 */
using XLua;

public class ConfigPassiveskill : ConfigBase
{
	/// <summary>
	/// Bits 0 to 8 map to ID, skillid, career, level, attribute, description, place, condition and
	/// expower; all nine set gives 511.
	/// </summary>
	int _mask0;
	int _skillid;
	int _career;
	int _level;
	string _attribute;
	string _description;
	int _place;
	string _condition;
	int _expower;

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
	
	//对应技能id
	public int skillid
	{
		get
		{
		    if ((_mask0 & (1 << 1)) == 0)
		    {
		        _mask0 |= (1 << 1);
		        _skillid = this.GetLuaTableValueTemplete<int>(_lt,"skillid");
		    }
		    return _skillid;
		}
		set
		{
		    if ((_mask0 & (1 << 1)) == 0)
		    {
		        _mask0 |= (1 << 1);
		    }
		    _skillid = value;
		}
	}
	
	//所属系
	public int career
	{
		get
		{
		    if ((_mask0 & (1 << 2)) == 0)
		    {
		        _mask0 |= (1 << 2);
		        _career = this.GetLuaTableValueTemplete<int>(_lt,"career");
		    }
		    return _career;
		}
		set
		{
		    if ((_mask0 & (1 << 2)) == 0)
		    {
		        _mask0 |= (1 << 2);
		    }
		    _career = value;
		}
	}
	
	//功法等级
	public int level
	{
		get
		{
		    if ((_mask0 & (1 << 3)) == 0)
		    {
		        _mask0 |= (1 << 3);
		        // The lowercase level here is its own column with bit 3, read as an int.
		        _level = this.GetLuaTableValueTemplete<int>(_lt,"level");
		    }
		    return _level;
		}
		set
		{
		    if ((_mask0 & (1 << 3)) == 0)
		    {
		        _mask0 |= (1 << 3);
		    }
		    _level = value;
		}
	}
	
	//属性
	public string attribute
	{
		get
		{
		    if ((_mask0 & (1 << 4)) == 0)
		    {
		        _mask0 |= (1 << 4);
		        _attribute = GetLuaTableString(_lt,"attribute");
		    }
		    return _attribute;
		}
		set
		{
		    if ((_mask0 & (1 << 4)) == 0)
		    {
		        _mask0 |= (1 << 4);
		    }
		    _attribute = value;
		}
	}
	
	//描述
	public string description
	{
		get
		{
		    if ((_mask0 & (1 << 5)) == 0)
		    {
		        _mask0 |= (1 << 5);
		        _description = GetLuaTableString(_lt,"description");
		    }
		    return _description;
		}
		set
		{
		    if ((_mask0 & (1 << 5)) == 0)
		    {
		        _mask0 |= (1 << 5);
		    }
		    _description = value;
		}
	}
	
	//场景
	public int place
	{
		get
		{
		    if ((_mask0 & (1 << 6)) == 0)
		    {
		        _mask0 |= (1 << 6);
		        // Unlike the place column in ConfigOpenserviceland, which is read as text, this
		        // place is fetched as an int.
		        _place = this.GetLuaTableValueTemplete<int>(_lt,"place");
		    }
		    return _place;
		}
		set
		{
		    if ((_mask0 & (1 << 6)) == 0)
		    {
		        _mask0 |= (1 << 6);
		    }
		    _place = value;
		}
	}
	
	//条件
	public string condition
	{
		get
		{
		    if ((_mask0 & (1 << 7)) == 0)
		    {
		        _mask0 |= (1 << 7);
		        _condition = GetLuaTableString(_lt,"condition");
		    }
		    return _condition;
		}
		set
		{
		    if ((_mask0 & (1 << 7)) == 0)
		    {
		        _mask0 |= (1 << 7);
		    }
		    _condition = value;
		}
	}
	
	//主角战力
	public int expower
	{
		get
		{
		    if ((_mask0 & (1 << 8)) == 0)
		    {
		        _mask0 |= (1 << 8);
		        // expower is returned as stored; no other property here is derived from it.
		        _expower = this.GetLuaTableValueTemplete<int>(_lt,"expower");
		    }
		    return _expower;
		}
		set
		{
		    if ((_mask0 & (1 << 8)) == 0)
		    {
		        _mask0 |= (1 << 8);
		    }
		    _expower = value;
		}
	}
	
}
