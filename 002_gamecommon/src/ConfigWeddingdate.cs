/*
 * Wraps one row of a Lua config table held in the inherited _lt and reads its ID, starttime and
 * endtime entries only when first accessed, caching each in a field. Bit n of _mask0 marks entry n
 * as loaded or assigned, so each key is looked up at most once per instance. A value set before
 * the first read is kept rather than replaced from the table.
 */
using System;
using UnityEngine;


public class ConfigWeddingdate : ConfigBase
{
	/// <summary>
	/// Bits 0 to 2 are in use here, for ID, starttime and endtime in that order.
	/// </summary>
	private int _mask0;



	private int _starttime;
	private int _endtime;


    // ID
    public override int ID
    {
        get
        {
            if ((_mask0 & 1<< 0) == 0)
            {
               {
_mask0 +=1<<0;
                _ID = this.GetLuaTableValueTemplete<System.Int32>(_lt, "ID");
} 
            }
            return _ID;
        }
        set
        {
            if ((_mask0 & 1<< 0) == 0)
            {
_mask0+=1<<0;
            }
            _ID = value;
        }
    }	
	
	public int starttime
	{
        get
        {
            if ((_mask0 & 1<< 1) == 0)
            {
               {
_mask0 +=1<<1;
                _starttime = this.GetLuaTableValueTemplete<System.Int32>(_lt, "starttime");
} 
            }
            return _starttime;
        }
        set
        {
            if ((_mask0 & 1<< 1) == 0)
            {
_mask0+=1<<1;
            }
            _starttime = value;
        }
	}
	
	public int endtime
	{
        get
        {
            if ((_mask0 & 1<< 2) == 0)
            {
               {
_mask0 +=1<<2;
                _endtime = this.GetLuaTableValueTemplete<System.Int32>(_lt, "endtime");
} 
            }
            return _endtime;
        }
        set
        {
            if ((_mask0 & 1<< 2) == 0)
            {
_mask0+=1<<2;
            }
            _endtime = value;
        }
	}
	
}
