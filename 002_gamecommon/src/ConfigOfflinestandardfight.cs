/*
 * Wraps one row with ID and StandardNumber, each loaded once from _lt as an int on first read.
 * Bits 0 and 1 of _mask0 record which ones have been loaded or assigned.
 */
using UnityEngine;

public class ConfigOfflinestandardfight : ConfigBase
{
	int _mask0;

	/// <summary>
	/// ID
	/// </summary>
	public override  int ID{get{if ((_mask0 & 1) == 0) { _mask0 += 1; _ID = GetLuaTableValueTemplete<int>(_lt, "ID"); } return _ID;}set{if ((_mask0 & 1) == 0) { _mask0 += 1; }_ID = value;}}

	/// <summary>
	/// 离线最低战力
	/// </summary>
	public  int StandardNumber{get{if ((_mask0 >> 1 & 1) == 0) { _mask0 += 2; _StandardNumber = GetLuaTableValueTemplete<int>(_lt, "StandardNumber"); } return _StandardNumber;}set{if ((_mask0 >> 1 & 1) == 0) { _mask0 += 2; }_StandardNumber = value;}} int _StandardNumber;
}
