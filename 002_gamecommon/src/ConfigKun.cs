/*
 * Exposes one configuration row for the Kun table, with 18 values read lazily from _lt by string
 * key. Each getter reads its key on first use and caches the result. Bits 0 to 17 of _mask0 record
 * which backing fields are final, so a value assigned through a setter is kept rather than
 * replaced by a later read. List values are cached by reference, so a returned list is the same
 * object on every later get from this instance.
 */
using System.Collections.Generic;
using UnityEngine;

public class ConfigKun : ConfigBase
{
    /// <summary>
    /// Bit n belongs to the nth property in declaration order: bit 0 is ID and bit 17 is IsClose.
    /// </summary>
    private int _mask0;

    private string _Name;
    private string _Icon;
    private int _Order;
    private int _Quality;
    /// <summary>
    /// Both ItemCost and OtherCondition are nested int lists from
    /// GetLuaTable2DListTemplete&lt;int&gt;; their inner lists are taken as read, and nothing here
    /// checks their lengths.
    /// </summary>
    private List<List<int>> _ItemCost;
    private List<List<int>> _OtherCondition;
    private int _ResModelId2;
    private float _UIScale;
    /// <summary>
    /// Read as a flat list with GetLuaTable1DListTemplete; rotation uses int elements, while
    /// UIModelOffset below uses float.
    /// </summary>
    private List<int> _UIModelRotation;
    private List<float> _UIModelOffset;
    private List<int> _SkillList;
    private string _Desc;
    private float _SceneModelScale;
    private string _rideIdleAnimName;
    private string _rideRunAnimName;
    /// <summary>
    /// IsHiding and IsClose are ints from the generic helper, not bools, so callers see whatever
    /// number the table holds.
    /// </summary>
    private int _IsHiding;
    private int _IsClose;

    public override int ID {
		get{
			if ((_mask0 & 1<<0)==0)
			{
				_mask0|=1<<0;
				_ID=GetLuaTableValueTemplete<int>(_lt,"ID");
			}
			return _ID;
		}
		set{
			if ((_mask0 & 1<<0)==0)
			{
				_mask0|=1<<0;
			}
			_ID=value;
		}
	}

                     
    public string Name {
		get{
			if ((_mask0 & 1<<1)==0)
			{
				_mask0|=1<<1;
				_Name=GetLuaTableString(_lt,"Name");
			}
			return _Name;
		}
		set{
			if ((_mask0 & 1<<1)==0)
			{
				_mask0|=1<<1;
			}
			_Name=value;
		}
	}

                     
    public string Icon {
		get{
			if ((_mask0 & 1<<2)==0)
			{
				_mask0|=1<<2;
				_Icon=GetLuaTableString(_lt,"Icon");
			}
			return _Icon;
		}
		set{
			if ((_mask0 & 1<<2)==0)
			{
				_mask0|=1<<2;
			}
			_Icon=value;
		}
	}

                     
    public int Order {
		get{
			if ((_mask0 & 1<<3)==0)
			{
				_mask0|=1<<3;
				_Order=GetLuaTableValueTemplete<int>(_lt,"Order");
			}
			return _Order;
		}
		set{
			if ((_mask0 & 1<<3)==0)
			{
				_mask0|=1<<3;
			}
			_Order=value;
		}
	}

                     
    public int Quality {
		get{
			if ((_mask0 & 1<<4)==0)
			{
				_mask0|=1<<4;
				_Quality=GetLuaTableValueTemplete<int>(_lt,"Quality");
			}
			return _Quality;
		}
		set{
			if ((_mask0 & 1<<4)==0)
			{
				_mask0|=1<<4;
			}
			_Quality=value;
		}
	}

                     
    public List<List<int>> ItemCost {
		get{
			if ((_mask0 & 1<<5)==0)
			{
				_mask0|=1<<5;
				// The list built here is kept in _ItemCost and returned as is from then on, so
				// changes a caller makes to it last for the life of this instance.
				_ItemCost=GetLuaTable2DListTemplete<int>(_lt,"ItemCost");
			}
			return _ItemCost;
		}
		set{
			if ((_mask0 & 1<<5)==0)
			{
				_mask0|=1<<5;
			}
			_ItemCost=value;
		}
	}

                     
    public List<List<int>> OtherCondition {
		get{
			if ((_mask0 & 1<<6)==0)
			{
				_mask0|=1<<6;
				_OtherCondition=GetLuaTable2DListTemplete<int>(_lt,"OtherCondition");
			}
			return _OtherCondition;
		}
		set{
			if ((_mask0 & 1<<6)==0)
			{
				_mask0|=1<<6;
			}
			_OtherCondition=value;
		}
	}

                     
    public int ResModelId2 {
		get{
			if ((_mask0 & 1<<7)==0)
			{
				_mask0|=1<<7;
				_ResModelId2=GetLuaTableValueTemplete<int>(_lt,"ResModelId2");
			}
			return _ResModelId2;
		}
		set{
			if ((_mask0 & 1<<7)==0)
			{
				_mask0|=1<<7;
			}
			_ResModelId2=value;
		}
	}

                     
    public float UIScale {
		get{
			if ((_mask0 & 1<<8)==0)
			{
				_mask0|=1<<8;
				// Read as float through the generic helper; SceneModelScale is loaded the same way
				// under its own bit, 13.
				_UIScale=GetLuaTableValueTemplete<float>(_lt,"UIScale");
			}
			return _UIScale;
		}
		set{
			if ((_mask0 & 1<<8)==0)
			{
				_mask0|=1<<8;
			}
			_UIScale=value;
		}
	}

                     
    public List<int> UIModelRotation {
		get{
			if ((_mask0 & 1<<9)==0)
			{
				_mask0|=1<<9;
				_UIModelRotation=GetLuaTable1DListTemplete<int>(_lt,"UIModelRotation");
			}
			return _UIModelRotation;
		}
		set{
			if ((_mask0 & 1<<9)==0)
			{
				_mask0|=1<<9;
			}
			_UIModelRotation=value;
		}
	}

                     
    public List<float> UIModelOffset {
		get{
			if ((_mask0 & 1<<10)==0)
			{
				_mask0|=1<<10;
				_UIModelOffset=GetLuaTable1DListTemplete<float>(_lt,"UIModelOffset");
			}
			return _UIModelOffset;
		}
		set{
			if ((_mask0 & 1<<10)==0)
			{
				_mask0|=1<<10;
			}
			_UIModelOffset=value;
		}
	}

                     
    public List<int> SkillList {
		get{
			if ((_mask0 & 1<<11)==0)
			{
				_mask0|=1<<11;
				_SkillList=GetLuaTable1DListTemplete<int>(_lt,"SkillList");
			}
			return _SkillList;
		}
		set{
			if ((_mask0 & 1<<11)==0)
			{
				_mask0|=1<<11;
			}
			_SkillList=value;
		}
	}

                     
    public string Desc {
		get{
			if ((_mask0 & 1<<12)==0)
			{
				_mask0|=1<<12;
				_Desc=GetLuaTableString(_lt,"Desc");
			}
			return _Desc;
		}
		set{
			if ((_mask0 & 1<<12)==0)
			{
				_mask0|=1<<12;
			}
			_Desc=value;
		}
	}

                     
    public float SceneModelScale {
		get{
			if ((_mask0 & 1<<13)==0)
			{
				_mask0|=1<<13;
				_SceneModelScale=GetLuaTableValueTemplete<float>(_lt,"SceneModelScale");
			}
			return _SceneModelScale;
		}
		set{
			if ((_mask0 & 1<<13)==0)
			{
				_mask0|=1<<13;
			}
			_SceneModelScale=value;
		}
	}

                     
    public string rideIdleAnimName {
		get{
			if ((_mask0 & 1<<14)==0)
			{
				_mask0|=1<<14;
				// Animation names are plain strings from GetLuaTableString and are cached without
				// any check.
				_rideIdleAnimName=GetLuaTableString(_lt,"rideIdleAnimName");
			}
			return _rideIdleAnimName;
		}
		set{
			if ((_mask0 & 1<<14)==0)
			{
				_mask0|=1<<14;
			}
			_rideIdleAnimName=value;
		}
	}

                     
    public string rideRunAnimName {
		get{
			if ((_mask0 & 1<<15)==0)
			{
				_mask0|=1<<15;
				_rideRunAnimName=GetLuaTableString(_lt,"rideRunAnimName");
			}
			return _rideRunAnimName;
		}
		set{
			if ((_mask0 & 1<<15)==0)
			{
				_mask0|=1<<15;
			}
			_rideRunAnimName=value;
		}
	}

                     
    public int IsHiding {
		get{
			if ((_mask0 & 1<<16)==0)
			{
				_mask0|=1<<16;
				_IsHiding=GetLuaTableValueTemplete<int>(_lt,"IsHiding");
			}
			return _IsHiding;
		}
		set{
			if ((_mask0 & 1<<16)==0)
			{
				_mask0|=1<<16;
			}
			_IsHiding=value;
		}
	}

                     
    public int IsClose {
		get{
			if ((_mask0 & 1<<17)==0)
			{
				_mask0|=1<<17;
				// Bit 17 is the highest in use; a property added after it would take 1<<18 of
				// _mask0.
				_IsClose=GetLuaTableValueTemplete<int>(_lt,"IsClose");
			}
			return _IsClose;
		}
		set{
			if ((_mask0 & 1<<17)==0)
			{
				_mask0|=1<<17;
			}
			_IsClose=value;
		}
	}

                     
}
