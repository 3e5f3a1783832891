/*
 * Holds one NPC row of a Lua config table and reads each column from _lt only when its property is
 * first used. Twenty-three properties share the single _mask0 flag word, one bit each, from ID at
 * bit 0 to TransportToXY at bit 22. A getter loads and caches its value when its bit is clear; a
 * setter marks the bit and overrides the stored value. Scalar columns use GetLuaTableValueTemplete
 * with int or float and text columns use GetLuaTableString. CrossSForbiden and TransportToXY use
 * GetLuaTable1DListTemplete<int>. The two constants give named values that existAll can be
 * compared with.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The list getters return the cached list object itself. A caller that changes CrossSForbiden or
/// TransportToXY therefore changes what every later read on this instance sees, and nothing reloads
/// it from _lt. ScaleUIValue, ScaleValue and CheckDis are read directly as float. An int mask holds
/// 32 flag bits, so this single-mask scheme covers at most 32 properties; 23 are in use here.
/// </summary>
public class ConfigNpc : ConfigBase
{
	/// <summary>
	/// existAll values: the NPC is created only while its task is accepted (or accepted and done).
	/// </summary>
	public const int CREATE_BY_ACCEPT = 1;
	/// <summary>
	/// Nothing in this class checks existAll against these constants, so a table value other than 1
	/// or 2 simply matches neither. Because they are const, their values are compiled into any code
	/// that reads them, and changing them requires rebuilding those callers.
	/// </summary>
	public const int CREATE_BY_ACCEPT_OVER = 2;

	/// <summary>
	/// Property n owns bit n and adds 2^n when first loaded or set. For example, MapID is bit 12
	/// and adds 4096. After ID (1), Name (2) and MapID (4096) have been read, the mask is 4099.
	/// (4099 &gt;&gt; 12 &amp; 1) = 1, so MapID returns its cached value, while (4099 &gt;&gt; 2
	/// &amp; 1) = 0, so the next read of Type still loads from the table.
	/// </summary>
	int _mask0;

	/// <summary>
	/// ID
	/// </summary>
	public override  int ID{get{if ((_mask0 & 1) == 0) { _mask0 += 1; _ID = GetLuaTableValueTemplete<int>(_lt, "ID"); } return _ID;}set{if ((_mask0 & 1) == 0) { _mask0 += 1; }_ID = value;}}

	/// <summary>
	/// 名称
	/// </summary>
	public  string Name{get{if ((_mask0 >> 1 & 1) == 0) { _mask0 += 2; _Name = GetLuaTableString(_lt, "Name"); } return _Name;}set{if ((_mask0 >> 1 & 1) == 0) { _mask0 += 2; }_Name = value;}} string _Name;

	/// <summary>
	/// npc类型Npc：1 普通npc、2 瓦尔玛npc、3 传送点、 4 乱舞
	/// </summary>
	public  int Type{get{if ((_mask0 >> 2 & 1) == 0) { _mask0 += 4; _Type = GetLuaTableValueTemplete<int>(_lt, "Type"); } return _Type;}set{if ((_mask0 >> 2 & 1) == 0) { _mask0 += 4; }_Type = value;}} int _Type;

	/// <summary>
	/// 漂浮类型：0 1 2 3 4 5
	/// </summary>
	public  int Floating{get{if ((_mask0 >> 3 & 1) == 0) { _mask0 += 8; _Floating = GetLuaTableValueTemplete<int>(_lt, "Floating"); } return _Floating;}set{if ((_mask0 >> 3 & 1) == 0) { _mask0 += 8; }_Floating = value;}} int _Floating;

	/// <summary>
	/// 装饰
	/// </summary>
	public  int Decoration{get{if ((_mask0 >> 4 & 1) == 0) { _mask0 += 16; _Decoration = GetLuaTableValueTemplete<int>(_lt, "Decoration"); } return _Decoration;}set{if ((_mask0 >> 4 & 1) == 0) { _mask0 += 16; }_Decoration = value;}} int _Decoration;

	/// <summary>
	/// 模型ID
	/// </summary>
	public  int ResID{get{if ((_mask0 >> 5 & 1) == 0) { _mask0 += 32; _ResID = GetLuaTableValueTemplete<int>(_lt, "ResID"); } return _ResID;}set{if ((_mask0 >> 5 & 1) == 0) { _mask0 += 32; }_ResID = value;}} int _ResID;

	/// <summary>
	/// 首次对话
	/// </summary>
	public  int readyDialog{get{if ((_mask0 >> 6 & 1) == 0) { _mask0 += 64; _readyDialog = GetLuaTableValueTemplete<int>(_lt, "readyDialog"); } return _readyDialog;}set{if ((_mask0 >> 6 & 1) == 0) { _mask0 += 64; }_readyDialog = value;}} int _readyDialog;

	/// <summary>
	/// 称谓
	/// </summary>
	public  string ExName{get{if ((_mask0 >> 7 & 1) == 0) { _mask0 += 128; _ExName = GetLuaTableString(_lt, "ExName"); } return _ExName;}set{if ((_mask0 >> 7 & 1) == 0) { _mask0 += 128; }_ExName = value;}} string _ExName;

	/// <summary>
	/// 默认查找全部
	/// </summary>
	public  int existAll{get{if ((_mask0 >> 8 & 1) == 0) { _mask0 += 256; _existAll = GetLuaTableValueTemplete<int>(_lt, "existAll"); } return _existAll;}set{if ((_mask0 >> 8 & 1) == 0) { _mask0 += 256; }_existAll = value;}} int _existAll;

	/// <summary>
	/// UI显示跳跃值
	/// </summary>
	public  float ScaleUIValue{get{if ((_mask0 >> 9 & 1) == 0) { _mask0 += 512; _ScaleUIValue = GetLuaTableValueTemplete<float>(_lt, "ScaleUIValue"); } return _ScaleUIValue;}set{if ((_mask0 >> 9 & 1) == 0) { _mask0 += 512; }_ScaleUIValue = value;}} float _ScaleUIValue;

	/// <summary>
	/// 跳跃值
	/// </summary>
	public  float ScaleValue{get{if ((_mask0 >> 10 & 1) == 0) { _mask0 += 1024; _ScaleValue = GetLuaTableValueTemplete<float>(_lt, "ScaleValue"); } return _ScaleValue;}set{if ((_mask0 >> 10 & 1) == 0) { _mask0 += 1024; }_ScaleValue = value;}} float _ScaleValue;

	/// <summary>
	/// 碰撞距离
	/// </summary>
	public  float CheckDis{get{if ((_mask0 >> 11 & 1) == 0) { _mask0 += 2048; _CheckDis = GetLuaTableValueTemplete<float>(_lt, "CheckDis"); } return _CheckDis;}set{if ((_mask0 >> 11 & 1) == 0) { _mask0 += 2048; }_CheckDis = value;}} float _CheckDis;

	/// <summary>
	/// 地图ID
	/// </summary>
	public  int MapID{get{if ((_mask0 >> 12 & 1) == 0) { _mask0 += 4096; _MapID = GetLuaTableValueTemplete<int>(_lt, "MapID"); } return _MapID;}set{if ((_mask0 >> 12 & 1) == 0) { _mask0 += 4096; }_MapID = value;}} int _MapID;

	/// <summary>
	/// 头像ID
	/// </summary>
	public  string HeaderIcon{get{if ((_mask0 >> 13 & 1) == 0) { _mask0 += 8192; _HeaderIcon = GetLuaTableString(_lt, "HeaderIcon"); } return _HeaderIcon;}set{if ((_mask0 >> 13 & 1) == 0) { _mask0 += 8192; }_HeaderIcon = value;}} string _HeaderIcon;

	/// <summary>
	/// 卖的商品ID
	/// </summary>
	public  string StoreItems{get{if ((_mask0 >> 14 & 1) == 0) { _mask0 += 16384; _StoreItems = GetLuaTableString(_lt, "StoreItems"); } return _StoreItems;}set{if ((_mask0 >> 14 & 1) == 0) { _mask0 += 16384; }_StoreItems = value;}} string _StoreItems;

	/// <summary>
	/// 使用需求
	/// </summary>
	public  int EnterIm{get{if ((_mask0 >> 15 & 1) == 0) { _mask0 += 32768; _EnterIm = GetLuaTableValueTemplete<int>(_lt, "EnterIm"); } return _EnterIm;}set{if ((_mask0 >> 15 & 1) == 0) { _mask0 += 32768; }_EnterIm = value;}} int _EnterIm;

	/// <summary>
	/// 副本ID
	/// </summary>
	public  int CopyId{get{if ((_mask0 >> 16 & 1) == 0) { _mask0 += 65536; _CopyId = GetLuaTableValueTemplete<int>(_lt, "CopyId"); } return _CopyId;}set{if ((_mask0 >> 16 & 1) == 0) { _mask0 += 65536; }_CopyId = value;}} int _CopyId;

	/// <summary>
	/// 对话ID
	/// </summary>
	public  string Dialogs{get{if ((_mask0 >> 17 & 1) == 0) { _mask0 += 131072; _Dialogs = GetLuaTableString(_lt, "Dialogs"); } return _Dialogs;}set{if ((_mask0 >> 17 & 1) == 0) { _mask0 += 131072; }_Dialogs = value;}} string _Dialogs;

	/// <summary>
	/// 功能ID
	/// </summary>
	public  string Functions{get{if ((_mask0 >> 18 & 1) == 0) { _mask0 += 262144; _Functions = GetLuaTableString(_lt, "Functions"); } return _Functions;}set{if ((_mask0 >> 18 & 1) == 0) { _mask0 += 262144; }_Functions = value;}} string _Functions;

	/// <summary>
	/// 说话气泡
	/// </summary>
	public  string BubbleDialogs{get{if ((_mask0 >> 19 & 1) == 0) { _mask0 += 524288; _BubbleDialogs = GetLuaTableString(_lt, "BubbleDialogs"); } return _BubbleDialogs;}set{if ((_mask0 >> 19 & 1) == 0) { _mask0 += 524288; }_BubbleDialogs = value;}} string _BubbleDialogs;

	/// <summary>
	/// 禁止寻路地图列表
	/// </summary>
	public  List<int> CrossSForbiden{get{if ((_mask0 >> 20 & 1) == 0) { _mask0 += 1048576; _CrossSForbiden = GetLuaTable1DListTemplete<int>(_lt, "CrossSForbiden"); } return _CrossSForbiden;}set{if ((_mask0 >> 20 & 1) == 0) { _mask0 += 1048576; }_CrossSForbiden = value;}} List<int> _CrossSForbiden;

	/// <summary>
	/// NPC类型图标
	/// </summary>
	public  string npcTypeIcon{get{if ((_mask0 >> 21 & 1) == 0) { _mask0 += 2097152; _npcTypeIcon = GetLuaTableString(_lt, "npcTypeIcon"); } return _npcTypeIcon;}set{if ((_mask0 >> 21 & 1) == 0) { _mask0 += 2097152; }_npcTypeIcon = value;}} string _npcTypeIcon;

	/// <summary>
	/// 寻路传送传送点
	/// </summary>
	public  List<int> TransportToXY{get{if ((_mask0 >> 22 & 1) == 0) { _mask0 += 4194304; _TransportToXY = GetLuaTable1DListTemplete<int>(_lt, "TransportToXY"); } return _TransportToXY;}set{if ((_mask0 >> 22 & 1) == 0) { _mask0 += 4194304; }_TransportToXY = value;}} List<int> _TransportToXY;
}
