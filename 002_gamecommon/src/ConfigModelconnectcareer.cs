/*
 * Gives lazy, cached access to one row of a Lua config table with nine columns: strings through
 * GetLuaTableString, ints through the value template, and string lists in one or two dimensions.
 * Every getter checks its own bit of _mask0, loads from _lt only when the bit is clear and then
 * sets it. Every setter sets the same bit and overwrites the cached field, so assigned values win
 * over the table for the life of the object.
 */
using System.Collections.Generic;
/**
* Auto Generation, Please don't modify it!
*/
public class ConfigModelconnectcareer: ConfigBase
{
	/// <summary>
	/// Nine flags use bits 0 to 8, from ID at value 1 up to coloringData at 256. A row with every
	/// property touched holds 511.
	/// </summary>
	int _mask0; 
	string _descript;
	string _icon;
	string _raceTypeImageDes;
	int _place;
	string _careerNameRes;
	int _sex;
	List<string> _coloringImgs;
	List<List<string>> _coloringData;
	public override int ID
	{
		get
		{
			if ((_mask0 & 1) == 0)
			{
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
	public string descript
	{
		get
		{
			if ((_mask0 >> 1 & 1) == 0)
			{
				_mask0 += 2;
				_descript = base.GetLuaTableString(_lt, "descript");
			}
			return _descript;
		}
		set
		{
			if ((_mask0 >> 1 & 1) == 0)
			{
				_mask0 += 2;
			}
			_descript = value;
		}
	}
	public string icon
	{
		get
		{
			if ((_mask0 >> 2 & 1) == 0)
			{
				_mask0 += 4;
				_icon = base.GetLuaTableString(_lt, "icon");
			}
			return _icon;
		}
		set
		{
			if ((_mask0 >> 2 & 1) == 0)
			{
				_mask0 += 4;
			}
			_icon = value;
		}
	}
	public string raceTypeImageDes
	{
		get
		{
			if ((_mask0 >> 3 & 1) == 0)
			{
				_mask0 += 8;
				_raceTypeImageDes = base.GetLuaTableString(_lt, "raceTypeImageDes");
			}
			return _raceTypeImageDes;
		}
		set
		{
			if ((_mask0 >> 3 & 1) == 0)
			{
				_mask0 += 8;
			}
			_raceTypeImageDes = value;
		}
	}
	public int place
	{
		get
		{
			if ((_mask0 >> 4 & 1) == 0)
			{
				_mask0 += 16;
				_place = base.GetLuaTableValueTemplete<int>(_lt, "place");
			}
			return _place;
		}
		set
		{
			if ((_mask0 >> 4 & 1) == 0)
			{
				_mask0 += 16;
			}
			_place = value;
		}
	}
	public string careerNameRes
	{
		get
		{
			if ((_mask0 >> 5 & 1) == 0)
			{
				_mask0 += 32;
				// Whatever the table returns, including null, is cached and the bit set, so the
				// table is not asked again for this column.
				_careerNameRes = base.GetLuaTableString(_lt, "careerNameRes");
			}
			return _careerNameRes;
		}
		set
		{
			if ((_mask0 >> 5 & 1) == 0)
			{
				_mask0 += 32;
			}
			_careerNameRes = value;
		}
	}
	public int sex
	{
		get
		{
			if ((_mask0 >> 6 & 1) == 0)
			{
				_mask0 += 64;
				_sex = base.GetLuaTableValueTemplete<int>(_lt, "sex");
			}
			return _sex;
		}
		set
		{
			if ((_mask0 >> 6 & 1) == 0)
			{
				_mask0 += 64;
			}
			_sex = value;
		}
	}
	public List<string> coloringImgs
	{
		get
		{
			if ((_mask0 >> 7 & 1) == 0)
			{
				_mask0 += 128;
				_coloringImgs = base.GetLuaTable1DListTemplete<string>(_lt, "coloringImgs");
			}
			return _coloringImgs;
		}
		set
		{
			if ((_mask0 >> 7 & 1) == 0)
			{
				_mask0 += 128;
			}
			_coloringImgs = value;
		}
	}
	public List<List<string>> coloringData
	{
		get
		{
			if ((_mask0 >> 8 & 1) == 0)
			{
				_mask0 += 256;
				// coloringData is the only flag above bit 7, tested with a shift of 8 and set by
				// adding 256. The returned nested list is the cached instance, shared by all
				// readers.
				_coloringData = base.GetLuaTable2DListTemplete<string>(_lt, "coloringData");
			}
			return _coloringData;
		}
		set
		{
			if ((_mask0 >> 8 & 1) == 0)
			{
				_mask0 += 256;
			}
			_coloringData = value;
		}
	}
}
