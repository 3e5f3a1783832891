/*
 * Describes one activity config row with eleven lazily loaded properties, ranging from scalar ints
 * and strings to an int list and a list of int lists. Each getter checks its bit in _mask0, reads
 * its key from the Lua table _lt on the first call, and returns the cached field after that.
 * Setters flag the same bit, so an assigned value replaces the table value for good.
 */
using System.Collections.Generic;

/// <summary>
/// _ID, _lt and the table readers are not declared here and come from ConfigBase. Only the
/// per-property caching lives in this class.
/// </summary>
public class ConfigActivity : ConfigBase
{
    #region 自定义字段
    /// <summary>
    /// Bits 0 to 10 are in use, one per property.
    /// </summary>
    private int _mask0;

    public override int ID
    {
        get
        {
            if ((_mask0 & 0x1) == 0) { _mask0 |= 1 << 0; _ID = GetLuaTableValueTemplete<int>(_lt, "ID"); }
            return _ID;
        }
        set
        {
            if ((_mask0 & 0x1) == 0) { _mask0 |= 1 << 0; }
            _ID = value;
        }
    }

    private string _Name;
    public string Name
    {
        get
        {
            if ((_mask0 & 0x2) == 0) { _mask0 |= 1 << 1; _Name = GetLuaTableString(_lt, "Name"); }
            return _Name;
        }
        set
        {
            if ((_mask0 & 0x2) == 0) { _mask0 |= 1 << 1; }
            _Name = value;
        }
    }

    private int _WorldLevel;
    public int WorldLevel
    {
        get
        {
            if ((_mask0 & 0x4) == 0) { _mask0 |= 1 << 2; _WorldLevel = GetLuaTableValueTemplete<int>(_lt, "WorldLevel"); }
            return _WorldLevel;
        }
        set
        {
            if ((_mask0 & 0x4) == 0) { _mask0 |= 1 << 2; }
            _WorldLevel = value;
        }
    }

    private int _MinLevel;
    public int MinLevel
    {
        get
        {
            // MinLevel and MaxLevel are read as two independent keys. Nothing here relates one to
            // the other.
            if ((_mask0 & 0x8) == 0) { _mask0 |= 1 << 3; _MinLevel = GetLuaTableValueTemplete<int>(_lt, "MinLevel"); }
            return _MinLevel;
        }
        set
        {
            if ((_mask0 & 0x8) == 0) { _mask0 |= 1 << 3; }
            _MinLevel = value;
        }
    }

    private int _MaxLevel;
    public int MaxLevel
    {
        get
        {
            if ((_mask0 & 0x10) == 0) { _mask0 |= 1 << 4; _MaxLevel = GetLuaTableValueTemplete<int>(_lt, "MaxLevel"); }
            return _MaxLevel;
        }
        set
        {
            if ((_mask0 & 0x10) == 0) { _mask0 |= 1 << 4; }
            _MaxLevel = value;
        }
    }

    private int _Sort;
    public int Sort
    {
        get
        {
            if ((_mask0 & 0x20) == 0) { _mask0 |= 1 << 5; _Sort = GetLuaTableValueTemplete<int>(_lt, "Sort"); }
            return _Sort;
        }
        set
        {
            if ((_mask0 & 0x20) == 0) { _mask0 |= 1 << 5; }
            _Sort = value;
        }
    }

    private int _TeamLimit;
    public int TeamLimit
    {
        get
        {
            if ((_mask0 & 0x40) == 0) { _mask0 |= 1 << 6; _TeamLimit = GetLuaTableValueTemplete<int>(_lt, "TeamLimit"); }
            return _TeamLimit;
        }
        set
        {
            if ((_mask0 & 0x40) == 0) { _mask0 |= 1 << 6; }
            _TeamLimit = value;
        }
    }

    private string _OpenDay;
    public string OpenDay
    {
        get
        {
            // OpenDay stays a raw string, while the clock data below is read as structured lists.
            if ((_mask0 & 0x80) == 0) { _mask0 |= 1 << 7; _OpenDay = GetLuaTableString(_lt, "OpenDay"); }
            return _OpenDay;
        }
        set
        {
            if ((_mask0 & 0x80) == 0) { _mask0 |= 1 << 7; }
            _OpenDay = value;
        }
    }

    private List<List<int>> _OpenClock;
    public List<List<int>> OpenClock
    {
        get
        {
            // OpenClock is read by GetLuaTable2DListTemplete<int> into a list of int lists. Every
            // later get returns that same list object, so changes a caller makes to it are seen by
            // later readers.
            if ((_mask0 & 0x100) == 0) { _mask0 |= 1 << 8; _OpenClock = GetLuaTable2DListTemplete<int>(_lt, "OpenClock"); }
            return _OpenClock;
        }
        set
        {
            if ((_mask0 & 0x100) == 0) { _mask0 |= 1 << 8; }
            _OpenClock = value;
        }
    }

    private List<int> _LevelSelect;
    public List<int> LevelSelect
    {
        get
        {
            // LevelSelect is a flat int list from GetLuaTable1DListTemplete<int>, and it is cached
            // and returned by reference in the same way.
            if ((_mask0 & 0x200) == 0) { _mask0 |= 1 << 9; _LevelSelect = GetLuaTable1DListTemplete<int>(_lt, "LevelSelect"); }
            return _LevelSelect;
        }
        set
        {
            if ((_mask0 & 0x200) == 0) { _mask0 |= 1 << 9; }
            _LevelSelect = value;
        }
    }

    private int _showInCrossServer;
    public int showInCrossServer
    {
        get
        {
            // showInCrossServer is an int column flagged by bit 10 (0x400), the highest bit used
            // in this class.
            if ((_mask0 & 0x400) == 0) { _mask0 |= 1 << 10; _showInCrossServer = GetLuaTableValueTemplete<int>(_lt, "showInCrossServer"); }
            return _showInCrossServer;
        }
        set
        {
            if ((_mask0 & 0x400) == 0) { _mask0 |= 1 << 10; }
            _showInCrossServer = value;
        }
    }
    #endregion

}
