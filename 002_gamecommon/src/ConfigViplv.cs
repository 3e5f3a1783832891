/*
 * Provides lazily cached, typed access to one Lua config row that has fifteen fields, mostly
 * strings. Each property tests its bit in _mask0. Only on the first read does it call the matching
 * helper on the inherited _lt and store the result; later reads return the stored field. The
 * setters set the same bit, so a value assigned in code replaces the table's entry for that key on
 * this instance. Three integer keys and the ID go through GetLuaTableValueTemplete; the eleven
 * text keys go through GetLuaTableString.
 */
using UnityEngine;
using System;

public class ConfigViplv : ConfigBase
{
	/// <summary>
	/// Fifteen bits, 0x1 (ID) through 0x4000 (privilege), in declaration order. With all of them
	/// loaded it is 0x7FFF (32767).
	/// </summary>
	private int _mask0;
	private int _mask1;
	private System.Int32 _lv;
	private System.Int32 _totalExp;
	private System.Int32 _gift;
	private System.String _gift_show;
	private System.String _vipName;
	private System.String _title;
	private System.String _content;
	private System.String _show_img1;
	private System.String _show_txt1;
	private System.String _show_img2;
	private System.String _show_txt2;
	private System.String _show_img3;
	private System.String _show_txt3;
	private System.String _privilege;
	/// <summary>
	/// Reads the "ID" key into the inherited _ID field, using bit 0x1.
	/// </summary>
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

	public System.Int32 lv
	{
		get
		{
			if((_mask0 & 0x2) == 0)
	    	{
		       	_mask0 += 2;
				// The lower-case key "lv" is looked up exactly as written; a differently cased
				// table key would not match.
				_lv = this.GetLuaTableValueTemplete<System.Int32>(_lt, "lv");
			}
            return _lv;
		}
		set
		{
			if((_mask0 & 0x2) == 0)
	    		_mask0 += 2;

            _lv = value;
		}
	}

	public System.Int32 totalExp
	{
		get
		{
			if((_mask0 & 0x4) == 0)
	    	{
		       	_mask0 += 4;
				_totalExp = this.GetLuaTableValueTemplete<System.Int32>(_lt, "totalExp");
			}
            return _totalExp;
		}
		set
		{
			if((_mask0 & 0x4) == 0)
	    		_mask0 += 4;

            _totalExp = value;
		}
	}

	public System.Int32 gift
	{
		get
		{
			if((_mask0 & 0x8) == 0)
	    	{
		       	_mask0 += 8;
				_gift = this.GetLuaTableValueTemplete<System.Int32>(_lt, "gift");
			}
            return _gift;
		}
		set
		{
			if((_mask0 & 0x8) == 0)
	    		_mask0 += 8;

            _gift = value;
		}
	}

	public System.String gift_show
	{
		get
		{
			if((_mask0 & 0x10) == 0)
	    	{
		       	_mask0 += 16;
				// gift_show is a separate string key with its own bit 0x10; loading the integer
				// gift does not load it.
				_gift_show = this.GetLuaTableString(_lt, "gift_show");
			}
            return _gift_show;
		}
		set
		{
			if((_mask0 & 0x10) == 0)
	    		_mask0 += 16;

            _gift_show = value;
		}
	}

	public System.String vipName
	{
		get
		{
			if((_mask0 & 0x20) == 0)
	    	{
		       	_mask0 += 32;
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

	public System.String show_img1
	{
		get
		{
			if((_mask0 & 0x100) == 0)
	    	{
		       	_mask0 += 256;
				// The three show_img/show_txt pairs use consecutive bits, 0x100 to 0x2000, in the
				// order img1, txt1, img2, txt2, img3, txt3. Reading img1 and txt1 only sets 0x300.
				_show_img1 = this.GetLuaTableString(_lt, "show_img1");
			}
            return _show_img1;
		}
		set
		{
			if((_mask0 & 0x100) == 0)
	    		_mask0 += 256;

            _show_img1 = value;
		}
	}

	public System.String show_txt1
	{
		get
		{
			if((_mask0 & 0x200) == 0)
	    	{
		       	_mask0 += 512;
				_show_txt1 = this.GetLuaTableString(_lt, "show_txt1");
			}
            return _show_txt1;
		}
		set
		{
			if((_mask0 & 0x200) == 0)
	    		_mask0 += 512;

            _show_txt1 = value;
		}
	}

	public System.String show_img2
	{
		get
		{
			if((_mask0 & 0x400) == 0)
	    	{
		       	_mask0 += 1024;
				_show_img2 = this.GetLuaTableString(_lt, "show_img2");
			}
            return _show_img2;
		}
		set
		{
			if((_mask0 & 0x400) == 0)
	    		_mask0 += 1024;

            _show_img2 = value;
		}
	}

	public System.String show_txt2
	{
		get
		{
			if((_mask0 & 0x800) == 0)
	    	{
		       	_mask0 += 2048;
				_show_txt2 = this.GetLuaTableString(_lt, "show_txt2");
			}
            return _show_txt2;
		}
		set
		{
			if((_mask0 & 0x800) == 0)
	    		_mask0 += 2048;

            _show_txt2 = value;
		}
	}

	public System.String show_img3
	{
		get
		{
			if((_mask0 & 0x1000) == 0)
	    	{
		       	// 0x1000 == 4096; the tested mask and the added amount must name the same bit, or
		       	// another property's loaded state would change.
		       	_mask0 += 4096;
				_show_img3 = this.GetLuaTableString(_lt, "show_img3");
			}
            return _show_img3;
		}
		set
		{
			if((_mask0 & 0x1000) == 0)
	    		_mask0 += 4096;

            _show_img3 = value;
		}
	}

	public System.String show_txt3
	{
		get
		{
			if((_mask0 & 0x2000) == 0)
	    	{
		       	_mask0 += 8192;
				_show_txt3 = this.GetLuaTableString(_lt, "show_txt3");
			}
            return _show_txt3;
		}
		set
		{
			if((_mask0 & 0x2000) == 0)
	    		_mask0 += 8192;

            _show_txt3 = value;
		}
	}

	public System.String privilege
	{
		get
		{
			if((_mask0 & 0x4000) == 0)
	    	{
		       	// This is the highest bit in use, 0x4000 == 16384.
		       	_mask0 += 16384;
				_privilege = this.GetLuaTableString(_lt, "privilege");
			}
            return _privilege;
		}
		set
		{
			// Sets the bit before storing, so a later get keeps this value instead of reading the
			// table.
			if((_mask0 & 0x4000) == 0)
	    		_mask0 += 16384;

            _privilege = value;
		}
	}

}
