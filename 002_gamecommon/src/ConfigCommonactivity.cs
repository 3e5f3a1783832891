/// <summary>
/// Holds a common-activity row read lazily from the Lua table in _lt. Type and MergeService are
/// ints, and the other columns are strings: Desc, three Data fields, ActivityList, Name, two
/// pictures, ActivityDesc, Tips and wndname. Each property fetches its column on its first get,
/// caches it and sets its own bit in _mask0, from 1 for ID up to 8192 for wndname. A setter also
/// sets the bit, so once a column is assigned it is never reread from the table. Only ID, Type and
/// MergeService are ints; every other column comes back as the raw string.
/// </summary>
public class ConfigCommonactivity : ConfigBase
{
	/// <summary>
	/// Fourteen flags use bits 0 to 13, so a fully loaded row has _mask0 equal to 16383.
	/// </summary>
	private int _mask0;

	public override int ID
	{
		get 
		{ 
			if((_mask0 & 1) == 0)
			{
				++_mask0;
				_ID = this.GetLuaTableValueTemplete<int>(this._lt, "ID");
			}
			return _ID; 
		}
		set 
		{ 
			if((_mask0 & 1) == 0)
			{
				++_mask0;
			}
			_ID = value;
		}
	}

	private int _Type;
	public int Type
	{
		get 
		{ 
			if((_mask0 & 2) == 0)
			{
				_mask0 += 2;
				// Type is read as an int, while the string columns below keep whatever text the
				// table holds.
				_Type = this.GetLuaTableValueTemplete<int>(this._lt, "Type");
			}
			return _Type; 
		}
		set 
		{ 
			if((_mask0 & 2) == 0)
			{
				_mask0 += 2;
			}
			_Type = value;
		}
	}

	private string _Desc;
	public string Desc
	{
		get 
		{ 
			if((_mask0 & 4) == 0)
			{
				_mask0 += 4;
				_Desc = this.GetLuaTableString(this._lt, "Desc");
			}
			return _Desc; 
		}
		set 
		{
			if((_mask0 & 4) == 0)
			{
				_mask0 += 4;
            }
			_Desc = value;
		}
	}

	private string _Data1;
	public string Data1
	{
		get 
		{ 
			if((_mask0 & 8) == 0)
			{
				_mask0 += 8;
				// Data1, Data2 and Data3 are all read with GetLuaTableString and are not parsed
				// here, so any structure inside them is left for the caller to interpret.
				_Data1 = this.GetLuaTableString(this._lt, "Data1");
			}
			return _Data1; 
		}
		set 
		{
			if((_mask0 & 8) == 0)
			{
				_mask0 += 8;
            }
			_Data1 = value;
		}
	}

	private string _Data2;
	public string Data2
	{
		get 
		{ 
			if((_mask0 & 16) == 0)
			{
				_mask0 += 16;
				_Data2 = this.GetLuaTableString(this._lt, "Data2");
			}
			return _Data2; 
		}
		set 
		{
			if((_mask0 & 16) == 0)
			{
				_mask0 += 16;
            }
			_Data2 = value;
		}
	}

	private string _Data3;
	public string Data3
	{
		get 
		{ 
			if((_mask0 & 32) == 0)
			{
				_mask0 += 32;
				_Data3 = this.GetLuaTableString(this._lt, "Data3");
			}
			return _Data3; 
		}
		set 
		{
			if((_mask0 & 32) == 0)
			{
				_mask0 += 32;
            }
			_Data3 = value;
		}
	}

	private string _ActivityList;
	public string ActivityList
	{
		get 
		{ 
			if((_mask0 & 64) == 0)
			{
				_mask0 += 64;
				// ActivityList is a string column, not a list; it is read with the string reader
				// like Data1.
				_ActivityList = this.GetLuaTableString(this._lt, "ActivityList");
			}
			return _ActivityList; 
		}
		set 
		{
			if((_mask0 & 64) == 0)
			{
				_mask0 += 64;
            }
			_ActivityList = value;
		}
	}

	private string _Name;
	public string Name
	{
		get 
		{ 
			if((_mask0 & 128) == 0)
			{
				_mask0 += 128;
				_Name = this.GetLuaTableString(this._lt, "Name");
			}
			return _Name; 
		}
		set 
		{
			if((_mask0 & 128) == 0)
			{
				_mask0 += 128;
            }
			_Name = value;
		}
	}

	private string _Pic;
	public string Pic
	{
		get 
		{ 
			if((_mask0 & 256) == 0)
			{
				_mask0 += 256;
				// Pic and Pic2 use bits 256 and 512. Each is cached on its own, so reading one
				// does not load the other.
				_Pic = this.GetLuaTableString(this._lt, "Pic");
			}
			return _Pic; 
		}
		set 
		{
			if((_mask0 & 256) == 0)
			{
				_mask0 += 256;
            }
			_Pic = value;
		}
	}

	private string _Pic2;
	public string Pic2
	{
		get 
		{ 
			if((_mask0 & 512) == 0)
			{
				_mask0 += 512;
				_Pic2 = this.GetLuaTableString(this._lt, "Pic2");
			}
			return _Pic2; 
		}
		set 
		{
			if((_mask0 & 512) == 0)
			{
				_mask0 += 512;
            }
			_Pic2 = value;
		}
	}

	private string _ActivityDesc;
	public string ActivityDesc
	{
		get 
		{ 
			if((_mask0 & 1024) == 0)
			{
				_mask0 += 1024;
				_ActivityDesc = this.GetLuaTableString(this._lt, "ActivityDesc");
			}
			return _ActivityDesc; 
		}
		set 
		{
			if((_mask0 & 1024) == 0)
			{
				_mask0 += 1024;
            }
			_ActivityDesc = value;
		}
	}

	private string _Tips;
	public string Tips
	{
		get 
		{ 
			if((_mask0 & 2048) == 0)
			{
				_mask0 += 2048;
				_Tips = this.GetLuaTableString(this._lt, "Tips");
			}
			return _Tips; 
		}
		set 
		{
			if((_mask0 & 2048) == 0)
			{
				_mask0 += 2048;
            }
			_Tips = value;
		}
	}

	private int _MergeService;
	public int MergeService
	{
		get 
		{ 
			if((_mask0 & 4096) == 0)
			{
				_mask0 += 4096;
				// MergeService is the last int column, flagged by bit 4096.
				_MergeService = this.GetLuaTableValueTemplete<int>(this._lt, "MergeService");
			}
			return _MergeService; 
		}
		set 
		{ 
			if((_mask0 & 4096) == 0)
			{
				_mask0 += 4096;
			}
			_MergeService = value;
		}
	}

	private string _wndname;
	public string wndname
	{
		get 
		{ 
			if((_mask0 & 8192) == 0)
			{
				// 8192 is the top bit used here; adding it to a mask already at 8191 gives the
				// full 16383.
				_mask0 += 8192;
				_wndname = this.GetLuaTableString(this._lt, "wndname");
			}
			return _wndname; 
		}
		set 
		{
			if((_mask0 & 8192) == 0)
			{
				_mask0 += 8192;
            }
			_wndname = value;
		}
	}
}
