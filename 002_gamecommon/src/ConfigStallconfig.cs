/*
 * Wraps one stall table row as seven integer properties read lazily from _lt. Each getter tests
 * its own bit of _mask0 (1 through 64), loads the key on the first call, sets the bit and then
 * returns the cached field. Setters mark the same bit, so an assigned value takes precedence over
 * the table.
 */
using UnityEngine;

public class ConfigStallconfig : ConfigBase {

	// Test/Stall/stallconfig.txt (line 2)
	private int _mask0 = 0;
	public override int ID { 
		get {
			if ((_mask0&1) == 0) {
				_mask0 += 1;
				// id (Column 0)
				_ID = GetLuaTableValueTemplete<int>(_lt, "ID");
			}
			return this._ID;
		}
		set {
			// Setting the bit here is what stops a later get from replacing the assigned value
			// with the one in _lt. Nothing in this class clears a bit again, so a value once
			// loaded or set stays until the next set.
			if ((_mask0&1) == 0) {
				_mask0 += 1;
			}
			this._ID = value;
		}
	}
	private int _SubType;
	public int SubType { 
		get {
			if ((_mask0&2) == 0) {
				_mask0 += 2;
				// 摊位类型 (Column 1)
				_SubType = GetLuaTableValueTemplete<int>(_lt, "SubType");
			}
			return this._SubType;
		}
		set {
			if ((_mask0&2) == 0) {
				_mask0 += 2;
			}
			this._SubType = value;
		}
	}
	private int _MaxPrice;
	public int MaxPrice { 
		get {
			if ((_mask0&4) == 0) {
				_mask0 += 4;
				// 最高价格 (Column 2)
				_MaxPrice = GetLuaTableValueTemplete<int>(_lt, "MaxPrice");
			}
			return this._MaxPrice;
		}
		set {
			if ((_mask0&4) == 0) {
				_mask0 += 4;
			}
			this._MaxPrice = value;
		}
	}
	private int _MinPrice;
	/// <summary>
	/// MinPrice and MaxPrice are read independently; neither getter checks that MinPrice is at most
	/// MaxPrice.
	/// </summary>
	public int MinPrice { 
		get {
			if ((_mask0&8) == 0) {
				_mask0 += 8;
				// 最低价格 (Column 3)
				_MinPrice = GetLuaTableValueTemplete<int>(_lt, "MinPrice");
			}
			return this._MinPrice;
		}
		set {
			if ((_mask0&8) == 0) {
				_mask0 += 8;
			}
			this._MinPrice = value;
		}
	}
	private int _InitPrice;
	public int InitPrice { 
		get {
			if ((_mask0&16) == 0) {
				_mask0 += 16;
				// 起始价格 (Column 4)
				_InitPrice = GetLuaTableValueTemplete<int>(_lt, "InitPrice");
			}
			return this._InitPrice;
		}
		set {
			if ((_mask0&16) == 0) {
				_mask0 += 16;
			}
			this._InitPrice = value;
		}
	}
	private int _MinPercent;
	public int MinPercent { 
		get {
			if ((_mask0&32) == 0) {
				_mask0 += 32;
				// 最低百分比 (Column 5)
				_MinPercent = GetLuaTableValueTemplete<int>(_lt, "MinPercent");
			}
			return this._MinPercent;
		}
		set {
			if ((_mask0&32) == 0) {
				_mask0 += 32;
			}
			this._MinPercent = value;
		}
	}
	private int _MaxPercent;
	public int MaxPercent { 
		get {
			if ((_mask0&64) == 0) {
				_mask0 += 64;
				// 最高百分比 (Column 6)
				_MaxPercent = GetLuaTableValueTemplete<int>(_lt, "MaxPercent");
			}
			return this._MaxPercent;
		}
		set {
			if ((_mask0&64) == 0) {
				_mask0 += 64;
			}
			this._MaxPercent = value;
		}
	}
}
