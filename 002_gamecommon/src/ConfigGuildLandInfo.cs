/// <summary>
/// 公会领地地图配置
/// </summary>
using UnityEngine;
/// <summary>
/// Seven properties each read a key from _lt the first time they are got, and later gets return the
/// stored copy. Bits 0 through 6 of _mask0 mark what has loaded.
/// </summary>
public class ConfigGuildlandinfo : ConfigBase
{
	/// <summary>
	/// Every bit starts clear and is raised once. With all seven loaded, the mask is 127.
	/// </summary>
	private int _mask0=0;
	/// <summary>
	/// 地图id
	/// </summary>
	public override int ID {
		get {
			// After this flag is set, ID keeps its value even if _lt changes.
			if((_mask0&1)==0)
			{
				_mask0++;
				_ID = GetLuaTableValueTemplete<int>(_lt, "ID");
			}
			return _ID;
		}
		set {
			// Marking the flag on set means the assigned map ID is what later gets return.
			if((_mask0&1)==0)
			{
				_mask0++;
			}
			_ID = value;
		}
	}
	/// <summary>
	/// 几号领地
	/// </summary>
	private int _level;
	public int level {
		get {
			// This tests bit 1 as (_mask0>>1)&1. For example, a mask of 1 gives 0 here, so level
			// is fetched.
			if((_mask0>>1&1)==0)
			{
				_mask0+=2;
				_level = GetLuaTableValueTemplete<int>(_lt, "level");
			}
			return _level;
		}
		set {
			if((_mask0>>1&1)==0)
			{
				_mask0+=2;
			}
			_level = value;
		}
	}
	/// <summary>
	/// 领地名字
	/// </summary>
	private string _LevelName;
	public string LevelName {
		get {
			if((_mask0>>2&1)==0)
			{
				_mask0+=4;
				_LevelName = GetLuaTableString(_lt, "LevelName");
			}
			return _LevelName;
		}
		set {
			if((_mask0>>2&1)==0)
			{
				_mask0+=4;
			}
			_LevelName = value;
		}
	}
	/// <summary>
	/// 地图Name
	/// </summary>
	private string _Name;
	public string Name {
		get {
			if((_mask0>>3&1)==0)
			{
				_mask0+=8;
				_Name = GetLuaTableString(_lt, "Name");
			}
			return _Name;
		}
		set {
			if((_mask0>>3&1)==0)
			{
				_mask0+=8;
			}
			_Name = value;
		}
	}
	/// <summary>
	/// 掉落
	/// </summary>
	private string _ItemList;
	public string ItemList {
		get {
			if((_mask0>>4&1)==0)
			{
				_mask0+=16;
				// This is stored as the raw string from the table, and ItemListInterService is
				// read separately under its own key.
				_ItemList = GetLuaTableString(_lt, "ItemList");
			}
			return _ItemList;
		}
		set {
			if((_mask0>>4&1)==0)
			{
				_mask0+=16;
			}
			_ItemList = value;
		}
	}
	/// <summary>
	/// 跨服掉落
	/// </summary>
	private string _ItemListInterService;
	public string ItemListInterService {
		get {
			if((_mask0>>5&1)==0)
			{
				_mask0+=32;
				_ItemListInterService = GetLuaTableString(_lt, "ItemListInterService");
			}
			return _ItemListInterService;
		}
		set {
			if((_mask0>>5&1)==0)
			{
				_mask0+=32;
			}
			_ItemListInterService = value;
		}
	}
	/// <summary>
	/// 图标
	/// </summary>
	private string _Icon;
	public string Icon {
		get {
			if((_mask0>>6&1)==0)
			{
				_mask0+=64;
				_Icon = GetLuaTableString(_lt, "Icon");
			}
			return _Icon;
		}
		set {
			if((_mask0>>6&1)==0)
			{
				_mask0+=64;
			}
			_Icon = value;
		}
	}
}
