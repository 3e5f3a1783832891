/*
 * Wraps one row of a Lua config table as twelve typed properties that load lazily from the
 * inherited _lt table. Each getter checks its own bit in _mask0 and, the first time only, reads
 * its key with the int, float, bool or string helper. It then returns the cached field on every
 * later get. Setters only mark the bit and store, so a value assigned before the first get hides
 * the table's value for the life of the object.
 */
using UnityEngine;


public class ConfigRoleeffectconfig : ConfigBase
{
	/// <summary>
	/// Bits 0 through 11 are in use, one per property in declaration order. For example, after
	/// reading Name (bit 1) and assigning Scale (bit 9), the mask is 2 + 512 = 514. A new property
	/// needs a bit not yet taken, and an int holds 32 of them.
	/// </summary>
	private int _mask0;
	private string _Name;
	private string _Desc;
	private int _SfxType;
	private string _Sfx;
	private int _Part;
	private float _EffectTime;
	private int _effectType;
	private int _isInChar;
	private float _Scale;
	private bool _IsSimpleEffect;
	private int _isFixInRole;

	public override int ID
	{
		get
		{
			if ((_mask0 & (1 << 0)) == 0)
			{
				_mask0 |= 1 << 0;
				// If the first access to ID is a get, the table's ID key overwrites whatever the
				// inherited _ID field held before.
				_ID = GetLuaTableValueTemplete<int>(_lt,"ID");
			}
			return _ID;
		}
		set
		{
			if ((_mask0 & (1 << 0)) == 0)
			{
				_mask0 |= 1 << 0;
			}
			_ID = value;
		}
	}

	public string Name
	{
		get
		{
			if ((_mask0 & (1 << 1)) == 0)
			{
				_mask0 |= 1 << 1;
				_Name = GetLuaTableString(_lt,"Name");
			}
			return _Name;
		}
		// The bit is set before storing so the getter skips the table from now on; the check
		// around it only avoids rewriting a bit that is already set.
		set
		{
			if ((_mask0 & (1 << 1)) == 0)
			{
				_mask0 |= 1 << 1;
			}
			_Name = value;
		}
	}

	public string Desc
	{
		get
		{
			if ((_mask0 & (1 << 2)) == 0)
			{
				_mask0 |= 1 << 2;
				_Desc = GetLuaTableString(_lt,"Desc");
			}
			return _Desc;
		}
		set
		{
			if ((_mask0 & (1 << 2)) == 0)
			{
				_mask0 |= 1 << 2;
			}
			_Desc = value;
		}
	}

	public int SfxType
	{
		get
		{
			if ((_mask0 & (1 << 3)) == 0)
			{
				_mask0 |= 1 << 3;
				_SfxType = GetLuaTableValueTemplete<int>(_lt,"SfxType");
			}
			return _SfxType;
		}
		set
		{
			if ((_mask0 & (1 << 3)) == 0)
			{
				_mask0 |= 1 << 3;
			}
			_SfxType = value;
		}
	}

	public string Sfx
	{
		get
		{
			if ((_mask0 & (1 << 4)) == 0)
			{
				_mask0 |= 1 << 4;
				_Sfx = GetLuaTableString(_lt,"Sfx");
			}
			return _Sfx;
		}
		set
		{
			if ((_mask0 & (1 << 4)) == 0)
			{
				_mask0 |= 1 << 4;
			}
			_Sfx = value;
		}
	}

	public int Part
	{
		get
		{
			if ((_mask0 & (1 << 5)) == 0)
			{
				_mask0 |= 1 << 5;
				_Part = GetLuaTableValueTemplete<int>(_lt,"Part");
			}
			return _Part;
		}
		set
		{
			if ((_mask0 & (1 << 5)) == 0)
			{
				_mask0 |= 1 << 5;
			}
			_Part = value;
		}
	}

	public float EffectTime
	{
		get
		{
			if ((_mask0 & (1 << 6)) == 0)
			{
				_mask0 |= 1 << 6;
				_EffectTime = GetLuaTableValueTemplete<float>(_lt,"EffectTime");
			}
			return _EffectTime;
		}
		set
		{
			if ((_mask0 & (1 << 6)) == 0)
			{
				_mask0 |= 1 << 6;
			}
			_EffectTime = value;
		}
	}

	public int effectType
	{
		get
		{
			if ((_mask0 & (1 << 7)) == 0)
			{
				_mask0 |= 1 << 7;
				_effectType = GetLuaTableValueTemplete<int>(_lt,"effectType");
			}
			return _effectType;
		}
		set
		{
			if ((_mask0 & (1 << 7)) == 0)
			{
				_mask0 |= 1 << 7;
			}
			_effectType = value;
		}
	}

	public int isInChar
	{
		get
		{
			if ((_mask0 & (1 << 8)) == 0)
			{
				_mask0 |= 1 << 8;
				_isInChar = GetLuaTableValueTemplete<int>(_lt,"isInChar");
			}
			return _isInChar;
		}
		set
		{
			if ((_mask0 & (1 << 8)) == 0)
			{
				_mask0 |= 1 << 8;
			}
			_isInChar = value;
		}
	}

	public float Scale
	{
		get
		{
			if ((_mask0 & (1 << 9)) == 0)
			{
				_mask0 |= 1 << 9;
				_Scale = GetLuaTableValueTemplete<float>(_lt,"Scale");
			}
			return _Scale;
		}
		set
		{
			if ((_mask0 & (1 << 9)) == 0)
			{
				_mask0 |= 1 << 9;
			}
			_Scale = value;
		}
	}

	public bool IsSimpleEffect
	{
		get
		{
			if ((_mask0 & (1 << 10)) == 0)
			{
				_mask0 |= 1 << 10;
				// IsSimpleEffect is read as a bool, unlike isInChar and isFixInRole, which are
				// read as ints and so hold numbers rather than true or false.
				_IsSimpleEffect = GetLuaTableValueTemplete<bool>(_lt,"IsSimpleEffect");
			}
			return _IsSimpleEffect;
		}
		set
		{
			if ((_mask0 & (1 << 10)) == 0)
			{
				_mask0 |= 1 << 10;
			}
			_IsSimpleEffect = value;
		}
	}

	public int isFixInRole
	{
		get
		{
			if ((_mask0 & (1 << 11)) == 0)
			{
				_mask0 |= 1 << 11;
				_isFixInRole = GetLuaTableValueTemplete<int>(_lt,"isFixInRole");
			}
			return _isFixInRole;
		}
		set
		{
			if ((_mask0 & (1 << 11)) == 0)
			{
				_mask0 |= 1 << 11;
			}
			_isFixInRole = value;
		}
	}
}
