/*
 * One row of city display settings: image names for three city sizes, a health bar image and a
 * circle colour, all kept as strings. Each property reads its column from _lt on its first get and
 * caches it. Bits 0 to 5 of _mask0 mark which columns are already loaded or were assigned.
 */
using UnityEngine;
#pragma warning disable 0414

public class ConfigNationalwarui : ConfigBase 
{
	//城市ID
	private int _mask0;
	//城市ID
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

	//大城市的图片
	private string _BigCity;
	//大城市的图片
	public string BigCity{

		get { 

			// BigCity owns bit 1 (value 2). A new object has _mask0 at 0, so the first get calls
			// GetLuaTableString, and every later get returns _BigCity unchanged.
			if ((_mask0 & (1 << 1)) == 0) {
				_mask0 |= (1 << 1);
				_BigCity = GetLuaTableString(_lt, "BigCity");
			}
			return _BigCity; 
		}
		set { 
			if ((_mask0 & (1 << 1)) == 0) {
				_mask0 |= (1 << 1);
			}
			_BigCity = value;
		}
	}

	//中等城市的图片
	private string _MidlleCity;
	//中等城市的图片
	public string MidlleCity{

		get { 

			if ((_mask0 & (1 << 2)) == 0) {
				_mask0 |= (1 << 2);
				_MidlleCity = GetLuaTableString(_lt, "MidlleCity");
			}
			return _MidlleCity; 
		}
		set { 
			if ((_mask0 & (1 << 2)) == 0) {
				_mask0 |= (1 << 2);
			}
			_MidlleCity = value;
		}
	}

	//小城市的图片
	private string _SmallCity;
	//小城市的图片
	public string SmallCity{

		get { 

			if ((_mask0 & (1 << 3)) == 0) {
				_mask0 |= (1 << 3);
				_SmallCity = GetLuaTableString(_lt, "SmallCity");
			}
			return _SmallCity; 
		}
		set { 
			if ((_mask0 & (1 << 3)) == 0) {
				_mask0 |= (1 << 3);
			}
			_SmallCity = value;
		}
	}

	//血条图片
	private string _Blood;
	//血条图片
	public string Blood{

		get { 

			if ((_mask0 & (1 << 4)) == 0) {
				_mask0 |= (1 << 4);
				_Blood = GetLuaTableString(_lt, "Blood");
			}
			return _Blood; 
		}
		set { 
			if ((_mask0 & (1 << 4)) == 0) {
				_mask0 |= (1 << 4);
			}
			_Blood = value;
		}
	}

	//圆锁定颜色
	private string _CircleColor;
	//圆锁定颜色
	public string CircleColor{

		get { 

			if ((_mask0 & (1 << 5)) == 0) {
				_mask0 |= (1 << 5);
				_CircleColor = GetLuaTableString(_lt, "CircleColor");
			}
			return _CircleColor; 
		}
		set { 
			// Setting CircleColor before any get marks bit 5, so this row's colour from the table
			// is never read afterwards.
			if ((_mask0 & (1 << 5)) == 0) {
				_mask0 |= (1 << 5);
			}
			_CircleColor = value;
		}
	}

	//খ构造函数 
	public ConfigNationalwarui(){}
}
