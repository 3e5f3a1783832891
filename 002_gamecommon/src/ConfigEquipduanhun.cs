/*
 * Describes one row of an equipment config with fields named PartType, Type, PicName, Effect,
 * Level, Attribute, Cost, Condition and NextId, all fetched lazily from _lt. Ten properties share
 * _mask0 using bits 0 through 9, each set on a property's first get or set. NextId is read as a
 * plain int, and nothing in this class resolves it to another row.
 */
using System.Collections.Generic;
using UnityEngine;
										
public class ConfigEquipduanhun : ConfigBase {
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
	private List<int> _PartType;
public List<int> PartType{
	get{
		// The bit is set before the read. If the reader throws, later gets do not retry and return
		// the unloaded field instead (null for this list).
		if((_mask0>>1&1)==0){ _mask0+=2;_PartType = GetLuaTable1DListTemplete<int>(_lt, "PartType");}
		return _PartType;
	}
	set{
		if((_mask0>>1&1)==0){ _mask0+=2;}
		_PartType = value;
	}
}
	private int _Type;
public int Type{
	get{
		if((_mask0>>2&1)==0){ _mask0+=4;_Type = GetLuaTableValueTemplete<int>(_lt, "Type");}
		return _Type;
	}
	set{
		if((_mask0>>2&1)==0){ _mask0+=4;}
		_Type = value;
	}
}
	private string _PicName;
public string PicName{
	get{
		// PicName and Effect both use the string reader, at bit 3 (8) and bit 4 (16) respectively.
		if((_mask0>>3&1)==0){ _mask0+=8;_PicName = GetLuaTableString(_lt, "PicName");}
		return _PicName;
	}
	set{
		if((_mask0>>3&1)==0){ _mask0+=8;}
		_PicName = value;
	}
}
	private string _Effect;
public string Effect{
	get{
		if((_mask0>>4&1)==0){ _mask0+=16;_Effect = GetLuaTableString(_lt, "Effect");}
		return _Effect;
	}
	set{
		if((_mask0>>4&1)==0){ _mask0+=16;}
		_Effect = value;
	}
}
	private int _Level;
public int Level{
	get{
		if((_mask0>>5&1)==0){ _mask0+=32;_Level = GetLuaTableValueTemplete<int>(_lt, "Level");}
		return _Level;
	}
	set{
		if((_mask0>>5&1)==0){ _mask0+=32;}
		_Level = value;
	}
}
	private List<List<int>> _Attribute;
public List<List<int>> Attribute{
	get{
		if((_mask0>>6&1)==0){ _mask0+=64;_Attribute = GetLuaTable2DListTemplete<int>(_lt, "Attribute");}
		return _Attribute;
	}
	set{
		if((_mask0>>6&1)==0){ _mask0+=64;}
		_Attribute = value;
	}
}
	private List<List<int>> _Cost;
public List<List<int>> Cost{
	get{
		// Cost and Condition are both 2D int lists, at bits 7 (128) and 8 (256). Each inner list
		// is kept exactly as the reader built it.
		if((_mask0>>7&1)==0){ _mask0+=128;_Cost = GetLuaTable2DListTemplete<int>(_lt, "Cost");}
		return _Cost;
	}
	set{
		if((_mask0>>7&1)==0){ _mask0+=128;}
		_Cost = value;
	}
}
	private List<List<int>> _Condition;
public List<List<int>> Condition{
	get{
		if((_mask0>>8&1)==0){ _mask0+=256;_Condition = GetLuaTable2DListTemplete<int>(_lt, "Condition");}
		return _Condition;
	}
	set{
		if((_mask0>>8&1)==0){ _mask0+=256;}
		_Condition = value;
	}
}
	private int _NextId;
public int NextId{
	get{
		// NextId takes the highest bit in this class, bit 9 (512), so a row with every property
		// touched has _mask0 = 1023.
		if((_mask0>>9&1)==0){ _mask0+=512;_NextId = GetLuaTableValueTemplete<int>(_lt, "NextId");}
		return _NextId;
	}
	set{
		if((_mask0>>9&1)==0){ _mask0+=512;}
		_NextId = value;
	}
}

}
