/*
 * Holds one equipment star suit config row with an ID, a TotalLevel int and an AttrList of float
 * lists. Each is loaded lazily from _lt and cached behind bits 0 to 2 of _mask0.
 */
using System.Collections.Generic;
using UnityEngine;
										
public class ConfigEquipstarsuit : ConfigBase {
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
	private int _TotalLevel;
public int TotalLevel{
	get{
		if((_mask0>>1&1)==0){ _mask0+=2;_TotalLevel = GetLuaTableValueTemplete<int>(_lt, "TotalLevel");}
		return _TotalLevel;
	}
	set{
		if((_mask0>>1&1)==0){ _mask0+=2;}
		_TotalLevel = value;
	}
}
	private List<List<float>> _AttrList;
public List<List<float>> AttrList{
	get{
		// AttrList is the only float data in this class, so the 2D reader is instantiated with
		// float instead of int.
		if((_mask0>>2&1)==0){ _mask0+=4;_AttrList = GetLuaTable2DListTemplete<float>(_lt, "AttrList");}
		return _AttrList;
	}
	set{
		if((_mask0>>2&1)==0){ _mask0+=4;}
		_AttrList = value;
	}
}

}
