/*
 * Exposes the ID and the Range text of one row, each read from the inherited _lt table on first
 * access and cached, with bits 0 and 1 of _mask0 marking which are loaded or assigned; Range is
 * returned as raw text and is not parsed here.
 */
using System;
using UnityEngine;

public class ConfigFalseplayer : ConfigBase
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
    private string _Range;
    public string Range
    {
        get
        {
            if((_mask0 >> 1 & 1) == 0)
            {
                _mask0+=2; 
                _Range = GetLuaTableString(_lt,"Range");
            }
            return _Range;
        }
        set
        {
            if((_mask0 >> 1 & 1) == 0)
            {
                _mask0+=2;
             }
            _Range = value;
        }
    }
}
