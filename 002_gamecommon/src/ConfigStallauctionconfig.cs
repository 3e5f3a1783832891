/*
 * Exposes one row of an auction table as eight properties that load lazily from _lt. Each property
 * owns one bit of _mask0 (1, 2, 4 and so on up to 128). Its getter reads the key from _lt only
 * while that bit is clear, then sets the bit, so every later get returns the cached field. A
 * setter sets the same bit without reading, so assigning a value before the first get means _lt is
 * never consulted for that key.
 */
using UnityEngine;

public class ConfigStallauctionconfig : ConfigBase {

	// Test/Stall/stallauctionconfig.txt (line 2)
	private int _mask0 = 0;
	public override int ID { 
		get {
			// The += only runs when the bit is clear, so it acts as a bitwise OR and never carries
			// into another property's bit.
			if ((_mask0&1) == 0) {
				_mask0 += 1;
				// id (Column 1)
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
				// Example: after ID and MaxPrice were read, _mask0 is 1 + 16 = 17. Since 17 & 2 is
				// 0, Name is loaded now and _mask0 becomes 19.
				_mask0 += 2;
				// 拍卖物类型1 (Column 2)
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
	private int _SubType;
	public int SubType { 
		get {
			if ((_mask0&4) == 0) {
				_mask0 += 4;
				// 拍卖物子类型 (Column 3)
				_SubType = GetLuaTableValueTemplete<int>(_lt, "SubType");
			}
			return this._SubType;
		}
		set {
			if ((_mask0&4) == 0) {
				_mask0 += 4;
			}
			this._SubType = value;
		}
	}
	private int _SubType1;
	public int SubType1 { 
		get {
			if ((_mask0&8) == 0) {
				_mask0 += 8;
				// 拍卖物子类型1 (Column 4)
				_SubType1 = GetLuaTableValueTemplete<int>(_lt, "SubType1");
			}
			return this._SubType1;
		}
		set {
			if ((_mask0&8) == 0) {
				_mask0 += 8;
			}
			this._SubType1 = value;
		}
	}
	private int _MaxPrice;
	public int MaxPrice { 
		get {
			if ((_mask0&16) == 0) {
				_mask0 += 16;
				// 最高价 (Column 5)
				_MaxPrice = GetLuaTableValueTemplete<int>(_lt, "MaxPrice");
			}
			return this._MaxPrice;
		}
		set {
			if ((_mask0&16) == 0) {
				_mask0 += 16;
			}
			this._MaxPrice = value;
		}
	}
	private int _MoneyType;
	public int MoneyType { 
		get {
			if ((_mask0&32) == 0) {
				_mask0 += 32;
				// 货币类型 (Column 6)
				_MoneyType = GetLuaTableValueTemplete<int>(_lt, "MoneyType");
			}
			return this._MoneyType;
		}
		set {
			if ((_mask0&32) == 0) {
				_mask0 += 32;
			}
			this._MoneyType = value;
		}
	}
	private int _InitPrice;
	public int InitPrice { 
		get {
			if ((_mask0&64) == 0) {
				_mask0 += 64;
				// 起始价格 (Column 7)
				_InitPrice = GetLuaTableValueTemplete<int>(_lt, "InitPrice");
			}
			return this._InitPrice;
		}
		set {
			if ((_mask0&64) == 0) {
				_mask0 += 64;
			}
			this._InitPrice = value;
		}
	}
	private int _AddPrice;
	public int AddPrice { 
		get {
			if ((_mask0&128) == 0) {
				_mask0 += 128;
				// 加价 (Column 8)
				_AddPrice = GetLuaTableValueTemplete<int>(_lt, "AddPrice");
			}
			return this._AddPrice;
		}
		set {
			if ((_mask0&128) == 0) {
				_mask0 += 128;
			}
			this._AddPrice = value;
		}
	}
}
