/*
 * Wraps one equipment model config row whose Name and Descript strings and ItemId, CareerModelId
 * and ModelId ints are pulled from _lt on demand. The six properties use bits 0 to 5 of _mask0. A
 * property assigned before it is read keeps the assigned value.
 */
using UnityEngine;
										
public class ConfigEquipmodelconfig : ConfigBase {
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
	private string _Name;
public string Name{
	get{
		if((_mask0>>1&1)==0){ _mask0+=2;_Name = GetLuaTableString(_lt, "Name");}
		return _Name;
	}
	set{
		if((_mask0>>1&1)==0){ _mask0+=2;}
		_Name = value;
	}
}
	private string _Descript;
public string Descript{
	get{
		if((_mask0>>2&1)==0){ _mask0+=4;_Descript = GetLuaTableString(_lt, "Descript");}
		return _Descript;
	}
	set{
		if((_mask0>>2&1)==0){ _mask0+=4;}
		_Descript = value;
	}
}
	private int _ItemId;
public int ItemId{
	get{
		if((_mask0>>3&1)==0){ _mask0+=8;_ItemId = GetLuaTableValueTemplete<int>(_lt, "ItemId");}
		return _ItemId;
	}
	set{
		if((_mask0>>3&1)==0){ _mask0+=8;}
		_ItemId = value;
	}
}
	private int _CareerModelId;
public int CareerModelId{
	get{
		// CareerModelId (bit 4) and ModelId (bit 5) are separate int fields, each read from its
		// own key in _lt.
		if((_mask0>>4&1)==0){ _mask0+=16;_CareerModelId = GetLuaTableValueTemplete<int>(_lt, "CareerModelId");}
		return _CareerModelId;
	}
	set{
		if((_mask0>>4&1)==0){ _mask0+=16;}
		_CareerModelId = value;
	}
}
	private int _ModelId;
public int ModelId{
	get{
		if((_mask0>>5&1)==0){ _mask0+=32;_ModelId = GetLuaTableValueTemplete<int>(_lt, "ModelId");}
		return _ModelId;
	}
	set{
		if((_mask0>>5&1)==0){ _mask0+=32;}
		_ModelId = value;
	}
}

}
