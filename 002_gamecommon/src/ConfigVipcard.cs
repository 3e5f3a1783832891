/*
 * Loads the values of one Lua config row into typed properties on demand. Every property follows
 * one scheme: test its bit in _mask0, on the first access set the bit and fetch the key from the
 * inherited _lt, then return the private field. Integer keys use GetLuaTableValueTemplete and text
 * keys use GetLuaTableString. Setters mark the bit as well, so assigned values win over table
 * values.
 */
using UnityEngine;
using System;

public class ConfigVipcard : ConfigBase
{
	/// <summary>
	/// Bits 0x1 through 0x800 map, in declaration order, to ID, vipLv, needYuanbao, Exp, Time,
	/// vipName, title, content, ItemId, vipPicIconName, vipStrIconName and vipLvIconName. Reading
	/// vipName and title yields 0x20 + 0x40 = 0x60.
	/// </summary>
	private int _mask0;
	private System.Int32 _vipLv;
	private System.Int32 _needYuanbao;
	private System.Int32 _Exp;
	private System.Int32 _Time;
	private System.String _vipName;
	private System.String _title;
	private System.String _content;
	private System.Int32 _ItemId;
	private System.String _vipPicIconName;
	private System.String _vipStrIconName;
	private System.String _vipLvIconName;
	public override int ID
	{
		get
		{
			if((_mask0 & 0x1) == 0)
	    	{
		       	_mask0++;
				_ID = this.GetLuaTableValueTemplete<System.Int32>(_lt, "ID");
			}
            return _ID;
		}
		set
		{
			if((_mask0 & 0x1) == 0)
	    		_mask0++;

            _ID = value;
		}
	}

	public System.Int32 vipLv
	{
		get
		{
			if((_mask0 & 0x2) == 0)
	    	{
		       	_mask0 += 2;
				// Lua table keys are case-sensitive strings, so the key must keep the lower-case
				// start exactly as it is spelled in the table.
				_vipLv = this.GetLuaTableValueTemplete<System.Int32>(_lt, "vipLv");
			}
            return _vipLv;
		}
		set
		{
			if((_mask0 & 0x2) == 0)
	    		_mask0 += 2;

            _vipLv = value;
		}
	}

	public System.Int32 needYuanbao
	{
		get
		{
			if((_mask0 & 0x4) == 0)
	    	{
		       	_mask0 += 4;
				_needYuanbao = this.GetLuaTableValueTemplete<System.Int32>(_lt, "needYuanbao");
			}
            return _needYuanbao;
		}
		set
		{
			if((_mask0 & 0x4) == 0)
	    		_mask0 += 4;

            _needYuanbao = value;
		}
	}

	public System.Int32 Exp
	{
		get
		{
			if((_mask0 & 0x8) == 0)
	    	{
		       	_mask0 += 8;
				_Exp = this.GetLuaTableValueTemplete<System.Int32>(_lt, "Exp");
			}
            return _Exp;
		}
		set
		{
			if((_mask0 & 0x8) == 0)
	    		_mask0 += 8;

            _Exp = value;
		}
	}

	public System.Int32 Time
	{
		get
		{
			if((_mask0 & 0x10) == 0)
	    	{
		       	_mask0 += 16;
				// Read as a plain Int32 with no unit conversion, so callers get the number exactly
				// as stored.
				_Time = this.GetLuaTableValueTemplete<System.Int32>(_lt, "Time");
			}
            return _Time;
		}
		set
		{
			if((_mask0 & 0x10) == 0)
	    		_mask0 += 16;

            _Time = value;
		}
	}

	public System.String vipName
	{
		get
		{
			if((_mask0 & 0x20) == 0)
	    	{
		       	_mask0 += 32;
				// Text fields are fetched once through GetLuaTableString and then served from the
				// field, so later changes to _lt are not seen after the first read.
				_vipName = this.GetLuaTableString(_lt, "vipName");
			}
            return _vipName;
		}
		set
		{
			if((_mask0 & 0x20) == 0)
	    		_mask0 += 32;

            _vipName = value;
		}
	}

	public System.String title
	{
		get
		{
			if((_mask0 & 0x40) == 0)
	    	{
		       	_mask0 += 64;
				_title = this.GetLuaTableString(_lt, "title");
			}
            return _title;
		}
		set
		{
			if((_mask0 & 0x40) == 0)
	    		_mask0 += 64;

            _title = value;
		}
	}

	public System.String content
	{
		get
		{
			if((_mask0 & 0x80) == 0)
	    	{
		       	_mask0 += 128;
				_content = this.GetLuaTableString(_lt, "content");
			}
            return _content;
		}
		set
		{
			if((_mask0 & 0x80) == 0)
	    		_mask0 += 128;

            _content = value;
		}
	}

	public System.Int32 ItemId
	{
		get
		{
			if((_mask0 & 0x100) == 0)
	    	{
		       	_mask0 += 256;
				_ItemId = this.GetLuaTableValueTemplete<System.Int32>(_lt, "ItemId");
			}
            return _ItemId;
		}
		set
		{
			if((_mask0 & 0x100) == 0)
	    		_mask0 += 256;

            _ItemId = value;
		}
	}

	public System.String vipPicIconName
	{
		get
		{
			if((_mask0 & 0x200) == 0)
	    	{
		       	_mask0 += 512;
				// The three icon-name strings each own a separate bit (0x200, 0x400, 0x800), so
				// reading one does not load the others.
				_vipPicIconName = this.GetLuaTableString(_lt, "vipPicIconName");
			}
            return _vipPicIconName;
		}
		set
		{
			if((_mask0 & 0x200) == 0)
	    		_mask0 += 512;

            _vipPicIconName = value;
		}
	}

	public System.String vipStrIconName
	{
		get
		{
			if((_mask0 & 0x400) == 0)
	    	{
		       	_mask0 += 1024;
				_vipStrIconName = this.GetLuaTableString(_lt, "vipStrIconName");
			}
            return _vipStrIconName;
		}
		set
		{
			if((_mask0 & 0x400) == 0)
	    		_mask0 += 1024;

            _vipStrIconName = value;
		}
	}

	public System.String vipLvIconName
	{
		get
		{
			if((_mask0 & 0x800) == 0)
	    	{
		       	_mask0 += 2048;
				// This is the last bit used, 0x800 == 2048. With every property loaded, _mask0 is
				// 0xFFF.
				_vipLvIconName = this.GetLuaTableString(_lt, "vipLvIconName");
			}
            return _vipLvIconName;
		}
		set
		{
			// The assigned value is kept even if the getter has never run, because the bit is set
			// first.
			if((_mask0 & 0x800) == 0)
	    		_mask0 += 2048;

            _vipLvIconName = value;
		}
	}

}
