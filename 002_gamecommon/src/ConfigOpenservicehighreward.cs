/*
 * Wraps one row of a Lua configuration table as typed properties, loading each column on its first
 * read and caching it in a private field. One bit of _mask0 per property tells whether that field
 * is filled. Setters set the same bit, so an assigned value replaces the table's value for every
 * later read.
 */
using XLua;

public class ConfigOpenservicehighreward : ConfigBase
{
	/// <summary>
	/// Bits 0 to 4 map to ID, ActivityID, Price, ItemList and Desc. For example, after reading only
	/// Price the mask is 4 (1 &lt;&lt; 2).
	/// </summary>
	int _mask0;
	int _ActivityID;
	int _Price;
	string _ItemList;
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
	
	//活动ID
	public int ActivityID
	{
		get
		{
		    if ((_mask0 & (1 << 1)) == 0)
		    {
		        _mask0 |= (1 << 1);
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
	
	//特惠礼包价格
	public int Price
	{
		get
		{
		    if ((_mask0 & (1 << 2)) == 0)
		    {
		        _mask0 |= (1 << 2);
		        _Price = this.GetLuaTableValueTemplete<int>(_lt,"Price");
		    }
		    return _Price;
		}
		set
		{
		    if ((_mask0 & (1 << 2)) == 0)
		    {
		        _mask0 |= (1 << 2);
		    }
		    _Price = value;
		}
	}
	
	//道具奖励,每项以逗号分隔, {ItemID, Num}
	public string ItemList
	{
		get
		{
		    if ((_mask0 & (1 << 3)) == 0)
		    {
		        _mask0 |= (1 << 3);
		        // No parsing happens here: the item list is returned as the single string stored
		        // in the table, not as separate item and count values.
		        _ItemList = GetLuaTableString(_lt,"ItemList");
		    }
		    return _ItemList;
		}
		set
		{
		    if ((_mask0 & (1 << 3)) == 0)
		    {
		        _mask0 |= (1 << 3);
		    }
		    _ItemList = value;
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
