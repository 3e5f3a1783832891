/*
 * Exposes one config row as typed properties, each read from the inherited _lt on its first get
 * and then cached in a private field. The single int _mask0 records which properties are already
 * loaded or assigned: bit 0 belongs to ID and bits 1 to 8 to the other properties in declaration
 * order. A set also marks its bit, so an assigned value is never replaced by a later read from
 * _lt.
 */
using UnityEngine;

public class ConfigAttributedefinenew : ConfigBase
{
	/// <summary>
	/// Holds one flag per property. For example, reading attriName (bit 2, adds 4) and then ID (bit
	/// 0, adds 1) leaves 5. Adding the bit value acts like setting the bit, because each add only
	/// runs while that bit is still clear.
	/// </summary>
	private int _mask0;
	private string _attriId;
	public string attriId
	{
		get
		{
			if( (_mask0 >> 1 & 0x01) == 0 )
			{
				_mask0 += 2;
				_attriId = GetLuaTableString(_lt, "attriId");
			}
			return _attriId;
		}
		set
		{
			// The setter marks the bit before it stores the value, so a later get returns this
			// value instead of reading the table.
			if( (_mask0 >> 1 & 0x01) == 0 )
			{
				_mask0 += 2;
			}
			_attriId = value;
		}
	}
	private string _attriName;
	public string attriName
	{
		get
		{
			if( (_mask0 >> 2 & 0x01) == 0 )
			{
				_mask0 += 4;
				_attriName = GetLuaTableString(_lt, "attriName");
			}
			return _attriName;
		}
		set
		{
			if( (_mask0 >> 2 & 0x01) == 0 )
			{
				_mask0 += 4;
			}
			_attriName = value;
		}
	}
	private int _attriType;
	public int attriType
	{
		get
		{
			if( (_mask0 >> 3 & 0x01) == 0 )
			{
				_mask0 += 8;
				_attriType = GetLuaTableValueTemplete<int>(_lt, "attriType");
			}
			return _attriType;
		}
		set
		{
			if( (_mask0 >> 3 & 0x01) == 0 )
			{
				_mask0 += 8;
			}
			_attriType = value;
		}
	}
	private int _attriFormat;
	public int attriFormat
	{
		get
		{
			if( (_mask0 >> 4 & 0x01) == 0 )
			{
				_mask0 += 16;
				_attriFormat = GetLuaTableValueTemplete<int>(_lt, "attriFormat");
			}
			return _attriFormat;
		}
		set
		{
			if( (_mask0 >> 4 & 0x01) == 0 )
			{
				_mask0 += 16;
			}
			_attriFormat = value;
		}
	}
	private float _fightForce;
	public float fightForce
	{
		get
		{
			if( (_mask0 >> 5 & 0x01) == 0 )
			{
				_mask0 += 32;
				_fightForce = GetLuaTableValueTemplete<float>(_lt, "fightForce");
			}
			return _fightForce;
		}
		set
		{
			if( (_mask0 >> 5 & 0x01) == 0 )
			{
				_mask0 += 32;
			}
			_fightForce = value;
		}
	}
	private float _scoreRatio;
	public float scoreRatio
	{
		get
		{
			if( (_mask0 >> 6 & 0x01) == 0 )
			{
				_mask0 += 64;
				_scoreRatio = GetLuaTableValueTemplete<float>(_lt, "scoreRatio");
			}
			return _scoreRatio;
		}
		set
		{
			if( (_mask0 >> 6 & 0x01) == 0 )
			{
				_mask0 += 64;
			}
			_scoreRatio = value;
		}
	}
	private int _attrScoreType;
	public int attrScoreType
	{
		get
		{
			if( (_mask0 >> 7 & 0x01) == 0 )
			{
				_mask0 += 128;
				_attrScoreType = GetLuaTableValueTemplete<int>(_lt, "attrScoreType");
			}
			return _attrScoreType;
		}
		set
		{
			if( (_mask0 >> 7 & 0x01) == 0 )
			{
				_mask0 += 128;
			}
			_attrScoreType = value;
		}
	}
	private string _attriTipsName;
	public string attriTipsName
	{
		get
		{
			if( (_mask0 >> 8 & 0x01) == 0 )
			{
				_mask0 += 256;
				_attriTipsName = GetLuaTableString(_lt, "attriTipsName");
			}
			return _attriTipsName;
		}
		set
		{
			if( (_mask0 >> 8 & 0x01) == 0 )
			{
				_mask0 += 256;
			}
			_attriTipsName = value;
		}
	}
	/// <summary>
	/// ID keeps its flag in bit 0 and its value in the inherited _ID field rather than in a field
	/// of its own.
	/// </summary>
	public override int ID
	{
		get
		{
			if( (_mask0 & 0x01) == 0 )
			{
				_mask0++;
				_ID = GetLuaTableValueTemplete<int>(_lt, "ID");
			}
			return _ID;
		}
		set
		{
			if( (_mask0 & 0x01) == 0 )
			{
				_mask0++;
			}
			_ID = value;
		}
	}
}
