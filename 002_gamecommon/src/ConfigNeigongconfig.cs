/*
 * One NeiGong level row: id, type, level, two attribute list strings, the experience needed and a
 * cost. Each property reads its column on its first get, through the typed or string helper of
 * ConfigBase, and stores it in its private field. It also sets its own bit in _mask0, bits 0 to 7,
 * so later gets and any set skip the lookup.
 */
using UnityEngine;
using System;
#pragma warning disable 0414

public class ConfigNeigongconfig : ConfigBase 
{
	//顺序
	private int _mask0;
	//顺序
	public override int ID {
		get { 

			if ((_mask0 & (1 << 0)) == 0) {
				_mask0 |= (1 << 0);
				_ID = this.GetLuaTableValueTemplete<int>(_lt, "ID");
			}
			return _ID; 
		}
		set { 
			if ((_mask0 & (1 << 0)) == 0) {
				_mask0 |= (1 << 0);
			}
			_ID = value;
		}
	}

	//内功Id
	private int _NeiGongId;
	//内功Id
	public int NeiGongId{

		get { 

			if ((_mask0 & (1 << 1)) == 0) {
				_mask0 |= (1 << 1);
				_NeiGongId = this.GetLuaTableValueTemplete<int>(_lt, "NeiGongId");
			}
			return _NeiGongId; 
		}
		set { 
			if ((_mask0 & (1 << 1)) == 0) {
				_mask0 |= (1 << 1);
			}
			_NeiGongId = value;
		}
	}

	//内功类型
	private int _Type;
	//内功类型
	public int Type{

		get { 

			// Type uses bit 2 (value 4). With only ID loaded (_mask0 = 1), 1 & 4 is 0, so the
			// column is read and _mask0 becomes 5.
			if ((_mask0 & (1 << 2)) == 0) {
				_mask0 |= (1 << 2);
				_Type = this.GetLuaTableValueTemplete<int>(_lt, "Type");
			}
			return _Type; 
		}
		set { 
			if ((_mask0 & (1 << 2)) == 0) {
				_mask0 |= (1 << 2);
			}
			_Type = value;
		}
	}

	//内功等级
	private int _Level;
	//内功等级
	public int Level{

		get { 

			if ((_mask0 & (1 << 3)) == 0) {
				_mask0 |= (1 << 3);
				_Level = this.GetLuaTableValueTemplete<int>(_lt, "Level");
			}
			return _Level; 
		}
		set { 
			if ((_mask0 & (1 << 3)) == 0) {
				_mask0 |= (1 << 3);
			}
			_Level = value;
		}
	}

	//属性列表
	private string _AttrList;
	//属性列表
	public string AttrList{

		get { 

			if ((_mask0 & (1 << 4)) == 0) {
				_mask0 |= (1 << 4);
				_AttrList = GetLuaTableString(_lt, "AttrList");
			}
			return _AttrList; 
		}
		set { 
			if ((_mask0 & (1 << 4)) == 0) {
				_mask0 |= (1 << 4);
			}
			_AttrList = value;
		}
	}

	//属性列表
	private string _AttrList2;
	//属性列表
	public string AttrList2{

		get { 

			if ((_mask0 & (1 << 5)) == 0) {
				_mask0 |= (1 << 5);
				// AttrList2 keeps its own bit 5, apart from AttrList at bit 4, so loading one list
				// never loads the other.
				_AttrList2 = GetLuaTableString(_lt, "AttrList2");
			}
			return _AttrList2; 
		}
		set { 
			if ((_mask0 & (1 << 5)) == 0) {
				_mask0 |= (1 << 5);
			}
			_AttrList2 = value;
		}
	}

	//经验
	private ulong _NeedExp;
	//经验
	public ulong NeedExp{

		get { 

			if ((_mask0 & (1 << 6)) == 0) {
				_mask0 |= (1 << 6);
				// NeedExp is the only column in this row read as ulong, so the helper is called
				// with ulong rather than int. C# will not mix it with a signed int in arithmetic
				// or comparison without an explicit cast.
				_NeedExp = this.GetLuaTableValueTemplete<ulong>(_lt, "NeedExp");
			}
			return _NeedExp; 
		}
		set { 
			if ((_mask0 & (1 << 6)) == 0) {
				_mask0 |= (1 << 6);
			}
			_NeedExp = value;
		}
	}

	//升级消耗
	private int _NeedCost;
	//升级消耗
	public int NeedCost{

		get { 

			if ((_mask0 & (1 << 7)) == 0) {
				_mask0 |= (1 << 7);
				_NeedCost = this.GetLuaTableValueTemplete<int>(_lt, "NeedCost");
			}
			return _NeedCost; 
		}
		set { 
			if ((_mask0 & (1 << 7)) == 0) {
				_mask0 |= (1 << 7);
			}
			_NeedCost = value;
		}
	}

	//খ构造函数 
	public ConfigNeigongconfig(){}
}
