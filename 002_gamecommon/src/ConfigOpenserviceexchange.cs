/*
 * Wraps one exchange row. ID, Activityid and NumLimit are read as ints, while ExchangeList and
 * NeedItemList are read as unparsed strings. Each column is fetched from _lt on first access and
 * cached under bits 0 to 4 of _mask0.
 */
using UnityEngine;

public class ConfigOpenserviceexchange : ConfigBase
{
	/// <summary>
	/// Example: after ExchangeList (4) and NumLimit (16) are read, the mask is 20, and (20 &gt;&gt;
	/// 3 &amp; 1) = 0, so NeedItemList still loads on its first get.
	/// </summary>
	int _mask0;

	/// <summary>
	/// ID
	/// </summary>
	public override  int ID{get{if ((_mask0 & 1) == 0) { _mask0 += 1; _ID = GetLuaTableValueTemplete<int>(_lt, "ID"); } return _ID;}set{if ((_mask0 & 1) == 0) { _mask0 += 1; }_ID = value;}}

	/// <summary>
	/// 活动ID
	/// </summary>
	public  int Activityid{get{if ((_mask0 >> 1 & 1) == 0) { _mask0 += 2; _Activityid = GetLuaTableValueTemplete<int>(_lt, "Activityid"); } return _Activityid;}set{if ((_mask0 >> 1 & 1) == 0) { _mask0 += 2; }_Activityid = value;}} int _Activityid;

	/// <summary>
	/// 兑换列表
	/// </summary>
	public  string ExchangeList{get{if ((_mask0 >> 2 & 1) == 0) { _mask0 += 4; _ExchangeList = GetLuaTableString(_lt, "ExchangeList"); } return _ExchangeList;}set{if ((_mask0 >> 2 & 1) == 0) { _mask0 += 4; }_ExchangeList = value;}} string _ExchangeList;

	/// <summary>
	/// 需求道具列表
	/// </summary>
	public  string NeedItemList{get{if ((_mask0 >> 3 & 1) == 0) { _mask0 += 8; _NeedItemList = GetLuaTableString(_lt, "NeedItemList"); } return _NeedItemList;}set{if ((_mask0 >> 3 & 1) == 0) { _mask0 += 8; }_NeedItemList = value;}} string _NeedItemList;

	/// <summary>
	/// 兑换次数限制
	/// </summary>
	public  int NumLimit{get{if ((_mask0 >> 4 & 1) == 0) { _mask0 += 16; _NumLimit = GetLuaTableValueTemplete<int>(_lt, "NumLimit"); } return _NumLimit;}set{if ((_mask0 >> 4 & 1) == 0) { _mask0 += 16; }_NumLimit = value;}} int _NumLimit;
}
