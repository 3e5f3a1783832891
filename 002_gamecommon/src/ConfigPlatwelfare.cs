/*
 * Gives one platform welfare row made of an ID, a list of activity ids and a Recharge value. Each
 * is fetched from the inherited Lua table _lt when first read and then cached, with bits in _mask0
 * marking what is already held.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine;
	
public class ConfigPlatwelfare : ConfigBase
{
    /// <summary>
    /// Bit values: 1 is ID, 2 is Activities and 4 is Recharge, so a mask of 7 means every property
    /// is cached.
    /// </summary>
    private int _mask0;
    private int _mask1;
    private List<int> _Activities;
    private int _Recharge;
    public override int ID 
    {
        get
        {
            if ((_mask0 & 1) == 0)
            {
                _mask0++;
                _ID = GetLuaTableValueTemplete<int>(_lt, "ID");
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
    public List<int> Activities 
    {
        get
        {
            if ((_mask0 >> 1 & 1) == 0)
            {
                _mask0 += 2;
                // Fetched with the 1D reader. Later gets return this same list instance.
                _Activities = GetLuaTable1DListTemplete<int>(_lt, "Activities");
            }
            return _Activities; 
        }
        set            
        {
            if ((_mask0 >> 1 & 1) == 0)
            {
                _mask0 += 2;
            }
            _Activities = value; 
        }
    }
    public int Recharge 
    {
        get
        {
            if ((_mask0 >> 2 & 1) == 0)
            {
                _mask0 += 4;
                _Recharge = GetLuaTableValueTemplete<int>(_lt, "Recharge");
            }
            return _Recharge; 
        }
        set            
        {
            if ((_mask0 >> 2 & 1) == 0)
            {
                // Assigning before any read sets bit 2, so the table's Recharge is never fetched
                // for this instance.
                _mask0 += 4;
            }
            _Recharge = value; 
        }
    }
}
