/*
 * Caches stage, time, addition and ID from the inherited _lt, reading each only on its first get.
 * Bits 1 to 3 of _mask0 flag the three named values and bit 0 flags ID. A setter marks the same
 * bit, which stops any later read from the table.
 */
using UnityEngine;

public class ConfigBonfireexperience : ConfigBase
{
	private int _mask0;
	private int _stage;
	public int stage
	{
		get
		{
			// stage uses bit 1 (value 2), so a first get on a fresh object moves _mask0 from 0 to
			// 2.
			if( (_mask0 >> 1 & 0x01) == 0 )
			{
				_mask0 += 2;
				_stage = GetLuaTableValueTemplete<int>(_lt, "stage");
			}
			return _stage;
		}
		set
		{
			if( (_mask0 >> 1 & 0x01) == 0 )
			{
				_mask0 += 2;
			}
			_stage = value;
		}
	}
	private int _time;
	public int time
	{
		get
		{
			if( (_mask0 >> 2 & 0x01) == 0 )
			{
				_mask0 += 4;
				_time = GetLuaTableValueTemplete<int>(_lt, "time");
			}
			return _time;
		}
		set
		{
			if( (_mask0 >> 2 & 0x01) == 0 )
			{
				_mask0 += 4;
			}
			_time = value;
		}
	}
	private int _addition;
	public int addition
	{
		get
		{
			if( (_mask0 >> 3 & 0x01) == 0 )
			{
				_mask0 += 8;
				_addition = GetLuaTableValueTemplete<int>(_lt, "addition");
			}
			return _addition;
		}
		set
		{
			if( (_mask0 >> 3 & 0x01) == 0 )
			{
				_mask0 += 8;
			}
			_addition = value;
		}
	}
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
