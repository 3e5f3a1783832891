/*
 * Represents one row of an equipment compose type config, reading ID, Type, Relation, Name,
 * SubTypes, PartTypes, Class and Part from the Lua table _lt on demand. Each of the eight
 * properties owns one bit of _mask0 (bits 0 to 7). That bit is set by the property's first get or
 * set, after which the cached field is returned.
 */
using System.Collections.Generic;
using UnityEngine;
										
public class ConfigEquipcomposetype : ConfigBase {
	/// <summary>
	/// This mask is per instance and independent of ConfigEquipcompose even though some property
	/// names overlap. For example, Part is bit 7 here but bit 3 there.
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
	private int _Type;
public int Type{
	get{
		if((_mask0>>1&1)==0){ _mask0+=2;_Type = GetLuaTableValueTemplete<int>(_lt, "Type");}
		return _Type;
	}
	set{
		if((_mask0>>1&1)==0){ _mask0+=2;}
		_Type = value;
	}
}
	private int _Relation;
public int Relation{
	get{
		if((_mask0>>2&1)==0){ _mask0+=4;_Relation = GetLuaTableValueTemplete<int>(_lt, "Relation");}
		return _Relation;
	}
	set{
		if((_mask0>>2&1)==0){ _mask0+=4;}
		_Relation = value;
	}
}
	private string _Name;
public string Name{
	get{
		// Name uses the string reader instead of the value template. Whatever that reader returns
		// is cached, and the table is not consulted for it again.
		if((_mask0>>3&1)==0){ _mask0+=8;_Name = GetLuaTableString(_lt, "Name");}
		return _Name;
	}
	set{
		if((_mask0>>3&1)==0){ _mask0+=8;}
		_Name = value;
	}
}
	private List<int> _SubTypes;
public List<int> SubTypes{
	get{
		if((_mask0>>4&1)==0){ _mask0+=16;_SubTypes = GetLuaTable1DListTemplete<int>(_lt, "SubTypes");}
		return _SubTypes;
	}
	set{
		if((_mask0>>4&1)==0){ _mask0+=16;}
		_SubTypes = value;
	}
}
	private List<int> _PartTypes;
public List<int> PartTypes{
	get{
		if((_mask0>>5&1)==0){ _mask0+=32;_PartTypes = GetLuaTable1DListTemplete<int>(_lt, "PartTypes");}
		return _PartTypes;
	}
	set{
		if((_mask0>>5&1)==0){ _mask0+=32;}
		_PartTypes = value;
	}
}
	private int _Class;
public int Class{
	get{
		if((_mask0>>6&1)==0){ _mask0+=64;_Class = GetLuaTableValueTemplete<int>(_lt, "Class");}
		return _Class;
	}
	set{
		if((_mask0>>6&1)==0){ _mask0+=64;}
		_Class = value;
	}
}
	private int _Part;
public int Part{
	get{
		if((_mask0>>7&1)==0){ _mask0+=128;_Part = GetLuaTableValueTemplete<int>(_lt, "Part");}
		return _Part;
	}
	set{
		if((_mask0>>7&1)==0){ _mask0+=128;}
		_Part = value;
	}
}

}
