/*
 * Exposes one Kunrank configuration row, with ID, KunId, Level and two nested int lists read
 * lazily from _lt by string key. Bits 0 to 4 of _mask0 record which fields are loaded or assigned,
 * so a set value is never replaced by a later read.
 */
using System.Collections.Generic;
using UnityEngine;

public class ConfigKunrank : ConfigBase
{
    /// <summary>
    /// Bits 0 to 4 follow declaration order: ID, KunId, Level, AttributeList2 and RankUpCost.
    /// </summary>
    private int _mask0;

    private int _KunId;
    private int _Level;
    private List<List<int>> _AttributeList2;
    private List<List<int>> _RankUpCost;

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

                     
    public int KunId {
		get{
			if ((_mask0 & 1<<1)==0)
			{
				_mask0|=1<<1;
				_KunId=GetLuaTableValueTemplete<int>(_lt,"KunId");
			}
			return _KunId;
		}
		set{
			if ((_mask0 & 1<<1)==0)
			{
				_mask0|=1<<1;
			}
			_KunId=value;
		}
	}

                     
    public int Level {
		get{
			if ((_mask0 & 1<<2)==0)
			{
				_mask0|=1<<2;
				_Level=GetLuaTableValueTemplete<int>(_lt,"Level");
			}
			return _Level;
		}
		set{
			if ((_mask0 & 1<<2)==0)
			{
				_mask0|=1<<2;
			}
			_Level=value;
		}
	}

                     
    public List<List<int>> AttributeList2 {
		get{
			if ((_mask0 & 1<<3)==0)
			{
				_mask0|=1<<3;
				_AttributeList2=GetLuaTable2DListTemplete<int>(_lt,"AttributeList2");
			}
			return _AttributeList2;
		}
		set{
			if ((_mask0 & 1<<3)==0)
			{
				_mask0|=1<<3;
			}
			_AttributeList2=value;
		}
	}

                     
    public List<List<int>> RankUpCost {
		get{
			if ((_mask0 & 1<<4)==0)
			{
				_mask0|=1<<4;
				// RankUpCost is built by GetLuaTable2DListTemplete<int> on first access and
				// returned by reference afterwards, as AttributeList2 is.
				_RankUpCost=GetLuaTable2DListTemplete<int>(_lt,"RankUpCost");
			}
			return _RankUpCost;
		}
		set{
			if ((_mask0 & 1<<4)==0)
			{
				_mask0|=1<<4;
			}
			_RankUpCost=value;
		}
	}

                     
}
