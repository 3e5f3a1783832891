/*
 * Describes one item-exchange row through five lazily loaded properties backed by the inherited
 * _lt table. Each getter checks its own bit of _mask0, from ID at bit 0 through NpcTalkBtnType at
 * bit 4. It fetches the column by key only while that bit is clear, sets the bit and returns the
 * cached field. Each setter sets the bit and stores, so code-assigned values override the table
 * from then on.
 */
using System;
using UnityEngine;

public class ConfigExchangeitemconfig : ConfigBase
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
    private string _Descript;
    public string Descript
    {
        get
        {
            if((_mask0 >> 1 & 1) == 0)
            {
                _mask0+=2; 
                _Descript = GetLuaTableString(_lt,"Descript");
            }
            return _Descript;
        }
        set
        {
            if((_mask0 >> 1 & 1) == 0)
            {
                _mask0+=2;
             }
            _Descript = value;
        }
    }
    private int _ExchangeType;
    public int ExchangeType
    {
        get
        {
            if((_mask0 >> 2 & 1) == 0)
            {
                _mask0+=4; 
                _ExchangeType =  this.GetLuaTableValueTemplete<System.Int32>(_lt, "ExchangeType");
            }
            return _ExchangeType;
        }
        set
        {
            if((_mask0 >> 2 & 1) == 0)
            {
                _mask0+=4;
             }
            _ExchangeType = value;
        }
    }
    private string _NeedItemList;
    public string NeedItemList
    {
        get
        {
            if((_mask0 >> 3 & 1) == 0)
            {
                _mask0+=8; 
                // NeedItemList is read as one string through GetLuaTableString rather than through
                // a list helper, so callers receive the raw text, not a list.
                _NeedItemList = GetLuaTableString(_lt,"NeedItemList");
            }
            return _NeedItemList;
        }
        set
        {
            if((_mask0 >> 3 & 1) == 0)
            {
                _mask0+=8;
             }
            _NeedItemList = value;
        }
    }
    private int _NpcTalkBtnType;
    public int NpcTalkBtnType
    {
        get
        {
            if((_mask0 >> 4 & 1) == 0)
            {
                _mask0+=16; 
                // Bit 4 (16) is the last flag here; with all five properties loaded, _mask0 is 31.
                _NpcTalkBtnType =  this.GetLuaTableValueTemplete<System.Int32>(_lt, "NpcTalkBtnType");
            }
            return _NpcTalkBtnType;
        }
        set
        {
            if((_mask0 >> 4 & 1) == 0)
            {
                _mask0+=16;
             }
            _NpcTalkBtnType = value;
        }
    }
}
