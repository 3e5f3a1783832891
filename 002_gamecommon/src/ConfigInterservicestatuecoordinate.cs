/*
 * Lazily reads one row of ID, type and coordinate from the inherited Lua table `_lt`, caching each
 * value on its first get. Bits 0 to 2 of `_mask0` mark which values are already loaded or set.
 */
using UnityEngine;
using System.Net.Sockets;
using ProtoBuf;

public class ConfigInterservicestatuecoordinate : ConfigBase
{
	int _mask0;
	public override int ID
	{
		get { if ((_mask0 & 1) == 0){ _mask0 += 1; _ID = this.GetLuaTableValueTemplete<int>(_lt,"ID");} return _ID; }
		set {if ((_mask0 & 1) == 0){ _mask0 += 1;} _ID = value; }
	}

	int _type;
	public int type
	{
		get { if ((_mask0 >> 1 & 1) == 0){ _mask0 += 2; _type = this.GetLuaTableValueTemplete<int>(_lt,"type");} return _type; }
		set {if ((_mask0 >> 1 & 1) == 0){ _mask0 += 2;} _type = value; }
	}

	string _coordinate;
	public string coordinate
	{
		get { if ((_mask0 >> 2 & 1) == 0){ _mask0 += 4; _coordinate = GetLuaTableString(_lt,"coordinate");} return _coordinate; }
		set {if ((_mask0 >> 2 & 1) == 0){ _mask0 += 4;} _coordinate = value; }
	}

}
