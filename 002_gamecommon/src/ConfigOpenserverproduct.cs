/*
 * Wraps one product row of a Lua config table. Every property loads its column from _lt on its
 * first get and caches it, guarded by bits 0 to 8 of _mask0. ItemList is built by
 * GetLuaTable2DListTemplete<int> as a list of int lists and Icon comes from GetLuaTableString. The
 * other seven columns are read as int. A setter marks the same bit, so an assigned value is never
 * replaced by the table value.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The ItemList getter hands back the cached outer list itself. Changes to it or to its inner lists
/// persist on this instance, and a later get does not undo them.
/// </summary>
public class ConfigOpenserverproduct : ConfigBase
{
	/// <summary>
	/// Example: setting Price before reading it adds 8 to _mask0 and stores the value. A later
	/// Price get sees bit 3 set and returns that value, never the one in the table.
	/// </summary>
	int _mask0;

	/// <summary>
	/// ID
	/// </summary>
	public override  int ID{get{if ((_mask0 & 1) == 0) { _mask0 += 1; _ID = GetLuaTableValueTemplete<int>(_lt, "ID"); } return _ID;}set{if ((_mask0 & 1) == 0) { _mask0 += 1; }_ID = value;}}

	/// <summary>
	/// 道具id
	/// </summary>
	public  int ItemID{get{if ((_mask0 >> 1 & 1) == 0) { _mask0 += 2; _ItemID = GetLuaTableValueTemplete<int>(_lt, "ItemID"); } return _ItemID;}set{if ((_mask0 >> 1 & 1) == 0) { _mask0 += 2; }_ItemID = value;}} int _ItemID;

	/// <summary>
	/// 购买上限
	/// </summary>
	public  int BuyLimitCount{get{if ((_mask0 >> 2 & 1) == 0) { _mask0 += 4; _BuyLimitCount = GetLuaTableValueTemplete<int>(_lt, "BuyLimitCount"); } return _BuyLimitCount;}set{if ((_mask0 >> 2 & 1) == 0) { _mask0 += 4; }_BuyLimitCount = value;}} int _BuyLimitCount;

	/// <summary>
	/// 需要花费的水晶
	/// </summary>
	public  int Price{get{if ((_mask0 >> 3 & 1) == 0) { _mask0 += 8; _Price = GetLuaTableValueTemplete<int>(_lt, "Price"); } return _Price;}set{if ((_mask0 >> 3 & 1) == 0) { _mask0 += 8; }_Price = value;}} int _Price;

	/// <summary>
	/// 开服时间范围
	/// </summary>
	public  int NewPrice{get{if ((_mask0 >> 4 & 1) == 0) { _mask0 += 16; _NewPrice = GetLuaTableValueTemplete<int>(_lt, "NewPrice"); } return _NewPrice;}set{if ((_mask0 >> 4 & 1) == 0) { _mask0 += 16; }_NewPrice = value;}} int _NewPrice;

	/// <summary>
	/// 排序ID
	/// </summary>
	public  int IndexId{get{if ((_mask0 >> 5 & 1) == 0) { _mask0 += 32; _IndexId = GetLuaTableValueTemplete<int>(_lt, "IndexId"); } return _IndexId;}set{if ((_mask0 >> 5 & 1) == 0) { _mask0 += 32; }_IndexId = value;}} int _IndexId;

	/// <summary>
	/// 物品列表
	/// </summary>
	public  List<List<int>> ItemList{get{if ((_mask0 >> 6 & 1) == 0) { _mask0 += 64; _ItemList = GetLuaTable2DListTemplete<int>(_lt, "ItemList"); } return _ItemList;}set{if ((_mask0 >> 6 & 1) == 0) { _mask0 += 64; }_ItemList = value;}} List<List<int>> _ItemList;

	/// <summary>
	/// 介绍ID
	/// </summary>
	public  int DescID{get{if ((_mask0 >> 7 & 1) == 0) { _mask0 += 128; _DescID = GetLuaTableValueTemplete<int>(_lt, "DescID"); } return _DescID;}set{if ((_mask0 >> 7 & 1) == 0) { _mask0 += 128; }_DescID = value;}} int _DescID;

	/// <summary>
	/// 图标
	/// </summary>
	public  string Icon{get{if ((_mask0 >> 8 & 1) == 0) { _mask0 += 256; _Icon = GetLuaTableString(_lt, "Icon"); } return _Icon;}set{if ((_mask0 >> 8 & 1) == 0) { _mask0 += 256; }_Icon = value;}} string _Icon;
}
