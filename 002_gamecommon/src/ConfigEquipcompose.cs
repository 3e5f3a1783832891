/*
 * Exposes one row of an equipment compose config backed by the Lua table _lt, with nineteen
 * properties that are each loaded on first get and then cached. The fields are named for the
 * target equipment's type, part, career, sex, rank, star, quality and binding, material parts,
 * extra costs, success rates and result ids. Every property shares the single int _mask0, where
 * property n owns bit n. No call order is required, but the first get or set of a property decides
 * whether the table is ever read for it.
 */
using System.Collections.Generic;
using UnityEngine;
										
public class ConfigEquipcompose : ConfigBase {
	/// <summary>
	/// Bit n set means property n has been loaded or assigned. Bits 0 to 18 are used here, so the
	/// highest value reached is 2^19 - 1 = 524287, well within int.
	/// </summary>
	int _mask0 = 0;
	public override int ID{
	get{
		// ID is bit 0. On the first get the bit is still clear, so the value is read from _lt
		// under key "ID" and stored in _ID, and later gets skip the lookup.
		if((_mask0&1)==0){ _mask0+=1;_ID = GetLuaTableValueTemplete<int>(_lt, "ID");}
		return _ID;
	}
	set{
		// A set before any get marks the bit without reading the table, so the Lua value never
		// overwrites the assigned one afterwards.
		if((_mask0&1)==0){ _mask0+=1;}
		_ID = value;
	}
	}
	private int _Type;
public int Type{
	get{
		// Shifting right by the bit index and masking with 1 tests one flag. For example, with
		// _mask0 = 1 (only ID loaded), 1>>1&1 is 0, so Type is read and _mask0 becomes 3.
		if((_mask0>>1&1)==0){ _mask0+=2;_Type = GetLuaTableValueTemplete<int>(_lt, "Type");}
		return _Type;
	}
	set{
		// Adding the bit's value works as setting it only because the check just above guarantees
		// the bit is clear, so no flag is ever added twice.
		if((_mask0>>1&1)==0){ _mask0+=2;}
		_Type = value;
	}
}
	private int _SubType;
public int SubType{
	get{
		if((_mask0>>2&1)==0){ _mask0+=4;_SubType = GetLuaTableValueTemplete<int>(_lt, "SubType");}
		return _SubType;
	}
	set{
		if((_mask0>>2&1)==0){ _mask0+=4;}
		_SubType = value;
	}
}
	private int _Part;
public int Part{
	get{
		if((_mask0>>3&1)==0){ _mask0+=8;_Part = GetLuaTableValueTemplete<int>(_lt, "Part");}
		return _Part;
	}
	set{
		if((_mask0>>3&1)==0){ _mask0+=8;}
		_Part = value;
	}
}
	private int _TargetCareer;
public int TargetCareer{
	get{
		if((_mask0>>4&1)==0){ _mask0+=16;_TargetCareer = GetLuaTableValueTemplete<int>(_lt, "TargetCareer");}
		return _TargetCareer;
	}
	set{
		if((_mask0>>4&1)==0){ _mask0+=16;}
		_TargetCareer = value;
	}
}
	private int _Career;
public int Career{
	get{
		if((_mask0>>5&1)==0){ _mask0+=32;_Career = GetLuaTableValueTemplete<int>(_lt, "Career");}
		return _Career;
	}
	set{
		if((_mask0>>5&1)==0){ _mask0+=32;}
		_Career = value;
	}
}
	private int _Sex;
public int Sex{
	get{
		if((_mask0>>6&1)==0){ _mask0+=64;_Sex = GetLuaTableValueTemplete<int>(_lt, "Sex");}
		return _Sex;
	}
	set{
		if((_mask0>>6&1)==0){ _mask0+=64;}
		_Sex = value;
	}
}
	private int _Rank;
public int Rank{
	get{
		if((_mask0>>7&1)==0){ _mask0+=128;_Rank = GetLuaTableValueTemplete<int>(_lt, "Rank");}
		return _Rank;
	}
	set{
		if((_mask0>>7&1)==0){ _mask0+=128;}
		_Rank = value;
	}
}
	private int _Star;
public int Star{
	get{
		if((_mask0>>8&1)==0){ _mask0+=256;_Star = GetLuaTableValueTemplete<int>(_lt, "Star");}
		return _Star;
	}
	set{
		if((_mask0>>8&1)==0){ _mask0+=256;}
		_Star = value;
	}
}
	private int _Quality;
public int Quality{
	get{
		if((_mask0>>9&1)==0){ _mask0+=512;_Quality = GetLuaTableValueTemplete<int>(_lt, "Quality");}
		return _Quality;
	}
	set{
		if((_mask0>>9&1)==0){ _mask0+=512;}
		_Quality = value;
	}
}
	private List<int> _MaterialPart;
public List<int> MaterialPart{
	get{
		// List fields go through the 1D list reader. The getter returns the cached List itself, so
		// a caller that modifies it changes what every later get returns.
		if((_mask0>>10&1)==0){ _mask0+=1024;_MaterialPart = GetLuaTable1DListTemplete<int>(_lt, "MaterialPart");}
		return _MaterialPart;
	}
	set{
		if((_mask0>>10&1)==0){ _mask0+=1024;}
		_MaterialPart = value;
	}
}
	private int _Bind;
public int Bind{
	get{
		if((_mask0>>11&1)==0){ _mask0+=2048;_Bind = GetLuaTableValueTemplete<int>(_lt, "Bind");}
		return _Bind;
	}
	set{
		if((_mask0>>11&1)==0){ _mask0+=2048;}
		_Bind = value;
	}
}
	private List<List<int>> _SuccessRate;
public List<List<int>> SuccessRate{
	get{
		// SuccessRate is read through the 2D reader as a list of int lists and cached the same
		// way, at bit 12 (4096).
		if((_mask0>>12&1)==0){ _mask0+=4096;_SuccessRate = GetLuaTable2DListTemplete<int>(_lt, "SuccessRate");}
		return _SuccessRate;
	}
	set{
		if((_mask0>>12&1)==0){ _mask0+=4096;}
		_SuccessRate = value;
	}
}
	private List<int> _ExtraEquipCost;
public List<int> ExtraEquipCost{
	get{
		if((_mask0>>13&1)==0){ _mask0+=8192;_ExtraEquipCost = GetLuaTable1DListTemplete<int>(_lt, "ExtraEquipCost");}
		return _ExtraEquipCost;
	}
	set{
		if((_mask0>>13&1)==0){ _mask0+=8192;}
		_ExtraEquipCost = value;
	}
}
	private int _ExtraEquipNum;
public int ExtraEquipNum{
	get{
		if((_mask0>>14&1)==0){ _mask0+=16384;_ExtraEquipNum = GetLuaTableValueTemplete<int>(_lt, "ExtraEquipNum");}
		return _ExtraEquipNum;
	}
	set{
		if((_mask0>>14&1)==0){ _mask0+=16384;}
		_ExtraEquipNum = value;
	}
}
	private List<List<int>> _ExtraCost;
public List<List<int>> ExtraCost{
	get{
		if((_mask0>>15&1)==0){ _mask0+=32768;_ExtraCost = GetLuaTable2DListTemplete<int>(_lt, "ExtraCost");}
		return _ExtraCost;
	}
	set{
		if((_mask0>>15&1)==0){ _mask0+=32768;}
		_ExtraCost = value;
	}
}
	private int _SuccessId;
public int SuccessId{
	get{
		if((_mask0>>16&1)==0){ _mask0+=65536;_SuccessId = GetLuaTableValueTemplete<int>(_lt, "SuccessId");}
		return _SuccessId;
	}
	set{
		if((_mask0>>16&1)==0){ _mask0+=65536;}
		_SuccessId = value;
	}
}
	private int _FailedId;
public int FailedId{
	get{
		if((_mask0>>17&1)==0){ _mask0+=131072;_FailedId = GetLuaTableValueTemplete<int>(_lt, "FailedId");}
		return _FailedId;
	}
	set{
		if((_mask0>>17&1)==0){ _mask0+=131072;}
		_FailedId = value;
	}
}
	private List<int> _ReturnEquipList;
public List<int> ReturnEquipList{
	get{
		// ReturnEquipList takes the last flag, bit 18, whose mask value 262144 equals 1<<18. Any
		// new property must follow this pattern with the next unused bit and its matching power of
		// two.
		if((_mask0>>18&1)==0){ _mask0+=262144;_ReturnEquipList = GetLuaTable1DListTemplete<int>(_lt, "ReturnEquipList");}
		return _ReturnEquipList;
	}
	set{
		if((_mask0>>18&1)==0){ _mask0+=262144;}
		_ReturnEquipList = value;
	}
}

}
