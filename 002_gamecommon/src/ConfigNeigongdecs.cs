/*
 * One NeiGong description row with a name, a resource string, a function description and an unlock
 * level. Each property reads its column from _lt the first time it is read, caches it and marks
 * its bit (0 to 4) in _mask0. An assignment replaces the table value for this object from then on.
 */
using UnityEngine;
#pragma warning disable 0414

public class ConfigNeigongdecs : ConfigBase 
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

	//名称
	private string _Name;
	//名称
	public string Name{

		get { 

			if ((_mask0 & (1 << 1)) == 0) {
				_mask0 |= (1 << 1);
				_Name = GetLuaTableString(_lt, "Name");
			}
			return _Name; 
		}
		// Setting Name before its first get stops the table's name from ever being read for this
		// object.
		set { 
			if ((_mask0 & (1 << 1)) == 0) {
				_mask0 |= (1 << 1);
			}
			_Name = value;
		}
	}

	//资源
	private string _Res;
	//资源
	public string Res{

		get { 

			if ((_mask0 & (1 << 2)) == 0) {
				_mask0 |= (1 << 2);
				_Res = GetLuaTableString(_lt, "Res");
			}
			return _Res; 
		}
		set { 
			if ((_mask0 & (1 << 2)) == 0) {
				_mask0 |= (1 << 2);
			}
			_Res = value;
		}
	}

	//功能介绍
	private string _FuncDes;
	//功能介绍
	public string FuncDes{

		get { 

			if ((_mask0 & (1 << 3)) == 0) {
				_mask0 |= (1 << 3);
				_FuncDes = GetLuaTableString(_lt, "FuncDes");
			}
			return _FuncDes; 
		}
		set { 
			if ((_mask0 & (1 << 3)) == 0) {
				_mask0 |= (1 << 3);
			}
			_FuncDes = value;
		}
	}

	//开启等级
	private int _OpenLevel;
	//开启等级
	public int OpenLevel{

		get { 

			if ((_mask0 & (1 << 4)) == 0) {
				_mask0 |= (1 << 4);
				// OpenLevel uses bit 4 (value 16). With bits 0 to 3 loaded (_mask0 = 15), 15 & 16
				// is 0, so this lookup runs once and _mask0 becomes 31.
				_OpenLevel = this.GetLuaTableValueTemplete<int>(_lt, "OpenLevel");
			}
			return _OpenLevel; 
		}
		set { 
			if ((_mask0 & (1 << 4)) == 0) {
				_mask0 |= (1 << 4);
			}
			_OpenLevel = value;
		}
	}

	//খ构造函数 
	public ConfigNeigongdecs(){}
}
