/*
 * Describes one activity row from a configuration table, reading each column from the inherited
 * _lt on first access and caching it in a backing field. _mask0 has one bit per property, sixteen
 * in all, from 1 (ID) to 32768 (InterServiceOpen). A get or a set turns the bit on, and from then
 * on the getter returns the field without touching _lt. Time-related columns such as StartTime,
 * EndTime, OpenTime and CloseTime stay as raw strings, so any parsing of them happens outside this
 * class. RewardList is the one nested column, a list of int lists.
 */
using UnityEngine;
using System.Collections.Generic;  //导入系统集合泛形的类

public class ConfigGameactivity : ConfigBase
{
    /// <summary>
    /// With sixteen flags the top one is 32768 (1&lt;&lt;15); the next property would take 65536.
    /// </summary>
    private int _mask0 = 0;

    public override int ID
    {
        get
        {
            if ((_mask0 & 1) == 0) { _mask0 |= 1; _ID = GetLuaTableValueTemplete<int>(_lt, "ID"); }
            return _ID;
        }
        set { if ((_mask0 & 1) == 0) { _mask0 |= 1; } _ID = value; }
    }

    private int _ActivityId;
    public int ActivityId
    {
        get
        {
            // ActivityId is a column of its own, distinct from ID, with its own flag 2; reading
            // one never fills the other.
            if ((_mask0 & 2) == 0) { _mask0 |= 2; _ActivityId = GetLuaTableValueTemplete<int>(_lt, "ActivityId"); }
            return _ActivityId;
        }
        set { if ((_mask0 & 2) == 0) { _mask0 |= 2; } _ActivityId = value; }
    }

    private int _DailyId;
    public int DailyId
    {
        get
        {
            if ((_mask0 & 4) == 0) { _mask0 |= 4; _DailyId = GetLuaTableValueTemplete<int>(_lt, "DailyId"); }
            return _DailyId;
        }
        set { if ((_mask0 & 4) == 0) { _mask0 |= 4; } _DailyId = value; }
    }

    private int _PeriodType;
    public int PeriodType
    {
        get
        {
            if ((_mask0 & 8) == 0) { _mask0 |= 8; _PeriodType = GetLuaTableValueTemplete<int>(_lt, "PeriodType"); }
            return _PeriodType;
        }
        set { if ((_mask0 & 8) == 0) { _mask0 |= 8; } _PeriodType = value; }
    }

    private string _StartTime;
    public string StartTime
    {
        get
        {
            // Stored exactly as read from _lt; no time parsing or checking happens in this getter.
            if ((_mask0 & 16) == 0) { _mask0 |= 16; _StartTime = GetLuaTableString(_lt, "StartTime"); }
            return _StartTime;
        }
        set { if ((_mask0 & 16) == 0) { _mask0 |= 16; } _StartTime = value; }
    }

    private string _EndTime;
    public string EndTime
    {
        get
        {
            if ((_mask0 & 32) == 0) { _mask0 |= 32; _EndTime = GetLuaTableString(_lt, "EndTime"); }
            return _EndTime;
        }
        set { if ((_mask0 & 32) == 0) { _mask0 |= 32; } _EndTime = value; }
    }

    private string _OpenTime;
    public string OpenTime
    {
        get
        {
            if ((_mask0 & 64) == 0) { _mask0 |= 64; _OpenTime = GetLuaTableString(_lt, "OpenTime"); }
            return _OpenTime;
        }
        set { if ((_mask0 & 64) == 0) { _mask0 |= 64; } _OpenTime = value; }
    }

    private string _CloseTime;
    public string CloseTime
    {
        get
        {
            if ((_mask0 & 128) == 0) { _mask0 |= 128; _CloseTime = GetLuaTableString(_lt, "CloseTime"); }
            return _CloseTime;
        }
        set { if ((_mask0 & 128) == 0) { _mask0 |= 128; } _CloseTime = value; }
    }

    private int _MinLastTime;
    public int MinLastTime
    {
        get
        {
            if ((_mask0 & 256) == 0) { _mask0 |= 256; _MinLastTime = GetLuaTableValueTemplete<int>(_lt, "MinLastTime"); }
            return _MinLastTime;
        }
        // Assigning before the first read means _lt is never consulted for MinLastTime on this
        // object.
        set { if ((_mask0 & 256) == 0) { _mask0 |= 256; } _MinLastTime = value; }
    }

    private List<List<int>> _RewardList;
    public List<List<int>> RewardList
    {
        get
        {
            // RewardList is fetched once as a List<List<int>>, and later gets return the same
            // outer list reference.
            if ((_mask0 & 512) == 0) { _mask0 |= 512; _RewardList = GetLuaTable2DListTemplete<int>(_lt, "RewardList"); }
            return _RewardList;
        }
        set { if ((_mask0 & 512) == 0) { _mask0 |= 512; } _RewardList = value; }
    }

    private int _Npc;
    public int Npc
    {
        get
        {
            if ((_mask0 & 1024) == 0) { _mask0 |= 1024; _Npc = GetLuaTableValueTemplete<int>(_lt, "Npc"); }
            return _Npc;
        }
        set { if ((_mask0 & 1024) == 0) { _mask0 |= 1024; } _Npc = value; }
    }

    private int _DungeonID;
    public int DungeonID
    {
        get
        {
            if ((_mask0 & 2048) == 0) { _mask0 |= 2048; _DungeonID = GetLuaTableValueTemplete<int>(_lt, "DungeonID"); }
            return _DungeonID;
        }
        set { if ((_mask0 & 2048) == 0) { _mask0 |= 2048; } _DungeonID = value; }
    }

    private string _Args;
    public string Args
    {
        get
        {
            // Args stays a single string; splitting it into separate arguments, if needed, is not
            // done here.
            if ((_mask0 & 4096) == 0) { _mask0 |= 4096; _Args = GetLuaTableString(_lt, "Args"); }
            return _Args;
        }
        set { if ((_mask0 & 4096) == 0) { _mask0 |= 4096; } _Args = value; }
    }

    private int _BeforeOpenServiceDays;
    public int BeforeOpenServiceDays
    {
        get
        {
            // 8192 is 1<<13, the fourteenth flag.
            if ((_mask0 & 8192) == 0) { _mask0 |= 8192; _BeforeOpenServiceDays = GetLuaTableValueTemplete<int>(_lt, "BeforeOpenServiceDays"); }
            return _BeforeOpenServiceDays;
        }
        set { if ((_mask0 & 8192) == 0) { _mask0 |= 8192; } _BeforeOpenServiceDays = value; }
    }

    private string _ExceptOpenServiceDay;
    public string ExceptOpenServiceDay
    {
        get
        {
            // Despite the similar name to BeforeOpenServiceDays, this column is read as a string
            // rather than an int, under flag 16384.
            if ((_mask0 & 16384) == 0) { _mask0 |= 16384; _ExceptOpenServiceDay = GetLuaTableString(_lt, "ExceptOpenServiceDay"); }
            return _ExceptOpenServiceDay;
        }
        set { if ((_mask0 & 16384) == 0) { _mask0 |= 16384; } _ExceptOpenServiceDay = value; }
    }

    private int _InterServiceOpen;
    public int InterServiceOpen
    {
        get
        {
            // 32768 is 1<<15, the highest flag this class sets.
            if ((_mask0 & 32768) == 0) { _mask0 |= 32768; _InterServiceOpen = GetLuaTableValueTemplete<int>(_lt, "InterServiceOpen"); }
            return _InterServiceOpen;
        }
        set { if ((_mask0 & 32768) == 0) { _mask0 |= 32768; } _InterServiceOpen = value; }
    }


}
