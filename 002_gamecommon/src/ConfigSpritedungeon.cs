/*
 * Lazily reads two integer fields, ID and ownermapid, from the row table _lt, each on its first
 * get. Bits 1 and 2 of _mask0 mark a field as already loaded or already overwritten by its setter.
 */
using UnityEngine;

public class ConfigSpritedungeon : ConfigBase {

	// Test/spritedungeon.txt (line 2)
	private int _mask0 = 0;
	public override int ID { 
		get {
			if ((_mask0&1) == 0) {
				_mask0 += 1;
				// 副本ID (Column 1)
				_ID = GetLuaTableValueTemplete<int>(_lt, "ID");
			}
			return this._ID;
		}
		set {
			if ((_mask0&1) == 0) {
				_mask0 += 1;
			}
			this._ID = value;
		}
	}
	private int _ownermapid;
	public int ownermapid { 
		get {
			if ((_mask0&2) == 0) {
				_mask0 += 2;
				// 地图ID (Column 2)
				_ownermapid = GetLuaTableValueTemplete<int>(_lt, "ownermapid");
			}
			return this._ownermapid;
		}
		set {
			if ((_mask0&2) == 0) {
				_mask0 += 2;
			}
			this._ownermapid = value;
		}
	}
}
