/*
 * Holds one equipment disassemble config row whose two return lists are loaded from _lt as lists
 * of int lists on first access. Each list is cached behind its own bit of _mask0: bits 1 and 2,
 * after ID at bit 0.
 */
using System.Collections.Generic;
using UnityEngine;
										
public class ConfigEquipdisassemble : ConfigBase {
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
	private List<List<int>> _ReturnItemList;
public List<List<int>> ReturnItemList{
	get{
		if((_mask0>>1&1)==0){ _mask0+=2;_ReturnItemList = GetLuaTable2DListTemplete<int>(_lt, "ReturnItemList");}
		return _ReturnItemList;
	}
	set{
		if((_mask0>>1&1)==0){ _mask0+=2;}
		_ReturnItemList = value;
	}
}
	private List<List<int>> _ReturnEquipList;
public List<List<int>> ReturnEquipList{
	get{
		// Here ReturnEquipList is 2D, while the property of the same name in ConfigEquipcompose is
		// a flat int list.
		if((_mask0>>2&1)==0){ _mask0+=4;_ReturnEquipList = GetLuaTable2DListTemplete<int>(_lt, "ReturnEquipList");}
		return _ReturnEquipList;
	}
	set{
		if((_mask0>>2&1)==0){ _mask0+=4;}
		_ReturnEquipList = value;
	}
}

}
