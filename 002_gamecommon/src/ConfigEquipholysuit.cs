/*
 * Gives one equipment holy suit config row, loading ID, SuitId, Name, a ModelId map, WingId,
 * SuitStar, SuitNum and an Attributes list from _lt only when each is first read. The eight
 * properties use bits 0 to 7 of _mask0 as their loaded flags. Assigning a property before reading
 * it sets its flag, so the table value for that field is never fetched.
 */
using System.Collections.Generic;
using UnityEngine;
										
public class ConfigEquipholysuit : ConfigBase {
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
	private int _SuitId;
public int SuitId{
	get{
		if((_mask0>>1&1)==0){ _mask0+=2;_SuitId = GetLuaTableValueTemplete<int>(_lt, "SuitId");}
		return _SuitId;
	}
	set{
		if((_mask0>>1&1)==0){ _mask0+=2;}
		_SuitId = value;
	}
}
	private string _Name;
public string Name{
	get{
		if((_mask0>>2&1)==0){ _mask0+=4;_Name = GetLuaTableString(_lt, "Name");}
		return _Name;
	}
	set{
		if((_mask0>>2&1)==0){ _mask0+=4;}
		_Name = value;
	}
}
	private Dictionary<int,int> _ModelId;
public Dictionary<int,int> ModelId{
	get{
		// ModelId is read with the map reader into a Dictionary<int,int>. The getter hands back
		// that same cached dictionary on every call, so changes made by callers persist.
		if((_mask0>>3&1)==0){ _mask0+=8;_ModelId = GetLuaTableMapTemplete<int,int>(_lt, "ModelId");}
		return _ModelId;
	}
	set{
		if((_mask0>>3&1)==0){ _mask0+=8;}
		_ModelId = value;
	}
}
	private int _WingId;
public int WingId{
	get{
		if((_mask0>>4&1)==0){ _mask0+=16;_WingId = GetLuaTableValueTemplete<int>(_lt, "WingId");}
		return _WingId;
	}
	set{
		if((_mask0>>4&1)==0){ _mask0+=16;}
		_WingId = value;
	}
}
	private int _SuitStar;
public int SuitStar{
	get{
		if((_mask0>>5&1)==0){ _mask0+=32;_SuitStar = GetLuaTableValueTemplete<int>(_lt, "SuitStar");}
		return _SuitStar;
	}
	set{
		if((_mask0>>5&1)==0){ _mask0+=32;}
		_SuitStar = value;
	}
}
	private int _SuitNum;
public int SuitNum{
	get{
		if((_mask0>>6&1)==0){ _mask0+=64;_SuitNum = GetLuaTableValueTemplete<int>(_lt, "SuitNum");}
		return _SuitNum;
	}
	set{
		if((_mask0>>6&1)==0){ _mask0+=64;}
		_SuitNum = value;
	}
}
	private List<List<int>> _Attributes;
public List<List<int>> Attributes{
	get{
		// Attributes is bit 7 (128). Once all eight properties have been touched, _mask0 equals
		// 255.
		if((_mask0>>7&1)==0){ _mask0+=128;_Attributes = GetLuaTable2DListTemplete<int>(_lt, "Attributes");}
		return _Attributes;
	}
	set{
		if((_mask0>>7&1)==0){ _mask0+=128;}
		_Attributes = value;
	}
}

}
