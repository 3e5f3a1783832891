/*
 * Holds one transport-point row from a Lua table: its name, type, resource name, linked map,
 * transport and birth-point ids, and a check distance. Each property loads its column from the
 * inherited _lt on first get, using one bit of _mask0 to remember that the field is filled; a set
 * marks the same bit. The constant gives the type number used for activity-only transports.
 */
using UnityEngine;

public class ConfigTransport : ConfigBase
{
    /// <summary>Type of a transport shown only while its activity (VisibleByAct) runs.</summary>
    public const int activeityObj = 2;

    /// <summary>
    /// Uses bits 0 (ID) through 8 (CheckDis); for example, reading Type and then ResName sets bits
    /// 2 and 4, giving a value of 20.
    /// </summary>
    private int _mask0;

    private string _Name; //名称
    private int _Type; //类型
    private int _VisibleByAct; //活动可见
    private string _ResName; //资源名
    private int _NextMapId; //联动id
    private int _NextTransport; //联动传送点id
    private int _NextBirthPoint; //联动出生点id
    private float _CheckDis; //检查距离
    
    public override int ID
    {
        get
        {
            if ((_mask0 & 1) == 0)
            {
                _mask0+=1;
                // Because the bit is set first, a throwing read leaves _ID as it was, and the read
                // is not tried again.
                _ID = GetLuaTableValueTemplete<int>(_lt, "ID");
            }
            return _ID;
        }
        set
        {
            if ((_mask0 & 1) == 0)
            {
                _mask0+=1;
            }
            _ID = value; }
    }
    public string Name
    {
        get
        {
            if ((_mask0 >> 1 & 1) == 0)
            {
                _mask0+=2;
                _Name = GetLuaTableString(_lt, "Name");
            }
            return _Name;
        }
        set
        {
            if ((_mask0 >> 1 & 1) == 0)
            {
                _mask0+=2;
            }
            _Name = value; }
    }
    public int Type
    {
        get
        {
            if ((_mask0 >> 2 & 1) == 0)
            {
                _mask0+=4;
                // Type is read as a raw int; comparing it with activeityObj is left to callers.
                _Type = GetLuaTableValueTemplete<int>(_lt, "Type");
            }
            return _Type;
        }
        set
        {
            if ((_mask0 >> 2 & 1) == 0)
            {
                _mask0+=4;
            }
            _Type = value; }
    }
    public int VisibleByAct
    {
        get
        {
            if ((_mask0 >> 3 & 1) == 0)
            {
                _mask0+=8;
                // Read as an int even though it is named like a flag; no bool conversion happens
                // here.
                _VisibleByAct = GetLuaTableValueTemplete<int>(_lt, "VisibleByAct");
            }
            return _VisibleByAct;
        }
        set
        {
            if ((_mask0 >> 3 & 1) == 0)
            {
                _mask0+=8;
            }
            _VisibleByAct = value; }
    }
    public string ResName
    {
        get
        {
            if ((_mask0 >> 4 & 1) == 0)
            {
                _mask0+=16;
                _ResName = GetLuaTableString(_lt, "ResName");
            }
            return _ResName;
        }
        set
        {
            if ((_mask0 >> 4 & 1) == 0)
            {
                _mask0+=16;
            }
            _ResName = value; }
    }
    public int NextMapId
    {
        get
        {
            if ((_mask0 >> 5 & 1) == 0)
            {
                _mask0+=32;
                // NextMapId, NextTransport and NextBirthPoint are three independent columns; each
                // loads only when it is read, so one can be cached while the others are not.
                _NextMapId = GetLuaTableValueTemplete<int>(_lt, "NextMapId");
            }
            return _NextMapId;
        }
        set
        {
            if ((_mask0 >> 5 & 1) == 0)
            {
                _mask0+=32;
            }
            _NextMapId = value; }
    }
    public int NextTransport
    {
        get
        {
            if ((_mask0 >> 6 & 1) == 0)
            {
                _mask0+=64;
                _NextTransport = GetLuaTableValueTemplete<int>(_lt, "NextTransport");
            }
            return _NextTransport;
        }
        set
        {
            if ((_mask0 >> 6 & 1) == 0)
            {
                _mask0+=64;
            }
            _NextTransport = value; }
    }
    public int NextBirthPoint
    {
        get
        {
            if ((_mask0 >> 7 & 1) == 0)
            {
                _mask0+=128;
                _NextBirthPoint = GetLuaTableValueTemplete<int>(_lt, "NextBirthPoint");
            }
            return _NextBirthPoint;
        }
        set
        {
            if ((_mask0 >> 7 & 1) == 0)
            {
                _mask0+=128;
            }
            _NextBirthPoint = value; }
    }
    public float CheckDis
    {
        get
        {
            if ((_mask0 >> 8 & 1) == 0)
            {
                _mask0+=256;
                // CheckDis uses the float form of the generic helper, while every other number in
                // this class is read as an int.
                _CheckDis = GetLuaTableValueTemplete<float>(_lt, "CheckDis");
            }
            return _CheckDis;
        }
        set
        {
            // Assigning CheckDis marks bit 8, so the table value is never read after the
            // assignment.
            if ((_mask0 >> 8 & 1) == 0)
            {
                _mask0+=256;
            }
            _CheckDis = value; }
    }
}
