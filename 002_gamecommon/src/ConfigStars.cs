/*
 * Loads one row as four scalar fields and four list fields from _lt, each on its first get. ID and
 * Score use the integer reader and Name and Icon the string reader. StarsSkillList and
 * NeedEquipQuality use a one-level list reader, and Attribute and BuffList a two-level list
 * reader. Bits 1 through 128 of _mask0 record what is already loaded or assigned, and getters and
 * setters share them.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class ConfigStars : ConfigBase {

	// Test/Stars/stars.txt (line 2)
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
	private int _Score;
	public int Score { 
		get {
			if ((_mask0&8) == 0) {
				_mask0 += 8;
				// 所需辰星分 (Column 3)
				_Score = GetLuaTableValueTemplete<int>(_lt, "Score");
			}
			return this._Score;
		}
		set {
			if ((_mask0&8) == 0) {
				_mask0 += 8;
			}
			this._Score = value;
		}
	}
	private List<List<int>> _Attribute;
	public List<List<int>> Attribute { 
		get {
			// After the first get, the same List<List<int>> reference is returned every time. A
			// caller that adds or removes entries therefore changes what all later callers of
			// Attribute see.
			if ((_mask0&16) == 0) {
				_mask0 += 16;
				// 激活属性(表里没有专门参数) (Column 4)
				_Attribute = GetLuaTable2DListTemplete<int>(_lt, "Attribute");
			}
			return this._Attribute;
		}
		set {
			if ((_mask0&16) == 0) {
				_mask0 += 16;
			}
			this._Attribute = value;
		}
	}
	private List<int> _StarsSkillList;
	public List<int> StarsSkillList { 
		get {
			// Assigning StarsSkillList replaces the cached reference and sets bit 32. If a list is
			// assigned before the first get, _lt is never read for this key.
			if ((_mask0&32) == 0) {
				_mask0 += 32;
				// 激活星技表 (Column 5)
				_StarsSkillList = GetLuaTable1DListTemplete<int>(_lt, "StarsSkillList");
			}
			return this._StarsSkillList;
		}
		set {
			if ((_mask0&32) == 0) {
				_mask0 += 32;
			}
			this._StarsSkillList = value;
		}
	}
	private List<List<int>> _BuffList;
	public List<List<int>> BuffList { 
		get {
			if ((_mask0&64) == 0) {
				_mask0 += 64;
				// 触发Buff效果 (Column 6)
				_BuffList = GetLuaTable2DListTemplete<int>(_lt, "BuffList");
			}
			return this._BuffList;
		}
		set {
			if ((_mask0&64) == 0) {
				_mask0 += 64;
			}
			this._BuffList = value;
		}
	}
	private List<int> _NeedEquipQuality;
	public List<int> NeedEquipQuality { 
		get {
			if ((_mask0&128) == 0) {
				_mask0 += 128;
				// 装备培养等级 (Column 7)
				_NeedEquipQuality = GetLuaTable1DListTemplete<int>(_lt, "NeedEquipQuality");
			}
			return this._NeedEquipQuality;
		}
		set {
			if ((_mask0&128) == 0) {
				_mask0 += 128;
			}
			this._NeedEquipQuality = value;
		}
	}
}
