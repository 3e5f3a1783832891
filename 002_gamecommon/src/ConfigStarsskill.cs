/*
 * Wraps one row with ID, Level, three strings (Name, Icon, Description) and two nested integer
 * lists (EffectSingle, EffectAll), all fetched from _lt on first access. Each property checks its
 * own bit of _mask0, from 1 up to 64, and loads only while that bit is clear. Its setter sets the
 * bit as well, so once a value is assigned the table value is not read.
 */
using UnityEngine;
using System.Collections.Generic;

public class ConfigStarsskill : ConfigBase {

	// Test/Stars/starsskill.txt (line 2)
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
	private string _Name;
	public string Name { 
		get {
			if ((_mask0&2) == 0) {
				_mask0 += 2;
				// 名称 (Column 1)
				_Name = GetLuaTableString(_lt, "Name");
			}
			return this._Name;
		}
		set {
			if ((_mask0&2) == 0) {
				_mask0 += 2;
			}
			this._Name = value;
		}
	}
	private string _Icon;
	public string Icon { 
		get {
			if ((_mask0&4) == 0) {
				_mask0 += 4;
				// 图标 (Column 2)
				_Icon = GetLuaTableString(_lt, "Icon");
			}
			return this._Icon;
		}
		set {
			if ((_mask0&4) == 0) {
				_mask0 += 4;
			}
			this._Icon = value;
		}
	}
	private int _Level;
	public int Level { 
		get {
			if ((_mask0&8) == 0) {
				_mask0 += 8;
				// 及级 (Column 3)
				_Level = GetLuaTableValueTemplete<int>(_lt, "Level");
			}
			return this._Level;
		}
		set {
			if ((_mask0&8) == 0) {
				_mask0 += 8;
			}
			this._Level = value;
		}
	}
	private string _Description;
	public string Description { 
		get {
			if ((_mask0&16) == 0) {
				_mask0 += 16;
				// 描述 (Column 4)
				_Description = GetLuaTableString(_lt, "Description");
			}
			return this._Description;
		}
		set {
			if ((_mask0&16) == 0) {
				_mask0 += 16;
			}
			this._Description = value;
		}
	}
	private List<List<int>> _EffectSingle;
	public List<List<int>> EffectSingle { 
		get {
			// EffectSingle and EffectAll are separate keys loaded separately. Reading one sets
			// only its own bit (32 or 64), so the other is still fetched on its own first get.
			if ((_mask0&32) == 0) {
				_mask0 += 32;
				// 单個加成效果 (Column 5)
				_EffectSingle = GetLuaTable2DListTemplete<int>(_lt, "EffectSingle");
			}
			return this._EffectSingle;
		}
		set {
			if ((_mask0&32) == 0) {
				_mask0 += 32;
			}
			this._EffectSingle = value;
		}
	}
	private List<List<int>> _EffectAll;
	public List<List<int>> EffectAll { 
		get {
			if ((_mask0&64) == 0) {
				// Example: with every property read, _mask0 is 1 + 2 + 4 + 8 + 16 + 32 + 64 = 127.
				_mask0 += 64;
				// 全体加成效果 (Column 6)
				_EffectAll = GetLuaTable2DListTemplete<int>(_lt, "EffectAll");
			}
			return this._EffectAll;
		}
		set {
			if ((_mask0&64) == 0) {
				_mask0 += 64;
			}
			this._EffectAll = value;
		}
	}
}
