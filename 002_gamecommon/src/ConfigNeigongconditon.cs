/*
 * One row pairing a required NeiGong id with a required level. Both ints are read from _lt on
 * first access and cached, and bits 0 to 2 of _mask0 record which values have been loaded or set.
 */
using UnityEngine;
#pragma warning disable 0414

public class ConfigNeigongconditon : ConfigBase 
{
	//顺序
	private int _mask0;
	//顺序
	public override int ID {
		get { 

			if ((_mask0 & (1 << 0)) == 0) {
				_mask0 |= (1 << 0);
				_ID = this.GetLuaTableValueTemplete<int>(_lt, "ID");
			}
			return _ID; 
		}
		set { 
			if ((_mask0 & (1 << 0)) == 0) {
				_mask0 |= (1 << 0);
			}
			_ID = value;
		}
	}

	//所需内功Id
	private int _NeiGongId;
	//所需内功Id
	public int NeiGongId{

		get { 

			if ((_mask0 & (1 << 1)) == 0) {
				_mask0 |= (1 << 1);
				_NeiGongId = this.GetLuaTableValueTemplete<int>(_lt, "NeiGongId");
			}
			return _NeiGongId; 
		}
		set { 
			if ((_mask0 & (1 << 1)) == 0) {
				_mask0 |= (1 << 1);
			}
			_NeiGongId = value;
		}
	}

	//所需内功等级
	private int _NeiGongLv;
	//所需内功等级
	public int NeiGongLv{

		get { 

			// Once bit 2 is set, changes to _lt no longer affect NeiGongLv for this object.
			if ((_mask0 & (1 << 2)) == 0) {
				_mask0 |= (1 << 2);
				_NeiGongLv = this.GetLuaTableValueTemplete<int>(_lt, "NeiGongLv");
			}
			return _NeiGongLv; 
		}
		set { 
			if ((_mask0 & (1 << 2)) == 0) {
				_mask0 |= (1 << 2);
			}
			_NeiGongLv = value;
		}
	}

	//খ构造函数 
	public ConfigNeigongconditon(){}
}
