/*
 * Wraps one guild row of a Lua config table with eight columns. Desc is the only string; ID, Type,
 * Data, Data1, OrderID, ClassItemID and Num are ints. Each getter reads its column from _lt once,
 * when its bit in _mask0 is clear, and then returns the cached field. Setters mark the bit as
 * well.
 */
using System;
using UnityEngine;

/// <summary>
/// Data and Data1 are separate columns that are read independently. Nothing here relates them to
/// each other or to Type.
/// </summary>
public class ConfigOpenserviceguild : ConfigBase
{
	/// <summary>
	/// Bits 0 to 7 are used, one per property. Num is bit 7 and adds 128, so a mask of 255 means
	/// every property has been loaded or set.
	/// </summary>
	int _mask0;

	/// <summary>
	/// ID
	/// </summary>
	public override  int ID{get{if ((_mask0 & 1) == 0) { _mask0 += 1; _ID = GetLuaTableValueTemplete<int>(_lt, "ID"); } return _ID;}set{if ((_mask0 & 1) == 0) { _mask0 += 1; }_ID = value;}}

	/// <summary>
	/// 类型
	/// </summary>
	public  int Type{get{if ((_mask0 >> 1 & 1) == 0) { _mask0 += 2; _Type = GetLuaTableValueTemplete<int>(_lt, "Type"); } return _Type;}set{if ((_mask0 >> 1 & 1) == 0) { _mask0 += 2; }_Type = value;}} int _Type;

	/// <summary>
	/// 描述
	/// </summary>
	public  string Desc{get{if ((_mask0 >> 2 & 1) == 0) { _mask0 += 4; _Desc = GetLuaTableString(_lt, "Desc"); } return _Desc;}set{if ((_mask0 >> 2 & 1) == 0) { _mask0 += 4; }_Desc = value;}} string _Desc;

	/// <summary>
	/// 数值
	/// </summary>
	public  int Data{get{if ((_mask0 >> 3 & 1) == 0) { _mask0 += 8; _Data = GetLuaTableValueTemplete<int>(_lt, "Data"); } return _Data;}set{if ((_mask0 >> 3 & 1) == 0) { _mask0 += 8; }_Data = value;}} int _Data;

	/// <summary>
	/// 数值2
	/// </summary>
	public  int Data1{get{if ((_mask0 >> 4 & 1) == 0) { _mask0 += 16; _Data1 = GetLuaTableValueTemplete<int>(_lt, "Data1"); } return _Data1;}set{if ((_mask0 >> 4 & 1) == 0) { _mask0 += 16; }_Data1 = value;}} int _Data1;

	/// <summary>
	/// 序列ID
	/// </summary>
	public  int OrderID{get{if ((_mask0 >> 5 & 1) == 0) { _mask0 += 32; _OrderID = GetLuaTableValueTemplete<int>(_lt, "OrderID"); } return _OrderID;}set{if ((_mask0 >> 5 & 1) == 0) { _mask0 += 32; }_OrderID = value;}} int _OrderID;

	/// <summary>
	/// 称号ID
	/// </summary>
	public  int ClassItemID{get{if ((_mask0 >> 6 & 1) == 0) { _mask0 += 64; _ClassItemID = GetLuaTableValueTemplete<int>(_lt, "ClassItemID"); } return _ClassItemID;}set{if ((_mask0 >> 6 & 1) == 0) { _mask0 += 64; }_ClassItemID = value;}} int _ClassItemID;

	/// <summary>
	/// 数量
	/// </summary>
	public  int Num{get{if ((_mask0 >> 7 & 1) == 0) { _mask0 += 128; _Num = GetLuaTableValueTemplete<int>(_lt, "Num"); } return _Num;}set{if ((_mask0 >> 7 & 1) == 0) { _mask0 += 128; }_Num = value;}} int _Num;
}
