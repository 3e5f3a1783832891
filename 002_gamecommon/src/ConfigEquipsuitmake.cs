/*
 * Holds one suit-crafting row whose four properties are read lazily from the inherited _lt table
 * and cached, with bits 0 to 3 of _mask0 as loaded flags. A getter fetches its column only while
 * its bit is clear. A setter sets the bit and stores, which makes an assigned value stick and
 * skips the table for that column. Reading all four leaves _mask0 at 15.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class ConfigEquipsuitmake : ConfigBase
{
    private int _mask0;
    public override int ID
    {
        get
        {
            if((_mask0 & 1) == 0)
            {
                 _mask0++; 
                _ID =  this.GetLuaTableValueTemplete<System.Int32>(_lt, "ID");
            }
            return _ID;
        }
        set
        {
            if((_mask0 & 1) == 0)
            {
                 _mask0++;
             }
            _ID = value;
        }
    }
    private int _EquipSuitId;
    public int EquipSuitId
    {
        get
        {
            if((_mask0 >> 1 & 1) == 0)
            {
                _mask0+=2; 
                _EquipSuitId =  this.GetLuaTableValueTemplete<System.Int32>(_lt, "EquipSuitId");
            }
            return _EquipSuitId;
        }
        set
        {
            if((_mask0 >> 1 & 1) == 0)
            {
                _mask0+=2;
             }
            _EquipSuitId = value;
        }
    }
    private System.Collections.Generic.List<System.Collections.Generic.List<System.Int32>> _Cost;
    public System.Collections.Generic.List<System.Collections.Generic.List<System.Int32>> Cost
    {
        get
        {
            if((_mask0 >> 2 & 1) == 0)
            {
                _mask0+=4; 
                // Cost comes back as nested int lists from the 2D helper; the cached reference is
                // returned on every read, so changes made to it persist on this row.
                _Cost =  this.GetLuaTable2DListTemplete<System.Int32>(_lt, "Cost");
            }
            return _Cost;
        }
        set
        {
            if((_mask0 >> 2 & 1) == 0)
            {
                _mask0+=4;
             }
            _Cost = value;
        }
    }
    private int _PreEquipSuitId;
    public int PreEquipSuitId
    {
        get
        {
            if((_mask0 >> 3 & 1) == 0)
            {
                _mask0+=8; 
                _PreEquipSuitId =  this.GetLuaTableValueTemplete<System.Int32>(_lt, "PreEquipSuitId");
            }
            return _PreEquipSuitId;
        }
        set
        {
            if((_mask0 >> 3 & 1) == 0)
            {
                _mask0+=8;
             }
            _PreEquipSuitId = value;
        }
    }
}
