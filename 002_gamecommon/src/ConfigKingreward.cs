/*
 * Exposes one reward configuration row whose six values are read lazily from _lt by string key and
 * cached. Bits 0 to 5 of _mask0 mark each value as loaded or assigned, so a set value is never
 * replaced by a later read.
 */
using System;
using UnityEngine;

public class ConfigKingreward : ConfigBase
{
    /// <summary>
    /// Bits 0 to 5 stand for ID, Type, Condition, Itemid, ItemidInterService and BoxNumberIcon, in
    /// that order.
    /// </summary>
    private int _mask0;

    private int _Type;
    private string _Condition;
    private int _Itemid;
    private int _ItemidInterService;
    private string _BoxNumberIcon;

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

                     
    public int Type {
		get{
			if ((_mask0 & 1<<1)==0)
			{
				_mask0|=1<<1;
				_Type=GetLuaTableValueTemplete<int>(_lt,"Type");
			}
			return _Type;
		}
		set{
			if ((_mask0 & 1<<1)==0)
			{
				_mask0|=1<<1;
			}
			_Type=value;
		}
	}

                     
    /// <summary>
    /// Condition is cached as the raw string from GetLuaTableString; nothing here parses or checks
    /// it.
    /// </summary>
    public string Condition {
		get{
			if ((_mask0 & 1<<2)==0)
			{
				_mask0|=1<<2;
				_Condition=GetLuaTableString(_lt,"Condition");
			}
			return _Condition;
		}
		set{
			if ((_mask0 & 1<<2)==0)
			{
				_mask0|=1<<2;
			}
			_Condition=value;
		}
	}

                     
    public int Itemid {
		get{
			if ((_mask0 & 1<<3)==0)
			{
				_mask0|=1<<3;
				_Itemid=GetLuaTableValueTemplete<int>(_lt,"Itemid");
			}
			return _Itemid;
		}
		set{
			if ((_mask0 & 1<<3)==0)
			{
				_mask0|=1<<3;
			}
			_Itemid=value;
		}
	}

                     
    public int ItemidInterService {
		get{
			if ((_mask0 & 1<<4)==0)
			{
				_mask0|=1<<4;
				_ItemidInterService=GetLuaTableValueTemplete<int>(_lt,"ItemidInterService");
			}
			return _ItemidInterService;
		}
		set{
			if ((_mask0 & 1<<4)==0)
			{
				_mask0|=1<<4;
			}
			_ItemidInterService=value;
		}
	}

                     
    public string BoxNumberIcon {
		get{
			if ((_mask0 & 1<<5)==0)
			{
				_mask0|=1<<5;
				_BoxNumberIcon=GetLuaTableString(_lt,"BoxNumberIcon");
			}
			return _BoxNumberIcon;
		}
		set{
			if ((_mask0 & 1<<5)==0)
			{
				_mask0|=1<<5;
			}
			_BoxNumberIcon=value;
		}
	}

                     
}
