/*
 * Presents one row as five integers and one nested integer list, all read lazily from _lt. Each
 * getter owns one bit of _mask0 (1 to 32), fetches its key only on the first call while that bit
 * is clear, and afterwards returns the cached field. Setters set the same bit, so an assigned
 * value sticks.
 */
using UnityEngine;
using System.Collections.Generic;

public class ConfigStarsequipstrength : ConfigBase {

	// Test/Stars/starsequipstrength.txt (line 2)
	private int _mask0 = 0;
	public override int ID { 
		get {
			if ((_mask0&1) == 0) {
				_mask0 += 1;
				// ID (Column 0)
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
	private int _PartType;
	public int PartType { 
		get {
			if ((_mask0&2) == 0) {
				_mask0 += 2;
				// 位置类型 (Column 1)
				_PartType = GetLuaTableValueTemplete<int>(_lt, "PartType");
			}
			return this._PartType;
		}
		set {
			if ((_mask0&2) == 0) {
				_mask0 += 2;
			}
			this._PartType = value;
		}
	}
	private int _Level;
	public int Level { 
		get {
			if ((_mask0&4) == 0) {
				_mask0 += 4;
				// 强化等级 (Column 2)
				_Level = GetLuaTableValueTemplete<int>(_lt, "Level");
			}
			return this._Level;
		}
		set {
			if ((_mask0&4) == 0) {
				_mask0 += 4;
			}
			this._Level = value;
		}
	}
	private int _NeedExp;
	public int NeedExp { 
		get {
			if ((_mask0&8) == 0) {
				_mask0 += 8;
				// 升级所需经验 (Column 3)
				_NeedExp = GetLuaTableValueTemplete<int>(_lt, "NeedExp");
			}
			return this._NeedExp;
		}
		set {
			if ((_mask0&8) == 0) {
				_mask0 += 8;
			}
			this._NeedExp = value;
		}
	}
	private int _TotalExp;
	public int TotalExp { 
		get {
			// TotalExp is read as its own column rather than summed from NeedExp values, so the
			// two can disagree if the data does.
			if ((_mask0&16) == 0) {
				_mask0 += 16;
				// 总经验 (Column 4)
				_TotalExp = GetLuaTableValueTemplete<int>(_lt, "TotalExp");
			}
			return this._TotalExp;
		}
		set {
			if ((_mask0&16) == 0) {
				_mask0 += 16;
			}
			this._TotalExp = value;
		}
	}
	private List<List<int>> _StrengthAttr;
	public List<List<int>> StrengthAttr { 
		get {
			// StrengthAttr caches the list reference, so edits made through the returned list
			// persist on this object.
			if ((_mask0&32) == 0) {
				_mask0 += 32;
				// 强化属性 (Column 5)
				_StrengthAttr = GetLuaTable2DListTemplete<int>(_lt, "StrengthAttr");
			}
			return this._StrengthAttr;
		}
		set {
			if ((_mask0&32) == 0) {
				_mask0 += 32;
			}
			this._StrengthAttr = value;
		}
	}
}
