/*
 * Reads one table row lazily: ID, Layer, MonsterID, Num and HowLongUpdate are each pulled from _lt
 * by key on their first get and then cached. Bits 1 to 16 of _mask0 track which of the five fields
 * are loaded or set.
 */
using UnityEngine;

public class ConfigStarbosselites : ConfigBase {

	// Test/starbosselites.txt (line 2)
	private int _mask0 = 0;
	public override int ID { 
		get {
			if ((_mask0&1) == 0) {
				_mask0 += 1;
				// ID (Column 1)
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
	private int _Layer;
	public int Layer { 
		get {
			if ((_mask0&2) == 0) {
				_mask0 += 2;
				// 层数 (Column 2)
				_Layer = GetLuaTableValueTemplete<int>(_lt, "Layer");
			}
			return this._Layer;
		}
		set {
			if ((_mask0&2) == 0) {
				_mask0 += 2;
			}
			this._Layer = value;
		}
	}
	private int _MonsterID;
	public int MonsterID { 
		get {
			if ((_mask0&4) == 0) {
				_mask0 += 4;
				// 怪物ID (Column 3)
				_MonsterID = GetLuaTableValueTemplete<int>(_lt, "MonsterID");
			}
			return this._MonsterID;
		}
		set {
			if ((_mask0&4) == 0) {
				_mask0 += 4;
			}
			this._MonsterID = value;
		}
	}
	private int _Num;
	public int Num { 
		get {
			// Num is read as an int, and zero or negative values pass through unchecked.
			if ((_mask0&8) == 0) {
				_mask0 += 8;
				// 杀怪数量 (Column 4)
				_Num = GetLuaTableValueTemplete<int>(_lt, "Num");
			}
			return this._Num;
		}
		set {
			if ((_mask0&8) == 0) {
				_mask0 += 8;
			}
			this._Num = value;
		}
	}
	private int _HowLongUpdate;
	public int HowLongUpdate { 
		get {
			// HowLongUpdate is returned as the stored integer with no unit conversion or range
			// check.
			if ((_mask0&16) == 0) {
				_mask0 += 16;
				// 更新时间(秒) (Column 5)
				_HowLongUpdate = GetLuaTableValueTemplete<int>(_lt, "HowLongUpdate");
			}
			return this._HowLongUpdate;
		}
		set {
			if ((_mask0&16) == 0) {
				_mask0 += 16;
			}
			this._HowLongUpdate = value;
		}
	}
}
