/*
 * Exposes one row as five integers, ID, MapID, DungeonID, LvNeed and ServiceLv, each looked up in
 * _lt on its first get and cached afterwards. Bits 1 to 16 of _mask0 mark loaded or assigned
 * fields. A setter sets its bit too, so the row value is skipped after an assignment.
 */
using UnityEngine;

public class ConfigStarbosslayer : ConfigBase {

	// Test/starbosslayer.txt (line 2)
	private int _mask0 = 0;
	public override int ID { 
		get {
			if ((_mask0&1) == 0) {
				_mask0 += 1;
				// 层数 (Column 1)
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
	private int _MapID;
	public int MapID { 
		get {
			if ((_mask0&2) == 0) {
				_mask0 += 2;
				// 地图ID (Column 2)
				_MapID = GetLuaTableValueTemplete<int>(_lt, "MapID");
			}
			return this._MapID;
		}
		set {
			if ((_mask0&2) == 0) {
				_mask0 += 2;
			}
			this._MapID = value;
		}
	}
	private int _DungeonID;
	public int DungeonID { 
		get {
			if ((_mask0&4) == 0) {
				_mask0 += 4;
				// 副本ID (Column 4)
				_DungeonID = GetLuaTableValueTemplete<int>(_lt, "DungeonID");
			}
			return this._DungeonID;
		}
		set {
			if ((_mask0&4) == 0) {
				_mask0 += 4;
			}
			this._DungeonID = value;
		}
	}
	private int _LvNeed;
	public int LvNeed { 
		get {
			// LvNeed and ServiceLv are separate keys. This class only supplies them and does not
			// compare either against any other value.
			if ((_mask0&8) == 0) {
				_mask0 += 8;
				// 等级要求 (Column 5)
				_LvNeed = GetLuaTableValueTemplete<int>(_lt, "LvNeed");
			}
			return this._LvNeed;
		}
		set {
			if ((_mask0&8) == 0) {
				_mask0 += 8;
			}
			this._LvNeed = value;
		}
	}
	private int _ServiceLv;
	public int ServiceLv { 
		get {
			if ((_mask0&16) == 0) {
				_mask0 += 16;
				// 服务器等级 (Column 6)
				_ServiceLv = GetLuaTableValueTemplete<int>(_lt, "ServiceLv");
			}
			return this._ServiceLv;
		}
		set {
			if ((_mask0&16) == 0) {
				_mask0 += 16;
			}
			this._ServiceLv = value;
		}
	}
}
