/*
 * Wraps one error-code row. ID, ErrorType4, ErrorStr and ErrorName are each pulled from the
 * inherited _lt table by key the first time they are read, then served from a cached field. Bits 0
 * to 3 of _mask0 track which of the four are loaded or assigned, so a setter's value is kept and
 * the table is not consulted again for that column.
 */
using System;
using UnityEngine;

public class ConfigErrorcode : ConfigBase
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
    private int _ErrorType4;
    public int ErrorType4
    {
        get
        {
            if((_mask0 >> 1 & 1) == 0)
            {
                _mask0+=2; 
                _ErrorType4 =  this.GetLuaTableValueTemplete<System.Int32>(_lt, "ErrorType4");
            }
            return _ErrorType4;
        }
        set
        {
            if((_mask0 >> 1 & 1) == 0)
            {
                _mask0+=2;
             }
            _ErrorType4 = value;
        }
    }
    private string _ErrorStr;
    public string ErrorStr
    {
        get
        {
            if((_mask0 >> 2 & 1) == 0)
            {
                _mask0+=4; 
                // Whatever the helper returns, including null or an empty string, is cached, so a
                // missing message is not looked up again on each read.
                _ErrorStr = GetLuaTableString(_lt,"ErrorStr");
            }
            return _ErrorStr;
        }
        set
        {
            if((_mask0 >> 2 & 1) == 0)
            {
                _mask0+=4;
             }
            _ErrorStr = value;
        }
    }
    private string _ErrorName;
    public string ErrorName
    {
        get
        {
            if((_mask0 >> 3 & 1) == 0)
            {
                _mask0+=8; 
                _ErrorName = GetLuaTableString(_lt,"ErrorName");
            }
            return _ErrorName;
        }
        set
        {
            if((_mask0 >> 3 & 1) == 0)
            {
                _mask0+=8;
             }
            _ErrorName = value;
        }
    }
}
