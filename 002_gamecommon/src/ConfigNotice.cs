/*
 * Wraps one notice row of a Lua config table and exposes its columns as properties that are read
 * lazily and then cached. Each getter tests its own bit in _mask0. On the first read it sets that
 * bit and pulls the value from _lt by column key, and later reads return the cached field. A
 * setter also sets the bit, so a value assigned before any read replaces the table value for good.
 */
using UnityEngine;

/// <summary>
/// Nine properties use bits 0 through 8 of _mask0, one bit each in declaration order. ID overrides
/// the base member and keeps its value in _ID, which is not declared in this class. The start
/// fields month, day, hour and min come back as separate ints and are not combined here.
/// </summary>
public class ConfigNotice : ConfigBase
{
	/// <summary>
	/// Bit n set means property n already holds its value. Adding 2^n instead of OR-ing is correct
	/// only because every path checks that the bit is clear first. Example: after ID and title are
	/// read, the mask is 1 + 4 = 5, so (5 &gt;&gt; 1 &amp; 1) is 0 and the next read of type still
	/// goes to the table.
	/// </summary>
	int _mask0;

	/// <summary>
	/// id
	/// </summary>
	public override  int ID{get{if ((_mask0 & 1) == 0) { _mask0 += 1; _ID = GetLuaTableValueTemplete<int>(_lt, "ID"); } return _ID;}set{if ((_mask0 & 1) == 0) { _mask0 += 1; }_ID = value;}}

	/// <summary>
	/// 类型 1：弹窗 2：跑马灯
	/// </summary>
	public  int type{get{if ((_mask0 >> 1 & 1) == 0) { _mask0 += 2; _type = GetLuaTableValueTemplete<int>(_lt, "type"); } return _type;}set{if ((_mask0 >> 1 & 1) == 0) { _mask0 += 2; }_type = value;}} int _type;

	/// <summary>
	/// 标题
	/// </summary>
	public  string title{get{if ((_mask0 >> 2 & 1) == 0) { _mask0 += 4; _title = GetLuaTableString(_lt, "title"); } return _title;}set{if ((_mask0 >> 2 & 1) == 0) { _mask0 += 4; }_title = value;}} string _title;

	/// <summary>
	/// 内容
	/// </summary>
	public  string content{get{if ((_mask0 >> 3 & 1) == 0) { _mask0 += 8; _content = GetLuaTableString(_lt, "content"); } return _content;}set{if ((_mask0 >> 3 & 1) == 0) { _mask0 += 8; }_content = value;}} string _content;

	/// <summary>
	/// 开始月份
	/// </summary>
	public  int month{get{if ((_mask0 >> 4 & 1) == 0) { _mask0 += 16; _month = GetLuaTableValueTemplete<int>(_lt, "month"); } return _month;}set{if ((_mask0 >> 4 & 1) == 0) { _mask0 += 16; }_month = value;}} int _month;

	/// <summary>
	/// 开始天
	/// </summary>
	public  int day{get{if ((_mask0 >> 5 & 1) == 0) { _mask0 += 32; _day = GetLuaTableValueTemplete<int>(_lt, "day"); } return _day;}set{if ((_mask0 >> 5 & 1) == 0) { _mask0 += 32; }_day = value;}} int _day;

	/// <summary>
	/// 开始小时
	/// </summary>
	public  int hour{get{if ((_mask0 >> 6 & 1) == 0) { _mask0 += 64; _hour = GetLuaTableValueTemplete<int>(_lt, "hour"); } return _hour;}set{if ((_mask0 >> 6 & 1) == 0) { _mask0 += 64; }_hour = value;}} int _hour;

	/// <summary>
	/// 开始分钟
	/// </summary>
	public  int min{get{if ((_mask0 >> 7 & 1) == 0) { _mask0 += 128; _min = GetLuaTableValueTemplete<int>(_lt, "min"); } return _min;}set{if ((_mask0 >> 7 & 1) == 0) { _mask0 += 128; }_min = value;}} int _min;

	/// <summary>
	/// 是否激活
	/// </summary>
	public  int isActive{get{if ((_mask0 >> 8 & 1) == 0) { _mask0 += 256; _isActive = GetLuaTableValueTemplete<int>(_lt, "isActive"); } return _isActive;}set{if ((_mask0 >> 8 & 1) == 0) { _mask0 += 256; }_isActive = value;}} int _isActive;
}
