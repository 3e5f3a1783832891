/*
 * Holds one row of an enemy filter config read lazily from the Lua table _lt. Each property
 * fetches its field from _lt the first time it is read and then caches it. One bit of _mask0 per
 * property records whether that field is already loaded.
 */
using System.Collections.Generic;
using UnityEngine;
										
public class ConfigEnemyfilter : ConfigBase {
	/// <summary>
	/// Bit 0 belongs to ID, bit 1 to name and bit 2 to map_id, so a fully loaded row has _mask0 =
	/// 7.
	/// </summary>
	int _mask0 = 0;
	public override int ID{
	get{
		if((_mask0&1)==0){ _mask0+=1;_ID = GetLuaTableValueTemplete<int>(_lt, "ID");}
		return _ID;
	}
	set{
		if((_mask0&1)==0){ _mask0+=1;}
		_ID = value;
	}
	}
	private string _name;
public string name{
	get{
		if((_mask0>>1&1)==0){ _mask0+=2;_name = GetLuaTableString(_lt, "name");}
		return _name;
	}
	set{
		if((_mask0>>1&1)==0){ _mask0+=2;}
		_name = value;
	}
}

	private List<int> _map_id;
public List<int> map_id{
	get{
		if((_mask0>>2&1)==0){ _mask0+=4;_map_id = GetLuaTable1DListTemplete<int>(_lt, "map_id");}
		return _map_id;
	}
	set{
		if((_mask0>>2&1)==0){ _mask0+=4;}
		_map_id = value;
	}
}

}
