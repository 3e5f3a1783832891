/// <summary>
/// 公会领地 moba模式 配置
/// </summary>
using UnityEngine;
/// <summary>
/// Five properties each load their key from _lt on the first get, with bits 0 through 4 of _mask0
/// recording which are done. After that they return cached values.
/// </summary>
public class ConfigGuildlandmoba : ConfigBase
{
	/// <summary>
	/// Flags start clear, and each one is raised once by the first get or set of its property.
	/// </summary>
	private int _mask0=0;
	/// <summary>
	/// ID
	/// </summary>
	public override int ID {
		get {
			// The cached _ID is returned as soon as bit 0 is set.
			if((_mask0&1)==0)
			{
				_mask0++;
				_ID = GetLuaTableValueTemplete<int>(_lt, "ID");
			}
			return _ID;
		}
		set {
			if((_mask0&1)==0)
			{
				_mask0++;
			}
			_ID = value;
		}
	}
	/// <summary>
	/// 小怪ID；0随机选择各怪
	/// </summary>
	private int _monsterid;
	public int monsterid {
		get {
			if((_mask0>>1&1)==0)
			{
				_mask0+=2;
				_monsterid = GetLuaTableValueTemplete<int>(_lt, "monsterid");
			}
			return _monsterid;
		}
		set {
			if((_mask0>>1&1)==0)
			{
				_mask0+=2;
			}
			_monsterid = value;
		}
	}
	/// <summary>
	/// 类型：1小怪，2，emm，不知道怎么称呼的指定传送点怪，3箱子
	/// </summary>
	private int _type;
	public int type {
		get {
			// type is read as a plain int. No value range is checked here.
			if((_mask0>>2&1)==0)
			{
				_mask0+=4;
				_type = GetLuaTableValueTemplete<int>(_lt, "type");
			}
			return _type;
		}
		set {
			if((_mask0>>2&1)==0)
			{
				_mask0+=4;
			}
			_type = value;
		}
	}
	/// <summary>
	/// 阵营：0中立（强制类型为2出生位置）;非0：红蓝阵营
	/// </summary>
	private int _camp;
	public int camp {
		get {
			if((_mask0>>3&1)==0)
			{
				_mask0+=8;
				_camp = GetLuaTableValueTemplete<int>(_lt, "camp");
			}
			return _camp;
		}
		set {
			if((_mask0>>3&1)==0)
			{
				_mask0+=8;
			}
			_camp = value;
		}
	}
	/// <summary>
	/// 指定坐标：#分割：type为1时指定刷怪坐标，随机出生点产生多少怪物就选几个坐标
	/// </summary>
	private string _xy;
	public string xy {
		get {
			if((_mask0>>4&1)==0)
			{
				_mask0+=16;
				// The string is returned unparsed, so any splitting on # is left to the caller.
				_xy = GetLuaTableString(_lt, "xy");
			}
			return _xy;
		}
		set {
			if((_mask0>>4&1)==0)
			{
				_mask0+=16;
			}
			_xy = value;
		}
	}
}
