/// <summary>
/// Wraps one row of a Giftpack table held in the inherited Lua table _lt and exposes each column as
/// a property. A property reads its key the first time it is asked for and then keeps the result.
/// The single int _mask0 is shared by all sixteen properties: bit 0 belongs to ID, bit 1 to
/// OpenType, and so on up to bit 15 for Priest_F. A getter reads _lt only while its bit is clear. A
/// setter sets the bit too, so an assigned value is never replaced by a later read.
/// </summary>
public class ConfigGiftpack : ConfigBase
{
	/// <summary>
	/// Holds the bit flags of loaded or assigned properties and starts at 0, so nothing is read
	/// from _lt until a property is first used. Each bit is added only after checking that it is
	/// clear, which makes the sum equal to an OR. Adding a bit twice would carry into the next
	/// property's bit: 1 + 1 = 2 would mark OpenType instead of ID.
	/// </summary>
	private int _mask0;

	public override int ID
	{
		get
		{
			if ((_mask0 & 1) == 0)
			{
				// The bit is set before the read, so if GetLuaTableValueTemplete throws, later
				// gets return the default 0 without trying again.
				_mask0++;
				_ID = GetLuaTableValueTemplete<int>(_lt, "ID");
			}
			return _ID;
		}
		set
		{
			// Setting marks the bit without reading _lt, so once a value has been assigned the key
			// is never read for this instance.
			if ((_mask0 & 1) == 0)
			{
				_mask0++;
			}
			_ID = value;
		}
	}

	private int _OpenType;

	public int OpenType
	{
		get
		{
			// Shift binds tighter than &, so this tests bit 1. With _mask0 = 1 (ID loaded), 1 >> 1
			// & 1 is 0, so the column is read and _mask0 becomes 3.
			if ((_mask0 >> 1 & 1) == 0)
			{
				_mask0 = _mask0 + 2;
				_OpenType = GetLuaTableValueTemplete<int>(_lt, "OpenType");
			}
			return _OpenType;
		}
		set
		{
			if ((_mask0 >> 1 & 1) == 0)
			{
				_mask0 = _mask0 + 2;
			}
			_OpenType = value;
		}
	}

	private int _GiftType;

	public int GiftType
	{
		get
		{
			if ((_mask0 >> 2 & 1) == 0)
			{
				_mask0 = _mask0 + 4;
				_GiftType = GetLuaTableValueTemplete<int>(_lt, "GiftType");
			}
			return _GiftType;
		}
		set
		{
			if ((_mask0 >> 2 & 1) == 0)
			{
				_mask0 = _mask0 + 4;
			}
			_GiftType = value;
		}
	}

	private string _RandItems;

	public string RandItems
	{
		get
		{
			if ((_mask0 >> 3 & 1) == 0)
			{
				_mask0 = _mask0 + 8;
				// Strings go through GetLuaTableString rather than the generic value reader, and
				// whatever it returns is cached as is.
				_RandItems = GetLuaTableString(_lt, "RandItems");
			}
			return _RandItems;
		}
		set
		{
			if ((_mask0 >> 3 & 1) == 0)
			{
				_mask0 = _mask0 + 8;
			}
			_RandItems = value;
		}
	}

	private string _NormalItems;

	public string NormalItems
	{
		get
		{
			if ((_mask0 >> 4 & 1) == 0)
			{
				_mask0 = _mask0 + 16;
				_NormalItems = GetLuaTableString(_lt, "NormalItems");
			}
			return _NormalItems;
		}
		set
		{
			if ((_mask0 >> 4 & 1) == 0)
			{
				_mask0 = _mask0 + 16;
			}
			_NormalItems = value;
		}
	}

	private string _Rogue;

	public string Rogue
	{
		get
		{
			// Example: with bits 0 to 4 set, _mask0 is 31 and 31 >> 5 & 1 is 0, so Rogue is read
			// and _mask0 becomes 63.
			if ((_mask0 >> 5 & 1) == 0)
			{
				_mask0 = _mask0 + 32;
				_Rogue = GetLuaTableString(_lt, "Rogue");
			}
			return _Rogue;
		}
		set
		{
			if ((_mask0 >> 5 & 1) == 0)
			{
				_mask0 = _mask0 + 32;
			}
			_Rogue = value;
		}
	}

	private string _Mage;

	public string Mage
	{
		get
		{
			if ((_mask0 >> 6 & 1) == 0)
			{
				_mask0 = _mask0 + 64;
				_Mage = GetLuaTableString(_lt, "Mage");
			}
			return _Mage;
		}
		set
		{
			if ((_mask0 >> 6 & 1) == 0)
			{
				_mask0 = _mask0 + 64;
			}
			_Mage = value;
		}
	}

	private string _Rogue_F;

	public string Rogue_F
	{
		get
		{
			if ((_mask0 >> 7 & 1) == 0)
			{
				_mask0 = _mask0 + 128;
				_Rogue_F = GetLuaTableString(_lt, "Rogue_F");
			}
			return _Rogue_F;
		}
		set
		{
			if ((_mask0 >> 7 & 1) == 0)
			{
				_mask0 = _mask0 + 128;
			}
			_Rogue_F = value;
		}
	}

	private string _Mage_F;

	public string Mage_F
	{
		get
		{
			if ((_mask0 >> 8 & 1) == 0)
			{
				_mask0 = _mask0 + 256;
				_Mage_F = GetLuaTableString(_lt, "Mage_F");
			}
			return _Mage_F;
		}
		set
		{
			if ((_mask0 >> 8 & 1) == 0)
			{
				_mask0 = _mask0 + 256;
			}
			_Mage_F = value;
		}
	}

	private string _DropList;

	public string DropList
	{
		get
		{
			if ((_mask0 >> 9 & 1) == 0)
			{
				_mask0 = _mask0 + 512;
				_DropList = GetLuaTableString(_lt, "DropList");
			}
			return _DropList;
		}
		set
		{
			if ((_mask0 >> 9 & 1) == 0)
			{
				_mask0 = _mask0 + 512;
			}
			_DropList = value;
		}
	}

	private string _Warrior;

	public string Warrior
	{
		get
		{
			if ((_mask0 >> 10 & 1) == 0)
			{
				_mask0 = _mask0 + 1024;
				_Warrior = GetLuaTableString(_lt, "Warrior");
			}
			return _Warrior;
		}
		set
		{
			if ((_mask0 >> 10 & 1) == 0)
			{
				_mask0 = _mask0 + 1024;
			}
			_Warrior = value;
		}
	}

	private string _Warrior_F;

	public string Warrior_F
	{
		get
		{
			if ((_mask0 >> 11 & 1) == 0)
			{
				_mask0 = _mask0 + 2048;
				_Warrior_F = GetLuaTableString(_lt, "Warrior_F");
			}
			return _Warrior_F;
		}
		set
		{
			if ((_mask0 >> 11 & 1) == 0)
			{
				_mask0 = _mask0 + 2048;
			}
			_Warrior_F = value;
		}
	}

	private string _Hunter;

	public string Hunter
	{
		get
		{
			if ((_mask0 >> 12 & 1) == 0)
			{
				_mask0 = _mask0 + 4096;
				_Hunter = GetLuaTableString(_lt, "Hunter");
			}
			return _Hunter;
		}
		set
		{
			if ((_mask0 >> 12 & 1) == 0)
			{
				_mask0 = _mask0 + 4096;
			}
			_Hunter = value;
		}
	}

	private string _Hunter_F;

	public string Hunter_F
	{
		get
		{
			if ((_mask0 >> 13 & 1) == 0)
			{
				_mask0 = _mask0 + 8192;
				_Hunter_F = GetLuaTableString(_lt, "Hunter_F");
			}
			return _Hunter_F;
		}
		set
		{
			if ((_mask0 >> 13 & 1) == 0)
			{
				_mask0 = _mask0 + 8192;
			}
			_Hunter_F = value;
		}
	}

	private string _Priest;

	public string Priest
	{
		get
		{
			if ((_mask0 >> 14 & 1) == 0)
			{
				_mask0 = _mask0 + 16384;
				_Priest = GetLuaTableString(_lt, "Priest");
			}
			return _Priest;
		}
		set
		{
			if ((_mask0 >> 14 & 1) == 0)
			{
				_mask0 = _mask0 + 16384;
			}
			_Priest = value;
		}
	}

	private string _Priest_F;

	public string Priest_F
	{
		get
		{
			if ((_mask0 >> 15 & 1) == 0)
			{
				// Bit 15 (32768) is the highest bit used here. With all sixteen columns read,
				// _mask0 is 65535, well inside int range.
				_mask0 = _mask0 + 32768;
				_Priest_F = GetLuaTableString(_lt, "Priest_F");
			}
			return _Priest_F;
		}
		set
		{
			if ((_mask0 >> 15 & 1) == 0)
			{
				_mask0 = _mask0 + 32768;
			}
			_Priest_F = value;
		}
	}
}
