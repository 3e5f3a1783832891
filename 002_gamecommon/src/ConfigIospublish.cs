/*
 * Lazily reads one config row of six int and string fields from the inherited Lua table `_lt`,
 * caching each on its first get. Bits 0 to 5 of `_mask0` flag which fields are loaded. A set
 * raises the flag too, so an assigned value is never later replaced by the table's value.
 */
using UnityEngine;
using System.Net.Sockets;
using ProtoBuf;

public class ConfigIospublish : ConfigBase
{
	int _mask0;
	public override int ID
	{
		get { if ((_mask0 & 1) == 0){ _mask0 += 1; _ID = this.GetLuaTableValueTemplete<int>(_lt,"ID");} return _ID; }
		set {if ((_mask0 & 1) == 0){ _mask0 += 1;} _ID = value; }
	}

	string _Name;
	public string Name
	{
		get { if ((_mask0 >> 1 & 1) == 0){ _mask0 += 2; _Name = GetLuaTableString(_lt,"Name");} return _Name; }
		set {if ((_mask0 >> 1 & 1) == 0){ _mask0 += 2;} _Name = value; }
	}

	int _gameId;
	public int gameId
	{
		get { if ((_mask0 >> 2 & 1) == 0){ _mask0 += 4; _gameId = this.GetLuaTableValueTemplete<int>(_lt,"gameId");} return _gameId; }
		set {if ((_mask0 >> 2 & 1) == 0){ _mask0 += 4;} _gameId = value; }
	}

	string _SettingFileName;
	public string SettingFileName
	{
		get { if ((_mask0 >> 3 & 1) == 0){ _mask0 += 8; _SettingFileName = GetLuaTableString(_lt,"SettingFileName");} return _SettingFileName; }
		set {if ((_mask0 >> 3 & 1) == 0){ _mask0 += 8;} _SettingFileName = value; }
	}

	string _IpaOutPath;
	public string IpaOutPath
	{
		get { if ((_mask0 >> 4 & 1) == 0){ _mask0 += 16; _IpaOutPath = GetLuaTableString(_lt,"IpaOutPath");} return _IpaOutPath; }
		set {if ((_mask0 >> 4 & 1) == 0){ _mask0 += 16;} _IpaOutPath = value; }
	}

	int _GameResConfigId;
	public int GameResConfigId
	{
		// GameResConfigId uses bit 5 (value 32). Once all six fields are read or set, the mask is
		// 1 + 2 + 4 + 8 + 16 + 32 = 63.
		get { if ((_mask0 >> 5 & 1) == 0){ _mask0 += 32; _GameResConfigId = this.GetLuaTableValueTemplete<int>(_lt,"GameResConfigId");} return _GameResConfigId; }
		set {if ((_mask0 >> 5 & 1) == 0){ _mask0 += 32;} _GameResConfigId = value; }
	}

}
