/*
 * Wraps a Lua config row with an ID, an integer Times and an integer list-of-lists. Each is
 * fetched from the inherited _lt on first access and then cached. Bits 0 to 2 of _mask0 track
 * which of the three are loaded or assigned.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ConfigWishtree : ConfigBase
{
	private int _mask0;



	private int _Times;
	private List<List<int>> _AttrList;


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
	
	public int Times
	{
        get
        {
            // Bit 1, value 2, guards Times.
            if ((_mask0 & 1<< 1) == 0)
            {
               {
_mask0 +=1<<1;
                _Times = this.GetLuaTableValueTemplete<System.Int32>(_lt, "Times");
} 
            }
            return _Times;
        }
        set
        {
            if ((_mask0 & 1<< 1) == 0)
            {
_mask0+=1<<1;
            }
            _Times = value;
        }
	}
	
	public List<List<int>> AttrList
	{
        get
        {
            if ((_mask0 & 1<< 2) == 0)
            {
               {
_mask0 +=1<<2;
                // The same list object is returned on every read after this one, so callers share
                // it.
                _AttrList = this.GetLuaTable2DListTemplete<System.Int32>(_lt, "AttrList");
} 
            }
            return _AttrList;
        }
        set
        {
            if ((_mask0 & 1<< 2) == 0)
            {
_mask0+=1<<2;
            }
            _AttrList = value;
        }
	}
	
}
