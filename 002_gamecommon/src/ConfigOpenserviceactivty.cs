/*
 * Wraps one activity row of a Lua config table and exposes thirteen columns as lazily loaded
 * properties. ID, Order, RankID and NpcID are read as ints. The other nine, including StartTime
 * and EndTime, are read as strings through GetLuaTableString. Each getter loads from _lt only
 * while its bit in _mask0 is clear, then sets the bit and returns the cached field from then on. A
 * setter sets the bit too, so an assigned value wins over the table.
 */
using UnityEngine;

/// <summary>
/// StartTime and EndTime are kept exactly as the strings read from the table. This class does no
/// parsing or comparing of them, so any time handling happens wherever they are used.
/// </summary>
public class ConfigOpenserviceactivty : ConfigBase
{
	/// <summary>
	/// Bits 0 to 12 are used, and NpcID is bit 12, which adds 4096. Example: if only Order (4) and
	/// Tips (1024) have been read, _mask0 is 1028. (1028 &gt;&gt; 10 &amp; 1) = 1, so Tips is
	/// returned from cache, while (1028 &gt;&gt; 11 &amp; 1) = 0, so RankID is loaded from _lt.
	/// </summary>
	int _mask0;

	/// <summary>
	/// ID
	/// </summary>
	public override  int ID{get{if ((_mask0 & 1) == 0) { _mask0 += 1; _ID = GetLuaTableValueTemplete<int>(_lt, "ID"); } return _ID;}set{if ((_mask0 & 1) == 0) { _mask0 += 1; }_ID = value;}}

	/// <summary>
	/// 活动名称
	/// </summary>
	public  string Name{get{if ((_mask0 >> 1 & 1) == 0) { _mask0 += 2; _Name = GetLuaTableString(_lt, "Name"); } return _Name;}set{if ((_mask0 >> 1 & 1) == 0) { _mask0 += 2; }_Name = value;}} string _Name;

	/// <summary>
	/// 排序
	/// </summary>
	public  int Order{get{if ((_mask0 >> 2 & 1) == 0) { _mask0 += 4; _Order = GetLuaTableValueTemplete<int>(_lt, "Order"); } return _Order;}set{if ((_mask0 >> 2 & 1) == 0) { _mask0 += 4; }_Order = value;}} int _Order;

	/// <summary>
	/// 参数1
	/// </summary>
	public  string Para{get{if ((_mask0 >> 3 & 1) == 0) { _mask0 += 8; _Para = GetLuaTableString(_lt, "Para"); } return _Para;}set{if ((_mask0 >> 3 & 1) == 0) { _mask0 += 8; }_Para = value;}} string _Para;

	/// <summary>
	/// 参数2
	/// </summary>
	public  string Para2{get{if ((_mask0 >> 4 & 1) == 0) { _mask0 += 16; _Para2 = GetLuaTableString(_lt, "Para2"); } return _Para2;}set{if ((_mask0 >> 4 & 1) == 0) { _mask0 += 16; }_Para2 = value;}} string _Para2;

	/// <summary>
	/// 开始显示时间
	/// </summary>
	public  string StartTime{get{if ((_mask0 >> 5 & 1) == 0) { _mask0 += 32; _StartTime = GetLuaTableString(_lt, "StartTime"); } return _StartTime;}set{if ((_mask0 >> 5 & 1) == 0) { _mask0 += 32; }_StartTime = value;}} string _StartTime;

	/// <summary>
	/// 结束显示时间
	/// </summary>
	public  string EndTime{get{if ((_mask0 >> 6 & 1) == 0) { _mask0 += 64; _EndTime = GetLuaTableString(_lt, "EndTime"); } return _EndTime;}set{if ((_mask0 >> 6 & 1) == 0) { _mask0 += 64; }_EndTime = value;}} string _EndTime;

	/// <summary>
	/// 开服统计图
	/// </summary>
	public  string Pic{get{if ((_mask0 >> 7 & 1) == 0) { _mask0 += 128; _Pic = GetLuaTableString(_lt, "Pic"); } return _Pic;}set{if ((_mask0 >> 7 & 1) == 0) { _mask0 += 128; }_Pic = value;}} string _Pic;

	/// <summary>
	/// 开服文字
	/// </summary>
	public  string TextPic{get{if ((_mask0 >> 8 & 1) == 0) { _mask0 += 256; _TextPic = GetLuaTableString(_lt, "TextPic"); } return _TextPic;}set{if ((_mask0 >> 8 & 1) == 0) { _mask0 += 256; }_TextPic = value;}} string _TextPic;

	/// <summary>
	/// 开服描述
	/// </summary>
	public  string Desc{get{if ((_mask0 >> 9 & 1) == 0) { _mask0 += 512; _Desc = GetLuaTableString(_lt, "Desc"); } return _Desc;}set{if ((_mask0 >> 9 & 1) == 0) { _mask0 += 512; }_Desc = value;}} string _Desc;

	/// <summary>
	/// 活动提示
	/// </summary>
	public  string Tips{get{if ((_mask0 >> 10 & 1) == 0) { _mask0 += 1024; _Tips = GetLuaTableString(_lt, "Tips"); } return _Tips;}set{if ((_mask0 >> 10 & 1) == 0) { _mask0 += 1024; }_Tips = value;}} string _Tips;

	/// <summary>
	/// 排行榜ID
	/// </summary>
	public  int RankID{get{if ((_mask0 >> 11 & 1) == 0) { _mask0 += 2048; _RankID = GetLuaTableValueTemplete<int>(_lt, "RankID"); } return _RankID;}set{if ((_mask0 >> 11 & 1) == 0) { _mask0 += 2048; }_RankID = value;}} int _RankID;

	/// <summary>
	/// 活动NPCID
	/// </summary>
	public  int NpcID{get{if ((_mask0 >> 12 & 1) == 0) { _mask0 += 4096; _NpcID = GetLuaTableValueTemplete<int>(_lt, "NpcID"); } return _NpcID;}set{if ((_mask0 >> 12 & 1) == 0) { _mask0 += 4096; }_NpcID = value;}} int _NpcID;
}
