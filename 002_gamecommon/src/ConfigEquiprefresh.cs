/*
 * Holds one equipment refresh config row of six int fields: ID, LeftNum, RightNum, Quality, Weight
 * and Length. Each is read from _lt through the value reader on its first get and cached
 * afterwards, with bits 0 to 5 of _mask0 recording which have been loaded.
 */
using UnityEngine;
										
public class ConfigEquiprefresh : ConfigBase {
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
	private int _LeftNum;
public int LeftNum{
	get{
		if((_mask0>>1&1)==0){ _mask0+=2;_LeftNum = GetLuaTableValueTemplete<int>(_lt, "LeftNum");}
		return _LeftNum;
	}
	set{
		if((_mask0>>1&1)==0){ _mask0+=2;}
		_LeftNum = value;
	}
}
	private int _RightNum;
public int RightNum{
	get{
		if((_mask0>>2&1)==0){ _mask0+=4;_RightNum = GetLuaTableValueTemplete<int>(_lt, "RightNum");}
		return _RightNum;
	}
	set{
		if((_mask0>>2&1)==0){ _mask0+=4;}
		_RightNum = value;
	}
}
	private int _Quality;
public int Quality{
	get{
		if((_mask0>>3&1)==0){ _mask0+=8;_Quality = GetLuaTableValueTemplete<int>(_lt, "Quality");}
		return _Quality;
	}
	set{
		if((_mask0>>3&1)==0){ _mask0+=8;}
		_Quality = value;
	}
}
	private int _Weight;
public int Weight{
	get{
		// Weight is read like every other int here, and nothing in this class relates it to other
		// rows.
		if((_mask0>>4&1)==0){ _mask0+=16;_Weight = GetLuaTableValueTemplete<int>(_lt, "Weight");}
		return _Weight;
	}
	set{
		if((_mask0>>4&1)==0){ _mask0+=16;}
		_Weight = value;
	}
}
	private int _Length;
public int Length{
	get{
		// Length is just the int stored under key "Length", tracked at bit 5 (32), not a count of
		// any collection.
		if((_mask0>>5&1)==0){ _mask0+=32;_Length = GetLuaTableValueTemplete<int>(_lt, "Length");}
		return _Length;
	}
	set{
		if((_mask0>>5&1)==0){ _mask0+=32;}
		_Length = value;
	}
}

}
