/// <summary>
/// 公会活动
/// </summary>
using UnityEngine;
/// <summary>
/// Each property lazily reads its key from _lt on the first get and caches it. Bits 0 through 9 of
/// _mask0 mark which of the ten properties have been resolved, with ID at bit 0 and WorldLevel at
/// bit 9.
/// </summary>
public class ConfigGuildactivity : ConfigBase
{
	/// <summary>
	/// Flag bits begin clear. Each bit is added exactly once, either by the first get or by the
	/// first set.
	/// </summary>
	private int _mask0=0;
	/// <summary>
	/// ID
	/// </summary>
	public override int ID {
		get {
			// Once this bit is set, ID is no longer read from _lt.
			if((_mask0&1)==0)
			{
				_mask0++;
				_ID = GetLuaTableValueTemplete<int>(_lt, "ID");
			}
			return _ID;
		}
		// Assigning before any get still raises the flag, so the assigned value is never replaced
		// by the table value.
		set {
			if((_mask0&1)==0)
			{
				_mask0++;
			}
			_ID = value;
		}
	}
	/// <summary>
	/// 类型
	/// </summary>
	private int _Type;
	public int Type {
		get {
			// This checks (_mask0>>1)&1. For example, with only ID loaded the mask is 1, (1>>1)&1
			// is 0, so Type is fetched and the mask becomes 3.
			if((_mask0>>1&1)==0)
			{
				_mask0+=2;
				_Type = GetLuaTableValueTemplete<int>(_lt, "Type");
			}
			return _Type;
		}
		set {
			if((_mask0>>1&1)==0)
			{
				_mask0+=2;
			}
			_Type = value;
		}
	}
	/// <summary>
	/// 中文名
	/// </summary>
	private string _Title;
	public string Title {
		get {
			if((_mask0>>2&1)==0)
			{
				_mask0+=4;
				// The string is read once, and any later change in _lt is not reflected here.
				_Title = GetLuaTableString(_lt, "Title");
			}
			return _Title;
		}
		set {
			if((_mask0>>2&1)==0)
			{
				_mask0+=4;
			}
			_Title = value;
		}
	}
	/// <summary>
	/// 编辑器功能
	/// </summary>
	private string _Button;
	public string Button {
		get {
			if((_mask0>>3&1)==0)
			{
				_mask0+=8;
				_Button = GetLuaTableString(_lt, "Button");
			}
			return _Button;
		}
		set {
			if((_mask0>>3&1)==0)
			{
				_mask0+=8;
			}
			_Button = value;
		}
	}
	/// <summary>
	/// 介绍
	/// </summary>
	private string _desc;
	public string desc {
		get {
			if((_mask0>>4&1)==0)
			{
				_mask0+=16;
				_desc = GetLuaTableString(_lt, "desc");
			}
			return _desc;
		}
		set {
			if((_mask0>>4&1)==0)
			{
				_mask0+=16;
			}
			_desc = value;
		}
	}
	/// <summary>
	/// 图片名
	/// </summary>
	private string _BundleName;
	public string BundleName {
		get {
			if((_mask0>>5&1)==0)
			{
				_mask0+=32;
				_BundleName = GetLuaTableString(_lt, "BundleName");
			}
			return _BundleName;
		}
		set {
			if((_mask0>>5&1)==0)
			{
				_mask0+=32;
			}
			_BundleName = value;
		}
	}
	/// <summary>
	/// 图标
	/// </summary>
	private string _IconName;
	public string IconName {
		get {
			if((_mask0>>6&1)==0)
			{
				_mask0+=64;
				_IconName = GetLuaTableString(_lt, "IconName");
			}
			return _IconName;
		}
		set {
			if((_mask0>>6&1)==0)
			{
				_mask0+=64;
			}
			_IconName = value;
		}
	}
	private int _is_coin;
	public int is_coin {
		get {
			if((_mask0>>7&1)==0)
			{
				_mask0+=128;
				_is_coin = GetLuaTableValueTemplete<int>(_lt, "is_coin");
			}
			return _is_coin;
		}
		set {
			if((_mask0>>7&1)==0)
			{
				_mask0+=128;
			}
			_is_coin = value;
		}
	}
	private int _guildActivityType;
	public int guildActivityType {
		get {
			if((_mask0>>8&1)==0)
			{
				_mask0+=256;
				_guildActivityType = GetLuaTableValueTemplete<int>(_lt, "guildActivityType");
			}
			return _guildActivityType;
		}
		set {
			if((_mask0>>8&1)==0)
			{
				_mask0+=256;
			}
			_guildActivityType = value;
		}
	}
	private int _WorldLevel;
	public int WorldLevel {
		get {
			if((_mask0>>9&1)==0)
			{
				_mask0+=512;
				// This uses the top flag, bit 9 (512). When all ten properties are resolved, the
				// mask is 1023.
				_WorldLevel = GetLuaTableValueTemplete<int>(_lt, "WorldLevel");
			}
			return _WorldLevel;
		}
		set {
			if((_mask0>>9&1)==0)
			{
				_mask0+=512;
			}
			_WorldLevel = value;
		}
	}
}
