/*
 * Gives lazy access to one config row whose values sit in the Lua table `_lt` inherited from
 * ConfigBase. On a property's first get, its field is fetched by key name from `_lt` and cached in
 * a backing field. Bit n of `_mask0` marks the nth property as loaded, so later gets skip the
 * table. A set also raises the bit, so once a value is assigned the getter never reads the table
 * for it. Bits are only added and never cleared, so each property's table value is read at most
 * once per object.
 */
using UnityEngine;
using System.Net.Sockets;
using ProtoBuf;

public class ConfigInterservicestatue : ConfigBase
{
	/// <summary>
	/// Load flags for the 19 properties below, ID at bit 0 through namepng at bit 18; bit n is
	/// raised by adding 2^n. Example: after ID and dungeonid are read, the value is 1 + 4 = 5.
	/// </summary>
	int _mask0;
	public override int ID
	{
		// `_mask0 & 1` tests bit 0. `_ID` is inherited, not declared here, and this override fills
		// it from the `_lt` key "ID" on the first get.
		get { if ((_mask0 & 1) == 0){ _mask0 += 1; _ID = this.GetLuaTableValueTemplete<int>(_lt,"ID");} return _ID; }
		// The guard stops repeated sets from adding 1 twice. A second add would carry into bit 1,
		// leaving ID marked unloaded and name marked loaded.
		set {if ((_mask0 & 1) == 0){ _mask0 += 1;} _ID = value; }
	}

	string _name;
	public string name
	{
		// `_mask0 >> 1 & 1` parses as `(_mask0 >> 1) & 1` because shift binds tighter than `&`, so
		// it isolates bit 1. With `_mask0` at 5 it yields 0, so name is loaded and the mask
		// becomes 7.
		get { if ((_mask0 >> 1 & 1) == 0){ _mask0 += 2; _name = GetLuaTableString(_lt,"name");} return _name; }
		set {if ((_mask0 >> 1 & 1) == 0){ _mask0 += 2;} _name = value; }
	}

	string _dungeonid;
	public string dungeonid
	{
		get { if ((_mask0 >> 2 & 1) == 0){ _mask0 += 4; _dungeonid = GetLuaTableString(_lt,"dungeonid");} return _dungeonid; }
		set {if ((_mask0 >> 2 & 1) == 0){ _mask0 += 4;} _dungeonid = value; }
	}

	int _updatetime;
	public int updatetime
	{
		get { if ((_mask0 >> 3 & 1) == 0){ _mask0 += 8; _updatetime = this.GetLuaTableValueTemplete<int>(_lt,"updatetime");} return _updatetime; }
		set {if ((_mask0 >> 3 & 1) == 0){ _mask0 += 8;} _updatetime = value; }
	}

	int _numlimit;
	public int numlimit
	{
		get { if ((_mask0 >> 4 & 1) == 0){ _mask0 += 16; _numlimit = this.GetLuaTableValueTemplete<int>(_lt,"numlimit");} return _numlimit; }
		set {if ((_mask0 >> 4 & 1) == 0){ _mask0 += 16;} _numlimit = value; }
	}

	int _timetype;
	public int timetype
	{
		get { if ((_mask0 >> 5 & 1) == 0){ _mask0 += 32; _timetype = this.GetLuaTableValueTemplete<int>(_lt,"timetype");} return _timetype; }
		set {if ((_mask0 >> 5 & 1) == 0){ _mask0 += 32;} _timetype = value; }
	}

	string _drop;
	public string drop
	{
		get { if ((_mask0 >> 6 & 1) == 0){ _mask0 += 64; _drop = GetLuaTableString(_lt,"drop");} return _drop; }
		set {if ((_mask0 >> 6 & 1) == 0){ _mask0 += 64;} _drop = value; }
	}

	int _runningtime;
	public int runningtime
	{
		get { if ((_mask0 >> 7 & 1) == 0){ _mask0 += 128; _runningtime = this.GetLuaTableValueTemplete<int>(_lt,"runningtime");} return _runningtime; }
		set {if ((_mask0 >> 7 & 1) == 0){ _mask0 += 128;} _runningtime = value; }
	}

	int _dailytime;
	public int dailytime
	{
		get { if ((_mask0 >> 8 & 1) == 0){ _mask0 += 256; _dailytime = this.GetLuaTableValueTemplete<int>(_lt,"dailytime");} return _dailytime; }
		set {if ((_mask0 >> 8 & 1) == 0){ _mask0 += 256;} _dailytime = value; }
	}

	string _droptyp;
	public string droptyp
	{
		get { if ((_mask0 >> 9 & 1) == 0){ _mask0 += 512; _droptyp = GetLuaTableString(_lt,"droptyp");} return _droptyp; }
		set {if ((_mask0 >> 9 & 1) == 0){ _mask0 += 512;} _droptyp = value; }
	}

	string _damagegap;
	public string damagegap
	{
		get { if ((_mask0 >> 10 & 1) == 0){ _mask0 += 1024; _damagegap = GetLuaTableString(_lt,"damagegap");} return _damagegap; }
		set {if ((_mask0 >> 10 & 1) == 0){ _mask0 += 1024;} _damagegap = value; }
	}

	string _damagerate;
	public string damagerate
	{
		get { if ((_mask0 >> 11 & 1) == 0){ _mask0 += 2048; _damagerate = GetLuaTableString(_lt,"damagerate");} return _damagerate; }
		set {if ((_mask0 >> 11 & 1) == 0){ _mask0 += 2048;} _damagerate = value; }
	}

	int _npc;
	public int npc
	{
		get { if ((_mask0 >> 12 & 1) == 0){ _mask0 += 4096; _npc = this.GetLuaTableValueTemplete<int>(_lt,"npc");} return _npc; }
		set {if ((_mask0 >> 12 & 1) == 0){ _mask0 += 4096;} _npc = value; }
	}

	int _layer;
	public int layer
	{
		get { if ((_mask0 >> 13 & 1) == 0){ _mask0 += 8192; _layer = this.GetLuaTableValueTemplete<int>(_lt,"layer");} return _layer; }
		set {if ((_mask0 >> 13 & 1) == 0){ _mask0 += 8192;} _layer = value; }
	}

	int _group;
	public int group
	{
		get { if ((_mask0 >> 14 & 1) == 0){ _mask0 += 16384; _group = this.GetLuaTableValueTemplete<int>(_lt,"group");} return _group; }
		set {if ((_mask0 >> 14 & 1) == 0){ _mask0 += 16384;} _group = value; }
	}

	int _isshow;
	public int isshow
	{
		get { if ((_mask0 >> 15 & 1) == 0){ _mask0 += 32768; _isshow = this.GetLuaTableValueTemplete<int>(_lt,"isshow");} return _isshow; }
		set {if ((_mask0 >> 15 & 1) == 0){ _mask0 += 32768;} _isshow = value; }
	}

	string _description;
	public string description
	{
		get { if ((_mask0 >> 16 & 1) == 0){ _mask0 += 65536; _description = GetLuaTableString(_lt,"description");} return _description; }
		set {if ((_mask0 >> 16 & 1) == 0){ _mask0 += 65536;} _description = value; }
	}

	string _leftnum;
	public string leftnum
	{
		get { if ((_mask0 >> 17 & 1) == 0){ _mask0 += 131072; _leftnum = GetLuaTableString(_lt,"leftnum");} return _leftnum; }
		set {if ((_mask0 >> 17 & 1) == 0){ _mask0 += 131072;} _leftnum = value; }
	}

	string _namepng;
	public string namepng
	{
		// This is the last flag, bit 18 (262144). A new property would take bit 19 (524288);
		// `_mask0` has room up to bit 31.
		get { if ((_mask0 >> 18 & 1) == 0){ _mask0 += 262144; _namepng = GetLuaTableString(_lt,"namepng");} return _namepng; }
		set {if ((_mask0 >> 18 & 1) == 0){ _mask0 += 262144;} _namepng = value; }
	}

}
