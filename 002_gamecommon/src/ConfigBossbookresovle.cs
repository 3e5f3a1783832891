/*
 * Caches exp, bossbook_id and ID, each read from the inherited _lt on its first get. Bits 1, 2 and
 * 0 of _mask0 record which ones are already loaded or were assigned.
 */
using UnityEngine;

public class ConfigBossbookresovle : ConfigBase
{
	private int _mask0;
	private int _exp;
	public int exp
	{
		get
		{
			if( (_mask0 >> 1 & 0x01) == 0 )
			{
				_mask0 += 2;
				_exp = GetLuaTableValueTemplete<int>(_lt, "exp");
			}
			return _exp;
		}
		set
		{
			if( (_mask0 >> 1 & 0x01) == 0 )
			{
				_mask0 += 2;
			}
			_exp = value;
		}
	}
	private int _bossbook_id;
	public int bossbook_id
	{
		get
		{
			if( (_mask0 >> 2 & 0x01) == 0 )
			{
				_mask0 += 4;
				// bossbook_id occupies bit 2 (value 4).
				_bossbook_id = GetLuaTableValueTemplete<int>(_lt, "bossbook_id");
			}
			return _bossbook_id;
		}
		set
		{
			if( (_mask0 >> 2 & 0x01) == 0 )
			{
				_mask0 += 4;
			}
			_bossbook_id = value;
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
