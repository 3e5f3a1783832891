/*
 * Lazily exposes one map configuration row whose columns live in the ConfigBase Lua table _lt. The
 * columns cover names, resource and type ids, several raw data strings, rule switches stored as
 * ints, and list, map and 2D list values. Thirty-nine properties need more flags than one int
 * holds. ID through showskillinfo use all 32 bits of _mask0, and the other seven use bits 0 to 6
 * of _mask1. Every getter loads its column at most once, and every setter marks the flag so a
 * later get returns the assigned value instead of the table's.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LitJson;

public class ConfigMapconfig : ConfigBase
{
	/// <summary>
	/// All 32 bits are used. Once showskillinfo's flag (bit 31) is set the value is negative, and
	/// the shift tests below still read it correctly.
	/// </summary>
	private int _mask0;
	/// <summary>
	/// Continues the flags after _mask0 is full, from bit 0 for smallmapinfo through bit 6 for
	/// ShowItemIntoBag.
	/// </summary>
	private int _mask1;

	public override int ID {
		get {
			if((_mask0 & 1) == 0)
			{
				// Example: a fresh row has _mask0 equal to 0. Reading ID makes it 1, and a second
				// read sees bit 0 set and returns _ID without touching _lt.
				_mask0 ++;
				_ID =  this.GetLuaTableValueTemplete<int>(_lt, "ID");
			}
			return _ID;
		}
		set {
			if((_mask0 & 1) == 0)
			{
				_mask0 ++;
			}
			// _ID is not declared in this class. Code that reads that field directly bypasses this
			// flag and sees whatever it holds before the first get.
			_ID = value;
		}
	}
	private string _Name;
	public string Name {
		get {
			if((_mask0 >> 1 & 1) == 0)
			{
				_mask0 += 2;
				// String columns go through GetLuaTableString, while numbers, lists and maps use
				// the generic helpers.
				_Name =  GetLuaTableString(_lt, "Name");
			}
			return _Name;
		}
		set {
			if((_mask0 >> 1 & 1) == 0)
			{
				_mask0 += 2;
			}
			_Name = value;
		}
	}
	private string _Desc;
	public string Desc {
		get {
			if((_mask0 >> 2 & 1) == 0)
			{
				_mask0 += 4;
				_Desc =  GetLuaTableString(_lt, "Desc");
			}
			return _Desc;
		}
		set {
			if((_mask0 >> 2 & 1) == 0)
			{
				_mask0 += 4;
			}
			_Desc = value;
		}
	}
	private int _mapResourceId;
	public int mapResourceId {
		get {
			if((_mask0 >> 3 & 1) == 0)
			{
				_mask0 += 8;
				_mapResourceId =  this.GetLuaTableValueTemplete<int>(_lt, "mapResourceId");
			}
			return _mapResourceId;
		}
		set {
			if((_mask0 >> 3 & 1) == 0)
			{
				_mask0 += 8;
			}
			_mapResourceId = value;
		}
	}
	private short _Type;
	public short Type {
		get {
			if((_mask0 >> 4 & 1) == 0)
			{
				_mask0 += 16;
				// Type is requested from the helper as a short, unlike the int ids around it.
				_Type =  this.GetLuaTableValueTemplete<short>(_lt, "Type");
			}
			return _Type;
		}
		set {
			if((_mask0 >> 4 & 1) == 0)
			{
				_mask0 += 16;
			}
			_Type = value;
		}
	}
	private int _subType;
	public int subType {
		get {
			if((_mask0 >> 5 & 1) == 0)
			{
				_mask0 += 32;
				_subType =  this.GetLuaTableValueTemplete<int>(_lt, "subType");
			}
			return _subType;
		}
		set {
			if((_mask0 >> 5 & 1) == 0)
			{
				_mask0 += 32;
			}
			_subType = value;
		}
	}
	private int _iswild;
	public int iswild {
		get {
			if((_mask0 >> 6 & 1) == 0)
			{
				_mask0 += 64;
				// iswild and the other switch-like columns here are plain ints. The getter returns
				// whatever number the table holds, with no mapping to bool.
				_iswild =  this.GetLuaTableValueTemplete<int>(_lt, "iswild");
			}
			return _iswild;
		}
		set {
			if((_mask0 >> 6 & 1) == 0)
			{
				_mask0 += 64;
			}
			_iswild = value;
		}
	}
	private string _npcData;
	public string npcData {
		get {
			if((_mask0 >> 7 & 1) == 0)
			{
				_mask0 += 128;
				// npcData and the other Data columns that follow are cached as raw strings, and
				// nothing in this class parses them.
				_npcData =  GetLuaTableString(_lt, "npcData");
			}
			return _npcData;
		}
		set {
			if((_mask0 >> 7 & 1) == 0)
			{
				_mask0 += 128;
			}
			_npcData = value;
		}
	}
	private string _monsterData;
	public string monsterData {
		get {
			if((_mask0 >> 8 & 1) == 0)
			{
				_mask0 += 256;
				_monsterData =  GetLuaTableString(_lt, "monsterData");
			}
			return _monsterData;
		}
		set {
			if((_mask0 >> 8 & 1) == 0)
			{
				_mask0 += 256;
			}
			_monsterData = value;
		}
	}
	private string _transportData;
	public string transportData {
		get {
			if((_mask0 >> 9 & 1) == 0)
			{
				_mask0 += 512;
				_transportData =  GetLuaTableString(_lt, "transportData");
			}
			return _transportData;
		}
		set {
			if((_mask0 >> 9 & 1) == 0)
			{
				_mask0 += 512;
			}
			_transportData = value;
		}
	}
	private string _birthPointData;
	public string birthPointData {
		get {
			if((_mask0 >> 10 & 1) == 0)
			{
				_mask0 += 1024;
				_birthPointData =  GetLuaTableString(_lt, "birthPointData");
			}
			return _birthPointData;
		}
		set {
			if((_mask0 >> 10 & 1) == 0)
			{
				_mask0 += 1024;
			}
			_birthPointData = value;
		}
	}
	private string _TrapData;
	public string TrapData {
		get {
			if((_mask0 >> 11 & 1) == 0)
			{
				_mask0 += 2048;
				_TrapData =  GetLuaTableString(_lt, "TrapData");
			}
			return _TrapData;
		}
		set {
			if((_mask0 >> 11 & 1) == 0)
			{
				_mask0 += 2048;
			}
			_TrapData = value;
		}
	}
	private string _SoundData;
	public string SoundData {
		get {
			if((_mask0 >> 12 & 1) == 0)
			{
				_mask0 += 4096;
				_SoundData =  GetLuaTableString(_lt, "SoundData");
			}
			return _SoundData;
		}
		set {
			if((_mask0 >> 12 & 1) == 0)
			{
				_mask0 += 4096;
			}
			_SoundData = value;
		}
	}
	private string _IntersData;
	public string IntersData {
		get {
			if((_mask0 >> 13 & 1) == 0)
			{
				_mask0 += 8192;
				_IntersData =  GetLuaTableString(_lt, "IntersData");
			}
			return _IntersData;
		}
		set {
			if((_mask0 >> 13 & 1) == 0)
			{
				_mask0 += 8192;
			}
			_IntersData = value;
		}
	}
	private int _DarkMineId;
	public int DarkMineId {
		get {
			if((_mask0 >> 14 & 1) == 0)
			{
				_mask0 += 16384;
				_DarkMineId =  this.GetLuaTableValueTemplete<int>(_lt, "DarkMineId");
			}
			return _DarkMineId;
		}
		set {
			if((_mask0 >> 14 & 1) == 0)
			{
				_mask0 += 16384;
			}
			_DarkMineId = value;
		}
	}
	private string _TreasureData;
	public string TreasureData {
		get {
			if((_mask0 >> 15 & 1) == 0)
			{
				_mask0 += 32768;
				_TreasureData =  GetLuaTableString(_lt, "TreasureData");
			}
			return _TreasureData;
		}
		set {
			if((_mask0 >> 15 & 1) == 0)
			{
				_mask0 += 32768;
			}
			_TreasureData = value;
		}
	}
	private int _RevivalType;
	public int RevivalType {
		get {
			if((_mask0 >> 16 & 1) == 0)
			{
				_mask0 += 65536;
				_RevivalType =  this.GetLuaTableValueTemplete<int>(_lt, "RevivalType");
			}
			return _RevivalType;
		}
		set {
			if((_mask0 >> 16 & 1) == 0)
			{
				_mask0 += 65536;
			}
			_RevivalType = value;
		}
	}
	private int _TeamLeave;
	public int TeamLeave {
		get {
			if((_mask0 >> 17 & 1) == 0)
			{
				_mask0 += 131072;
				_TeamLeave =  this.GetLuaTableValueTemplete<int>(_lt, "TeamLeave");
			}
			return _TeamLeave;
		}
		set {
			if((_mask0 >> 17 & 1) == 0)
			{
				_mask0 += 131072;
			}
			_TeamLeave = value;
		}
	}
	private int _WalkableLayer;
	public int WalkableLayer {
		get {
			if((_mask0 >> 18 & 1) == 0)
			{
				_mask0 += 262144;
				_WalkableLayer =  this.GetLuaTableValueTemplete<int>(_lt, "WalkableLayer");
			}
			return _WalkableLayer;
		}
		set {
			if((_mask0 >> 18 & 1) == 0)
			{
				_mask0 += 262144;
			}
			_WalkableLayer = value;
		}
	}
	private Dictionary<int, int> _BrushWood;
	public Dictionary<int, int> BrushWood {
		get {
			if((_mask0 >> 19 & 1) == 0)
			{
				_mask0 += 524288;
				// BrushWood is read as an int-to-int map in one call, and the same Dictionary
				// instance is returned on every later get.
				_BrushWood =  this.GetLuaTableMapTemplete<int,int>(_lt, "BrushWood");
			}
			return _BrushWood;
		}
		set {
			if((_mask0 >> 19 & 1) == 0)
			{
				_mask0 += 524288;
			}
			_BrushWood = value;
		}
	}
	private int _IsBanTeam;
	public int IsBanTeam {
		get {
			if((_mask0 >> 20 & 1) == 0)
			{
				_mask0 += 1048576;
				_IsBanTeam =  this.GetLuaTableValueTemplete<int>(_lt, "IsBanTeam");
			}
			return _IsBanTeam;
		}
		set {
			if((_mask0 >> 20 & 1) == 0)
			{
				_mask0 += 1048576;
			}
			_IsBanTeam = value;
		}
	}
	private string _listWalkAbleNodes;
	public string listWalkAbleNodes {
		get {
			if((_mask0 >> 21 & 1) == 0)
			{
				// 2097152 is 1 << 21, matching the shift in the test above. Every flag constant
				// here is 2 raised to its bit index.
				_mask0 += 2097152;
				_listWalkAbleNodes =  GetLuaTableString(_lt, "listWalkAbleNodes");
			}
			return _listWalkAbleNodes;
		}
		set {
			if((_mask0 >> 21 & 1) == 0)
			{
				_mask0 += 2097152;
			}
			_listWalkAbleNodes = value;
		}
	}
	private int _InitialAnger;
	public int InitialAnger {
		get {
			if((_mask0 >> 22 & 1) == 0)
			{
				_mask0 += 4194304;
				_InitialAnger =  this.GetLuaTableValueTemplete<int>(_lt, "InitialAnger");
			}
			return _InitialAnger;
		}
		set {
			if((_mask0 >> 22 & 1) == 0)
			{
				_mask0 += 4194304;
			}
			_InitialAnger = value;
		}
	}
	private int _autoFightType;
	public int autoFightType {
		get {
			if((_mask0 >> 23 & 1) == 0)
			{
				_mask0 += 8388608;
				_autoFightType =  this.GetLuaTableValueTemplete<int>(_lt, "autoFightType");
			}
			return _autoFightType;
		}
		set {
			if((_mask0 >> 23 & 1) == 0)
			{
				_mask0 += 8388608;
			}
			_autoFightType = value;
		}
	}
	private int _LevelNeed;
	public int LevelNeed {
		get {
			if((_mask0 >> 24 & 1) == 0)
			{
				_mask0 += 16777216;
				_LevelNeed =  this.GetLuaTableValueTemplete<int>(_lt, "LevelNeed");
			}
			return _LevelNeed;
		}
		set {
			if((_mask0 >> 24 & 1) == 0)
			{
				_mask0 += 16777216;
			}
			_LevelNeed = value;
		}
	}
	private int _vipneed;
	public int vipneed {
		get {
			if((_mask0 >> 25 & 1) == 0)
			{
				_mask0 += 33554432;
				_vipneed =  this.GetLuaTableValueTemplete<int>(_lt, "vipneed");
			}
			return _vipneed;
		}
		set {
			if((_mask0 >> 25 & 1) == 0)
			{
				_mask0 += 33554432;
			}
			_vipneed = value;
		}
	}
	private int _sitforbidden;
	public int sitforbidden {
		get {
			if((_mask0 >> 26 & 1) == 0)
			{
				_mask0 += 67108864;
				_sitforbidden =  this.GetLuaTableValueTemplete<int>(_lt, "sitforbidden");
			}
			return _sitforbidden;
		}
		set {
			if((_mask0 >> 26 & 1) == 0)
			{
				_mask0 += 67108864;
			}
			_sitforbidden = value;
		}
	}
	private string _atkmode;
	public string atkmode {
		get {
			if((_mask0 >> 27 & 1) == 0)
			{
				_mask0 += 134217728;
				_atkmode =  GetLuaTableString(_lt, "atkmode");
			}
			return _atkmode;
		}
		set {
			if((_mask0 >> 27 & 1) == 0)
			{
				_mask0 += 134217728;
			}
			_atkmode = value;
		}
	}
	private List<int> _atkmodeLim;
	public List<int> atkmodeLim {
		get {
			if((_mask0 >> 28 & 1) == 0)
			{
				_mask0 += 268435456;
				// atkmodeLim is a flat int list cached apart from the atkmode string. Each has its
				// own bit, so they load independently.
				_atkmodeLim =  this.GetLuaTable1DListTemplete<int>(_lt, "atkmodeLim");
			}
			return _atkmodeLim;
		}
		set {
			if((_mask0 >> 28 & 1) == 0)
			{
				_mask0 += 268435456;
			}
			_atkmodeLim = value;
		}
	}
	private int _artifactforbiden;
	public int artifactforbiden {
		get {
			if((_mask0 >> 29 & 1) == 0)
			{
				_mask0 += 536870912;
				_artifactforbiden =  this.GetLuaTableValueTemplete<int>(_lt, "artifactforbiden");
			}
			return _artifactforbiden;
		}
		set {
			if((_mask0 >> 29 & 1) == 0)
			{
				_mask0 += 536870912;
			}
			_artifactforbiden = value;
		}
	}
	private int _AutoFindWay;
	public int AutoFindWay {
		get {
			if((_mask0 >> 30 & 1) == 0)
			{
				_mask0 += 1073741824;
				_AutoFindWay =  this.GetLuaTableValueTemplete<int>(_lt, "AutoFindWay");
			}
			return _AutoFindWay;
		}
		set {
			if((_mask0 >> 30 & 1) == 0)
			{
				_mask0 += 1073741824;
			}
			_AutoFindWay = value;
		}
	}
	private int _showskillinfo;
	public int showskillinfo {
		get {
			// For bit 31 the shift acts on an int that may be negative. When the flag is set,
			// _mask0 >> 31 is -1 (arithmetic shift), and -1 & 1 is 1, so the test still works.
			if((_mask0 >> 31 & 1) == 0)
			{
				// 0x80000000 is a uint literal, so it needs unchecked to cast to int.MinValue. Bit
				// 31 is clear here, so the addition cannot overflow and only sets the sign bit.
				// Example: 5 + int.MinValue gives int.MinValue + 5, which keeps bits 0 and 2.
				_mask0 += unchecked((int)0x80000000);
				_showskillinfo =  this.GetLuaTableValueTemplete<int>(_lt, "showskillinfo");
			}
			return _showskillinfo;
		}
		set {
			if((_mask0 >> 31 & 1) == 0)
			{
				_mask0 += unchecked((int)0x80000000);
			}
			_showskillinfo = value;
		}
	}
	private string _smallmapinfo;
	public string smallmapinfo {
		get {
			// Flags restart at bit 0 of the second mask, so ++ here touches _mask1, not _mask0.
			if((_mask1 & 1) == 0)
			{
				_mask1 ++;
				_smallmapinfo =  GetLuaTableString(_lt, "smallmapinfo");
			}
			return _smallmapinfo;
		}
		set {
			// Setting smallmapinfo first flips bit 0 of _mask1, so the table's smallmapinfo value
			// is never fetched afterwards.
			if((_mask1 & 1) == 0)
			{
				_mask1 ++;
			}
			_smallmapinfo = value;
		}
	}
	private int _isdamagecountbyboss;
	public int isdamagecountbyboss {
		get {
			if((_mask1 >> 1 & 1) == 0)
			{
				_mask1 += 2;
				_isdamagecountbyboss =  this.GetLuaTableValueTemplete<int>(_lt, "isdamagecountbyboss");
			}
			return _isdamagecountbyboss;
		}
		set {
			if((_mask1 >> 1 & 1) == 0)
			{
				_mask1 += 2;
			}
			_isdamagecountbyboss = value;
		}
	}
	private int _TransportEnter;
	public int TransportEnter {
		get {
			if((_mask1 >> 2 & 1) == 0)
			{
				_mask1 += 4;
				_TransportEnter =  this.GetLuaTableValueTemplete<int>(_lt, "TransportEnter");
			}
			return _TransportEnter;
		}
		set {
			if((_mask1 >> 2 & 1) == 0)
			{
				_mask1 += 4;
			}
			_TransportEnter = value;
		}
	}
	private int _TransportLeave;
	public int TransportLeave {
		get {
			if((_mask1 >> 3 & 1) == 0)
			{
				_mask1 += 8;
				// TransportEnter and TransportLeave use bits 2 and 3 of _mask1. Assigning one
				// leaves the other to load from _lt.
				_TransportLeave =  this.GetLuaTableValueTemplete<int>(_lt, "TransportLeave");
			}
			return _TransportLeave;
		}
		set {
			if((_mask1 >> 3 & 1) == 0)
			{
				_mask1 += 8;
			}
			_TransportLeave = value;
		}
	}
	private List<List<float>> _SitArea;
	public List<List<float>> SitArea {
		get {
			if((_mask1 >> 4 & 1) == 0)
			{
				_mask1 += 16;
				// SitArea comes back as a list of float lists. The outer list is cached and shared
				// by all later readers.
				_SitArea =  this.GetLuaTable2DListTemplete<float>(_lt, "SitArea");
			}
			return _SitArea;
		}
		set {
			if((_mask1 >> 4 & 1) == 0)
			{
				_mask1 += 16;
			}
			_SitArea = value;
		}
	}
	private string _damagecountshow;
	public string damagecountshow {
		get {
			if((_mask1 >> 5 & 1) == 0)
			{
				_mask1 += 32;
				_damagecountshow =  GetLuaTableString(_lt, "damagecountshow");
			}
			return _damagecountshow;
		}
		set {
			if((_mask1 >> 5 & 1) == 0)
			{
				_mask1 += 32;
			}
			_damagecountshow = value;
		}
	}
	private int _ShowItemIntoBag;
	public int ShowItemIntoBag {
		get {
			if((_mask1 >> 6 & 1) == 0)
			{
				_mask1 += 64;
				// Bit 6 of _mask1, worth 64, is the last flag in use. A further column would take
				// bit 7 with constant 128.
				_ShowItemIntoBag =  this.GetLuaTableValueTemplete<int>(_lt, "ShowItemIntoBag");
			}
			return _ShowItemIntoBag;
		}
		set {
			if((_mask1 >> 6 & 1) == 0)
			{
				_mask1 += 64;
			}
			_ShowItemIntoBag = value;
		}
	}
}
