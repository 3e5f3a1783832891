/*
 * Holds one row of a small Lua config table that pairs an ID with a Picture string and an icon
 * string. Each is read from _lt on first access and cached through bits 0 to 2 of _mask0.
 */
using UnityEngine;

public class ConfigCommonactivitydrawpicture : ConfigBase
{
	private int _mask0;


	//id
	private string _Picture;
	private string _icon;
	public override int ID
	{
		get 
		{
			if ((_mask0 & (1 << 0)) == 0)
			{
				_mask0 |= (1 << 0);
				_ID=GetLuaTableValueTemplete<int>(_lt, "ID");
			}
			return _ID; 
		}
		set
		{
			if ((_mask0 & (1 << 0)) == 0)
			{
				_mask0 |= (1 << 0);
			}
			_ID = value;
		}
	}
	//抽奖图ID
	public string Picture
	{
		get 
		{
			if ((_mask0 & (1 << 1)) == 0)
			{
				_mask0 |= (1 << 1);
				_Picture=GetLuaTableString(_lt, "Picture");
			}
			return _Picture; 
		}
		set
		{
			if ((_mask0 & (1 << 1)) == 0)
			{
				_mask0 |= (1 << 1);
			}
			_Picture = value;
		}
	}
	//小图标
	public string icon
	{
		get 
		{
			if ((_mask0 & (1 << 2)) == 0)
			{
				_mask0 |= (1 << 2);
				// icon uses bit 2, the last bit this class needs.
				_icon=GetLuaTableString(_lt, "icon");
			}
			return _icon; 
		}
		set
		{
			if ((_mask0 & (1 << 2)) == 0)
			{
				_mask0 |= (1 << 2);
			}
			_icon = value;
		}
	}
}
