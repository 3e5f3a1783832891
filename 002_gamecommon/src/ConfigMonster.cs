/*
 * Wraps one monster row of a Lua config table and reads each of its 23 columns only on first
 * access, covering ints, floats, bools and strings. Each property owns one bit of _mask0 in
 * declaration order. Its getter loads from _lt and sets the bit when the bit is clear, and its
 * setter sets the bit and stores the value. After that, reads return the cached or assigned value
 * without consulting the table again.
 */
using System;
/**
* Auto Generation, Please don't modify it!
*/
public class ConfigMonster: ConfigBase
{
	/// <summary>
	/// Load flags for all 23 properties, bit 0 for ID through bit 22 for bloodnum. The highest
	/// value added is 4194304, so every flag fits in the int, and a fully loaded row holds 8388607.
	/// </summary>
	int _mask0; 
	int _mask1; 
	string _btainame;
	int _aiid;
	string _Name;
	int _Level;
	float _BodyRadius;
	int _Type;
	int _ResID;
	float _ScaleValue;
	float _UIScaleValue;
	float _EffectScale;
	int _BirthEffectId;
	int _DieEffectId;
	string _SkillIds;
	int _DropId;
	bool _isShowName;
	int _isFixDirect;
	bool _isDisposeModelOnDie;
	int _IsShowBloodInit;
	bool _IsShowWarning;
	string _ExName;
	string _DieFllowDesc;
	int _bloodnum;
	public override int ID
	{
		get
		{
			if ((_mask0 & 1) == 0)
			{
				// The increment sets bit 0 only because the check just showed it clear; running it
				// on an already loaded ID would carry into the btainame bit.
				_mask0++;
				_ID = base.GetLuaTableValueTemplete<int>(_lt, "ID");
			}
			return _ID;
		}
		set
		{
			if ((_mask0 & 1) == 0)
			{
				_mask0++;
			}
			_ID = value;
		}
	}
	public string btainame
	{
		get
		{
			if ((_mask0 >> 1 & 1) == 0)
			{
				_mask0 += 2;
				// btainame and the other string columns go through GetLuaTableString rather than
				// the value template.
				_btainame = base.GetLuaTableString(_lt, "btainame");
			}
			return _btainame;
		}
		set
		{
			if ((_mask0 >> 1 & 1) == 0)
			{
				_mask0 += 2;
			}
			_btainame = value;
		}
	}
	public int aiid
	{
		get
		{
			if ((_mask0 >> 2 & 1) == 0)
			{
				_mask0 += 4;
				_aiid = base.GetLuaTableValueTemplete<int>(_lt, "aiid");
			}
			return _aiid;
		}
		set
		{
			if ((_mask0 >> 2 & 1) == 0)
			{
				_mask0 += 4;
			}
			_aiid = value;
		}
	}
	public string Name
	{
		get
		{
			if ((_mask0 >> 3 & 1) == 0)
			{
				_mask0 += 8;
				_Name = base.GetLuaTableString(_lt, "Name");
			}
			return _Name;
		}
		set
		{
			if ((_mask0 >> 3 & 1) == 0)
			{
				_mask0 += 8;
			}
			_Name = value;
		}
	}
	public int Level
	{
		get
		{
			if ((_mask0 >> 4 & 1) == 0)
			{
				_mask0 += 16;
				_Level = base.GetLuaTableValueTemplete<int>(_lt, "Level");
			}
			return _Level;
		}
		set
		{
			if ((_mask0 >> 4 & 1) == 0)
			{
				_mask0 += 16;
			}
			_Level = value;
		}
	}
	public float BodyRadius
	{
		get
		{
			if ((_mask0 >> 5 & 1) == 0)
			{
				_mask0 += 32;
				// BodyRadius is read through the float template and cached like the int columns,
				// under bit 5 (value 32).
				_BodyRadius = base.GetLuaTableValueTemplete<float>(_lt, "BodyRadius");
			}
			return _BodyRadius;
		}
		set
		{
			if ((_mask0 >> 5 & 1) == 0)
			{
				_mask0 += 32;
			}
			_BodyRadius = value;
		}
	}
	public int Type
	{
		get
		{
			if ((_mask0 >> 6 & 1) == 0)
			{
				_mask0 += 64;
				_Type = base.GetLuaTableValueTemplete<int>(_lt, "Type");
			}
			return _Type;
		}
		set
		{
			if ((_mask0 >> 6 & 1) == 0)
			{
				_mask0 += 64;
			}
			_Type = value;
		}
	}
	public int ResID
	{
		get
		{
			if ((_mask0 >> 7 & 1) == 0)
			{
				_mask0 += 128;
				_ResID = base.GetLuaTableValueTemplete<int>(_lt, "ResID");
			}
			return _ResID;
		}
		set
		{
			if ((_mask0 >> 7 & 1) == 0)
			{
				_mask0 += 128;
			}
			_ResID = value;
		}
	}
	public float ScaleValue
	{
		get
		{
			if ((_mask0 >> 8 & 1) == 0)
			{
				_mask0 += 256;
				_ScaleValue = base.GetLuaTableValueTemplete<float>(_lt, "ScaleValue");
			}
			return _ScaleValue;
		}
		set
		{
			if ((_mask0 >> 8 & 1) == 0)
			{
				_mask0 += 256;
			}
			_ScaleValue = value;
		}
	}
	public float UIScaleValue
	{
		get
		{
			if ((_mask0 >> 9 & 1) == 0)
			{
				_mask0 += 512;
				_UIScaleValue = base.GetLuaTableValueTemplete<float>(_lt, "UIScaleValue");
			}
			return _UIScaleValue;
		}
		set
		{
			if ((_mask0 >> 9 & 1) == 0)
			{
				_mask0 += 512;
			}
			_UIScaleValue = value;
		}
	}
	public float EffectScale
	{
		get
		{
			if ((_mask0 >> 10 & 1) == 0)
			{
				_mask0 += 1024;
				_EffectScale = base.GetLuaTableValueTemplete<float>(_lt, "EffectScale");
			}
			return _EffectScale;
		}
		set
		{
			if ((_mask0 >> 10 & 1) == 0)
			{
				_mask0 += 1024;
			}
			_EffectScale = value;
		}
	}
	public int BirthEffectId
	{
		get
		{
			if ((_mask0 >> 11 & 1) == 0)
			{
				_mask0 += 2048;
				_BirthEffectId = base.GetLuaTableValueTemplete<int>(_lt, "BirthEffectId");
			}
			return _BirthEffectId;
		}
		set
		{
			if ((_mask0 >> 11 & 1) == 0)
			{
				_mask0 += 2048;
			}
			_BirthEffectId = value;
		}
	}
	public int DieEffectId
	{
		get
		{
			if ((_mask0 >> 12 & 1) == 0)
			{
				_mask0 += 4096;
				_DieEffectId = base.GetLuaTableValueTemplete<int>(_lt, "DieEffectId");
			}
			return _DieEffectId;
		}
		set
		{
			if ((_mask0 >> 12 & 1) == 0)
			{
				_mask0 += 4096;
			}
			_DieEffectId = value;
		}
	}
	public string SkillIds
	{
		get
		{
			if ((_mask0 >> 13 & 1) == 0)
			{
				_mask0 += 8192;
				// SkillIds is kept as one string exactly as read; this class does not split it.
				_SkillIds = base.GetLuaTableString(_lt, "SkillIds");
			}
			return _SkillIds;
		}
		set
		{
			if ((_mask0 >> 13 & 1) == 0)
			{
				_mask0 += 8192;
			}
			_SkillIds = value;
		}
	}
	public int DropId
	{
		get
		{
			if ((_mask0 >> 14 & 1) == 0)
			{
				_mask0 += 16384;
				_DropId = base.GetLuaTableValueTemplete<int>(_lt, "DropId");
			}
			return _DropId;
		}
		set
		{
			if ((_mask0 >> 14 & 1) == 0)
			{
				_mask0 += 16384;
			}
			_DropId = value;
		}
	}
	public bool isShowName
	{
		get
		{
			if ((_mask0 >> 15 & 1) == 0)
			{
				_mask0 += 32768;
				// isShowName is read through the bool template. The similar isFixDirect and
				// IsShowBloodInit columns below are read as ints, so their values are numbers
				// rather than true or false.
				_isShowName = base.GetLuaTableValueTemplete<bool>(_lt, "isShowName");
			}
			return _isShowName;
		}
		set
		{
			if ((_mask0 >> 15 & 1) == 0)
			{
				_mask0 += 32768;
			}
			_isShowName = value;
		}
	}
	public int isFixDirect
	{
		get
		{
			if ((_mask0 >> 16 & 1) == 0)
			{
				_mask0 += 65536;
				_isFixDirect = base.GetLuaTableValueTemplete<int>(_lt, "isFixDirect");
			}
			return _isFixDirect;
		}
		set
		{
			if ((_mask0 >> 16 & 1) == 0)
			{
				_mask0 += 65536;
			}
			_isFixDirect = value;
		}
	}
	public bool isDisposeModelOnDie
	{
		get
		{
			if ((_mask0 >> 17 & 1) == 0)
			{
				// isDisposeModelOnDie uses bit 17, so the check shifts by 17 and the flag is set
				// by adding 131072.
				_mask0 += 131072;
				_isDisposeModelOnDie = base.GetLuaTableValueTemplete<bool>(_lt, "isDisposeModelOnDie");
			}
			return _isDisposeModelOnDie;
		}
		set
		{
			if ((_mask0 >> 17 & 1) == 0)
			{
				_mask0 += 131072;
			}
			_isDisposeModelOnDie = value;
		}
	}
	public int IsShowBloodInit
	{
		get
		{
			if ((_mask0 >> 18 & 1) == 0)
			{
				_mask0 += 262144;
				_IsShowBloodInit = base.GetLuaTableValueTemplete<int>(_lt, "IsShowBloodInit");
			}
			return _IsShowBloodInit;
		}
		set
		{
			if ((_mask0 >> 18 & 1) == 0)
			{
				_mask0 += 262144;
			}
			_IsShowBloodInit = value;
		}
	}
	public bool IsShowWarning
	{
		get
		{
			if ((_mask0 >> 19 & 1) == 0)
			{
				_mask0 += 524288;
				_IsShowWarning = base.GetLuaTableValueTemplete<bool>(_lt, "IsShowWarning");
			}
			return _IsShowWarning;
		}
		set
		{
			if ((_mask0 >> 19 & 1) == 0)
			{
				_mask0 += 524288;
			}
			_IsShowWarning = value;
		}
	}
	public string ExName
	{
		get
		{
			if ((_mask0 >> 20 & 1) == 0)
			{
				_mask0 += 1048576;
				_ExName = base.GetLuaTableString(_lt, "ExName");
			}
			return _ExName;
		}
		set
		{
			if ((_mask0 >> 20 & 1) == 0)
			{
				_mask0 += 1048576;
			}
			_ExName = value;
		}
	}
	public string DieFllowDesc
	{
		get
		{
			if ((_mask0 >> 21 & 1) == 0)
			{
				// The quoted key is what gets looked up in _lt, so changing its spelling changes
				// which entry is read.
				_mask0 += 2097152;
				_DieFllowDesc = base.GetLuaTableString(_lt, "DieFllowDesc");
			}
			return _DieFllowDesc;
		}
		set
		{
			if ((_mask0 >> 21 & 1) == 0)
			{
				_mask0 += 2097152;
			}
			_DieFllowDesc = value;
		}
	}
	public int bloodnum
	{
		get
		{
			if ((_mask0 >> 22 & 1) == 0)
			{
				// bloodnum uses the last flag, bit 22: (_mask0 >> 22) & 1 tests it and adding
				// 4194304 sets it.
				_mask0 += 4194304;
				_bloodnum = base.GetLuaTableValueTemplete<int>(_lt, "bloodnum");
			}
			return _bloodnum;
		}
		set
		{
			// Assigning bloodnum before any read sets its flag, so the table value is never loaded
			// for this object afterwards.
			if ((_mask0 >> 22 & 1) == 0)
			{
				_mask0 += 4194304;
			}
			_bloodnum = value;
		}
	}
}
