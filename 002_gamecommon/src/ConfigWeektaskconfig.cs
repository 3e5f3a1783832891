/*
 * Lazily reads the ID and Award entries of a Lua config row held in the inherited _lt, caching
 * each the first time it is read or assigned. Bit 0 of _mask0 guards ID and bit 1 guards Award.
 */
using System;
using UnityEngine;

public class ConfigWeektaskconfig : ConfigBase
{
	private int _mask0;



	private string _Award;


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
	
	public string Award
	{
        get
        {
            if ((_mask0 & 1<< 1) == 0)
            {
               {
_mask0 +=1<<1;
                // Award comes through GetLuaTableString rather than the numeric value template.
                _Award = GetLuaTableString(_lt, "Award");
} 
            }
            return _Award;
        }
        set
        {
            if ((_mask0 & 1<< 1) == 0)
            {
_mask0+=1<<1;
            }
            _Award = value;
        }
	}
	
}
