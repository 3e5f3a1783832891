/*
 * Holds one star-level row for a bubble fashion: three int columns and two nested int lists. Each
 * is fetched from the inherited _lt table the first time it is read and cached in a field. Bits 0
 * to 4 of _mask0 flag which properties are loaded or assigned. A getter loads only while its bit
 * is clear, and a setter sets the bit so its value is kept over the table's; the properties may be
 * read in any order.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class ConfigFashionbubblestar : ConfigBase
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
    private int _FashionId;
    public int FashionId
    {
        get
        {
            if((_mask0 >> 1 & 1) == 0)
            {
                _mask0+=2; 
                _FashionId =  this.GetLuaTableValueTemplete<System.Int32>(_lt, "FashionId");
            }
            return _FashionId;
        }
        set
        {
            if((_mask0 >> 1 & 1) == 0)
            {
                _mask0+=2;
             }
            _FashionId = value;
        }
    }
    private int _Star;
    public int Star
    {
        get
        {
            if((_mask0 >> 2 & 1) == 0)
            {
                _mask0+=4; 
                _Star =  this.GetLuaTableValueTemplete<System.Int32>(_lt, "Star");
            }
            return _Star;
        }
        set
        {
            if((_mask0 >> 2 & 1) == 0)
            {
                _mask0+=4;
             }
            _Star = value;
        }
    }
    private System.Collections.Generic.List<System.Collections.Generic.List<System.Int32>> _attribute;
    public System.Collections.Generic.List<System.Collections.Generic.List<System.Int32>> attribute
    {
        get
        {
            if((_mask0 >> 3 & 1) == 0)
            {
                _mask0+=8; 
                // attribute is keyed by the lower-case string as written; it is a 2D int list, and
                // the same cached list object is returned on every read.
                _attribute =  this.GetLuaTable2DListTemplete<System.Int32>(_lt, "attribute");
            }
            return _attribute;
        }
        set
        {
            if((_mask0 >> 3 & 1) == 0)
            {
                _mask0+=8;
             }
            _attribute = value;
        }
    }
    private System.Collections.Generic.List<System.Collections.Generic.List<System.Int32>> _Cost;
    public System.Collections.Generic.List<System.Collections.Generic.List<System.Int32>> Cost
    {
        get
        {
            if((_mask0 >> 4 & 1) == 0)
            {
                _mask0+=16; 
                // Cost on bit 4 (16) is the last flag; with all five properties touched, _mask0 is
                // 31.
                _Cost =  this.GetLuaTable2DListTemplete<System.Int32>(_lt, "Cost");
            }
            return _Cost;
        }
        set
        {
            if((_mask0 >> 4 & 1) == 0)
            {
                _mask0+=16;
             }
            _Cost = value;
        }
    }
}
