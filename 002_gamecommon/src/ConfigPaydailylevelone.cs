/*
 * Exposes one Lua configuration row as typed properties: stage, description, a level range, two
 * limits and a nested reward list. Each property reads its key from _lt on first access, caches it
 * in a private field and marks a bit in _mask0. Setters mark the same bit, so assigned values
 * override the table. Item is the one column loaded as a two-level integer list rather than a
 * scalar.
 */
using XLua;
using System.Collections.Generic;

public class ConfigPaydailylevelone : ConfigBase
{
	/// <summary>
	/// Bits 0 to 7 map to ID through Item; reading only Minlevel and Maxlevel leaves 24 (8 + 16).
	/// </summary>
	int _mask0;
	int _Stage;
	string _Desc;
	int _Minlevel;
	int _Maxlevel;
	int _IncreaseLimit;
	int _AccessLimit;
	List<List<int>> _Item;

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
	
	//礼包阶段
	public int Stage
	{
		get
		{
		    if ((_mask0 & (1 << 1)) == 0)
		    {
		        _mask0 |= (1 << 1);
		        _Stage = this.GetLuaTableValueTemplete<int>(_lt,"Stage");
		    }
		    return _Stage;
		}
		set
		{
		    if ((_mask0 & (1 << 1)) == 0)
		    {
		        _mask0 |= (1 << 1);
		    }
		    _Stage = value;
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
	
	//可领取的等级下线
	public int Minlevel
	{
		get
		{
		    if ((_mask0 & (1 << 3)) == 0)
		    {
		        _mask0 |= (1 << 3);
		        // Minlevel and Maxlevel load independently and no ordering between them is
		        // enforced here, so a level check must use both as stored.
		        _Minlevel = this.GetLuaTableValueTemplete<int>(_lt,"Minlevel");
		    }
		    return _Minlevel;
		}
		set
		{
		    if ((_mask0 & (1 << 3)) == 0)
		    {
		        _mask0 |= (1 << 3);
		    }
		    _Minlevel = value;
		}
	}
	
	//可领取的等级上限
	public int Maxlevel
	{
		get
		{
		    if ((_mask0 & (1 << 4)) == 0)
		    {
		        _mask0 |= (1 << 4);
		        _Maxlevel = this.GetLuaTableValueTemplete<int>(_lt,"Maxlevel");
		    }
		    return _Maxlevel;
		}
		set
		{
		    if ((_mask0 & (1 << 4)) == 0)
		    {
		        _mask0 |= (1 << 4);
		    }
		    _Maxlevel = value;
		}
	}
	
	//累计获得的无偿灵玉上限
	public int IncreaseLimit
	{
		get
		{
		    if ((_mask0 & (1 << 5)) == 0)
		    {
		        _mask0 |= (1 << 5);
		        _IncreaseLimit = this.GetLuaTableValueTemplete<int>(_lt,"IncreaseLimit");
		    }
		    return _IncreaseLimit;
		}
		set
		{
		    if ((_mask0 & (1 << 5)) == 0)
		    {
		        _mask0 |= (1 << 5);
		    }
		    _IncreaseLimit = value;
		}
	}
	
	//累计获得的无偿灵玉上限
	public int AccessLimit
	{
		get
		{
		    if ((_mask0 & (1 << 6)) == 0)
		    {
		        _mask0 |= (1 << 6);
		        _AccessLimit = this.GetLuaTableValueTemplete<int>(_lt,"AccessLimit");
		    }
		    return _AccessLimit;
		}
		set
		{
		    if ((_mask0 & (1 << 6)) == 0)
		    {
		        _mask0 |= (1 << 6);
		    }
		    _AccessLimit = value;
		}
	}
	
	//奖励物品和数量
	public List<List<int>> Item
	{
		get
		{
		    if ((_mask0 & (1 << 7)) == 0)
		    {
		        _mask0 |= (1 << 7);
		        // Loaded through GetLuaTable2DListTemplete<int>. The same List instance is cached
		        // and returned on every later get, so any change a caller makes to it is seen by
		        // all later readers until Item is assigned.
		        _Item = this.GetLuaTable2DListTemplete<int>(_lt,"Item");
		    }
		    return _Item;
		}
		set
		{
		    if ((_mask0 & (1 << 7)) == 0)
		    {
		        _mask0 |= (1 << 7);
		    }
		    _Item = value;
		}
	}
	
}
