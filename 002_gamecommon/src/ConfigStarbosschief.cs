/*
 * Holds one row of a boss table: four integers (ID, MonsterID, Layer, Type) and three strings
 * (name, dropshow, modelpara), each fetched from _lt on its first get. Bits 1 through 64 of _mask0
 * record which fields are already loaded or assigned. A getter reads _lt only while its bit is
 * clear, and a setter sets the bit so the table value never replaces an assigned one.
 */
using UnityEngine;
using System;

public class ConfigStarbosschief : ConfigBase {

	// Test/starbosschief.txt (line 2)
	private int _mask0 = 0;
	public override int ID { 
		get {
			if ((_mask0&1) == 0) {
				_mask0 += 1;
				// 怪物ID (Column 1)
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
	private int _MonsterID;
	public int MonsterID { 
		get {
			if ((_mask0&2) == 0) {
				_mask0 += 2;
				// 出现怪物ID (Column 2)
				_MonsterID = GetLuaTableValueTemplete<int>(_lt, "MonsterID");
			}
			return this._MonsterID;
		}
		set {
			if ((_mask0&2) == 0) {
				_mask0 += 2;
			}
			this._MonsterID = value;
		}
	}
	private int _Layer;
	public int Layer { 
		get {
			if ((_mask0&4) == 0) {
				_mask0 += 4;
				// 层数 (Column 3)
				_Layer = GetLuaTableValueTemplete<int>(_lt, "Layer");
			}
			return this._Layer;
		}
		set {
			if ((_mask0&4) == 0) {
				_mask0 += 4;
			}
			this._Layer = value;
		}
	}
	private int _Type;
	/// <summary>
	/// Each getter passes a key string spelled exactly like its property, including the lowercase
	/// name, dropshow and modelpara. Renaming a property therefore does not change the key unless
	/// the string is edited too.
	/// </summary>
	public int Type { 
		get {
			if ((_mask0&8) == 0) {
				_mask0 += 8;
				// 类型 (Column 4)
				_Type = GetLuaTableValueTemplete<int>(_lt, "Type");
			}
			return this._Type;
		}
		set {
			if ((_mask0&8) == 0) {
				_mask0 += 8;
			}
			this._Type = value;
		}
	}
	private string _name;
	public string name { 
		get {
			if ((_mask0&16) == 0) {
				_mask0 += 16;
				// 名字 (Column 5)
				_name = GetLuaTableString(_lt, "name");
			}
			return this._name;
		}
		set {
			if ((_mask0&16) == 0) {
				_mask0 += 16;
			}
			this._name = value;
		}
	}
	private string _dropshow;
	public string dropshow { 
		get {
			if ((_mask0&32) == 0) {
				// dropshow is returned as the raw string from _lt; no parsing happens here.
				_mask0 += 32;
				// 掉落展示 (Column 6)
				_dropshow = GetLuaTableString(_lt, "dropshow");
			}
			return this._dropshow;
		}
		set {
			if ((_mask0&32) == 0) {
				_mask0 += 32;
			}
			this._dropshow = value;
		}
	}
	private string _modelpara;
	public string modelpara { 
		get {
			if ((_mask0&64) == 0) {
				_mask0 += 64;
				// 模型参数 (Column 7)
				_modelpara = GetLuaTableString(_lt, "modelpara");
			}
			return this._modelpara;
		}
		set {
			if ((_mask0&64) == 0) {
				_mask0 += 64;
			}
			this._modelpara = value;
		}
	}
}
