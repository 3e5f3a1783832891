/*
 * Maps one row of the newer stall table onto fifteen properties, eleven integers and four strings,
 * each loaded from _lt on its first get. The properties use consecutive bits of _mask0 from 1 up
 * to 16384, so fifteen of the int's 32 bits are in use; a sixteenth property would take 32768.
 * Getters and setters share that mask. A getter loads only while its bit is clear, and a setter
 * sets the bit and stores the value. Whichever happens first decides whether the table is ever
 * read for that key.
 */
using UnityEngine;

public class ConfigStallnewconfig : ConfigBase {

	// Test/Stall/stallnewconfig.txt (line 2)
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
			if ((_mask0&1) == 0) {
				_mask0 += 1;
			}
			this._ID = value;
		}
	}
	private int _SubType;
	public int SubType { 
		get {
			// SubType, SubType1 and SubType2 each read their own key; no getter derives one from
			// another.
			if ((_mask0&2) == 0) {
				_mask0 += 2;
				// 拍卖物类型1 (Column 1)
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
	private int _SubType1;
	public int SubType1 { 
		get {
			if ((_mask0&4) == 0) {
				_mask0 += 4;
				// 拍卖物子类型 (Column 2)
				_SubType1 = GetLuaTableValueTemplete<int>(_lt, "SubType1");
			}
			return this._SubType1;
		}
		set {
			if ((_mask0&4) == 0) {
				_mask0 += 4;
			}
			this._SubType1 = value;
		}
	}
	private int _SubType2;
	public int SubType2 { 
		get {
			if ((_mask0&8) == 0) {
				_mask0 += 8;
				// 拍卖物子类型1 (Column 3)
				_SubType2 = GetLuaTableValueTemplete<int>(_lt, "SubType2");
			}
			return this._SubType2;
		}
		set {
			if ((_mask0&8) == 0) {
				_mask0 += 8;
			}
			this._SubType2 = value;
		}
	}
	private string _Icon;
	public string Icon { 
		get {
			if ((_mask0&16) == 0) {
				// String properties are read with GetLuaTableString rather than the generic
				// integer reader, and the cached reference is returned as is on later calls.
				_mask0 += 16;
				// 摊位类型图片 (Column 4)
				_Icon = GetLuaTableString(_lt, "Icon");
			}
			return this._Icon;
		}
		set {
			if ((_mask0&16) == 0) {
				_mask0 += 16;
			}
			this._Icon = value;
		}
	}
	private string _Name;
	public string Name { 
		get {
			if ((_mask0&32) == 0) {
				_mask0 += 32;
				// 拍卖物类型1 (Column 5)
				_Name = GetLuaTableString(_lt, "Name");
			}
			return this._Name;
		}
		set {
			if ((_mask0&32) == 0) {
				_mask0 += 32;
			}
			this._Name = value;
		}
	}
	private int _MaxPrice;
	public int MaxPrice { 
		get {
			if ((_mask0&64) == 0) {
				_mask0 += 64;
				// 最高价高 (Column 6)
				_MaxPrice = GetLuaTableValueTemplete<int>(_lt, "MaxPrice");
			}
			return this._MaxPrice;
		}
		set {
			if ((_mask0&64) == 0) {
				_mask0 += 64;
			}
			this._MaxPrice = value;
		}
	}
	private int _MinPrice;
	public int MinPrice { 
		get {
			if ((_mask0&128) == 0) {
				_mask0 += 128;
				// 最低价格 (Column 7)
				_MinPrice = GetLuaTableValueTemplete<int>(_lt, "MinPrice");
			}
			return this._MinPrice;
		}
		set {
			if ((_mask0&128) == 0) {
				_mask0 += 128;
			}
			this._MinPrice = value;
		}
	}
	private int _MoneyType;
	public int MoneyType { 
		get {
			// Bit 256 is the ninth flag. Example: on a fresh row with only MoneyType read, _mask0
			// is 256. A later read of MaxPrice tests 256 & 64 = 0, loads it, and leaves _mask0 at
			// 320.
			if ((_mask0&256) == 0) {
				_mask0 += 256;
				// 货币类型 (Column 8)
				_MoneyType = GetLuaTableValueTemplete<int>(_lt, "MoneyType");
			}
			return this._MoneyType;
		}
		set {
			if ((_mask0&256) == 0) {
				_mask0 += 256;
			}
			this._MoneyType = value;
		}
	}
	private int _InitPrice;
	public int InitPrice { 
		get {
			if ((_mask0&512) == 0) {
				_mask0 += 512;
				// 起始价格 (Column 9)
				_InitPrice = GetLuaTableValueTemplete<int>(_lt, "InitPrice");
			}
			return this._InitPrice;
		}
		set {
			if ((_mask0&512) == 0) {
				_mask0 += 512;
			}
			this._InitPrice = value;
		}
	}
	private int _MinPercent;
	public int MinPercent { 
		get {
			if ((_mask0&1024) == 0) {
				_mask0 += 1024;
				// 最低百分比 (Column 10)
				_MinPercent = GetLuaTableValueTemplete<int>(_lt, "MinPercent");
			}
			return this._MinPercent;
		}
		set {
			if ((_mask0&1024) == 0) {
				_mask0 += 1024;
			}
			this._MinPercent = value;
		}
	}
	private int _MaxPercent;
	public int MaxPercent { 
		get {
			if ((_mask0&2048) == 0) {
				_mask0 += 2048;
				// 最高百分比 (Column 11)
				_MaxPercent = GetLuaTableValueTemplete<int>(_lt, "MaxPercent");
			}
			return this._MaxPercent;
		}
		set {
			if ((_mask0&2048) == 0) {
				_mask0 += 2048;
			}
			this._MaxPercent = value;
		}
	}
	private int _All;
	public int All { 
		get {
			// All is read as an int like the other integer columns; the getter does not restrict
			// it to 0 or 1.
			if ((_mask0&4096) == 0) {
				_mask0 += 4096;
				// 是否整个域名 (Column 12)
				_All = GetLuaTableValueTemplete<int>(_lt, "All");
			}
			return this._All;
		}
		set {
			if ((_mask0&4096) == 0) {
				_mask0 += 4096;
			}
			this._All = value;
		}
	}
	private string _Folder;
	public string Folder { 
		get {
			if ((_mask0&8192) == 0) {
				_mask0 += 8192;
				// 路径 (Column 13)
				_Folder = GetLuaTableString(_lt, "Folder");
			}
			return this._Folder;
		}
		set {
			if ((_mask0&8192) == 0) {
				_mask0 += 8192;
			}
			this._Folder = value;
		}
	}
	private int _Purchase;
	public int Purchase { 
		get {
			if ((_mask0&16384) == 0) {
				// 16384 is bit 14, the highest flag used in this class. Once every property has
				// been read or set, _mask0 totals 32767.
				_mask0 += 16384;
				// 购买方式 (Column 14)
				_Purchase = GetLuaTableValueTemplete<int>(_lt, "Purchase");
			}
			return this._Purchase;
		}
		set {
			if ((_mask0&16384) == 0) {
				_mask0 += 16384;
			}
			this._Purchase = value;
		}
	}
}
