/*
 * Reads only ID from a Lua config row held in the inherited _lt, loading it once on first access
 * and caching it.
 */
using System;
using UnityEngine;

public class ConfigZhenpin : ConfigBase
{
	private int _mask0;



	// ID
	public override int ID
	{
		get
		{
			if((_mask0 & 1<<0 )== 0)
			{
			{
				_mask0+=1<<0 ;
				_ID = this.GetLuaTableValueTemplete<System.Int32>(_lt, "ID");
			}
			}
			return _ID;
		}
		set
		{
			if((_mask0 & 1<<0 )== 0)
			{
				_mask0+=1<<0 ;
			}
			_ID = value;
		}
	}

	
}
