/*
 * Exposes one Kunitem configuration row with three values, ID, GainItem and KunId, each read
 * lazily from _lt by string key. Bits 0 to 2 of _mask0 mark a value as loaded or assigned.
 */
using System.Collections.Generic;
using UnityEngine;

public class ConfigKunitem : ConfigBase
{
    private int _mask0;

    private List<int> _GainItem;
    private int _KunId;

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

                     
    public List<int> GainItem {
		get{
			if ((_mask0 & 1<<1)==0)
			{
				_mask0|=1<<1;
				// GainItem is cached as a flat int list, and the same object is returned on later
				// calls.
				_GainItem=GetLuaTable1DListTemplete<int>(_lt,"GainItem");
			}
			return _GainItem;
		}
		set{
			if ((_mask0 & 1<<1)==0)
			{
				_mask0|=1<<1;
			}
			_GainItem=value;
		}
	}

                     
    public int KunId {
		get{
			if ((_mask0 & 1<<2)==0)
			{
				_mask0|=1<<2;
				_KunId=GetLuaTableValueTemplete<int>(_lt,"KunId");
			}
			return _KunId;
		}
		set{
			if ((_mask0 & 1<<2)==0)
			{
				_mask0|=1<<2;
			}
			_KunId=value;
		}
	}

                     
}
