
/// <summary>
/// Exposes one config row of eighteen int and string properties, each read from the Lua table _lt
/// only on first access and then cached. The bit flags in _mask0 decide for each property whether
/// the table still needs reading. A clear bit means fetch now, and a set bit means return the
/// stored field. Getters and setters both set the bit, so whichever runs first wins, and a value
/// assigned by code stays until it is assigned again.
/// </summary>
public class ConfigAbyssbossconfig : ConfigBase
{
    #region 自定义字段
    /// <summary>
    /// Eighteen of the 32 bits of this int are in use, bits 0 through 17. A new property needs the
    /// next free bit in both its getter check and its setter check.
    /// </summary>
    private int _mask0;

    public override int ID
    {
        get
        {
            // On first read, the key "ID" is looked up in _lt and stored in _ID. The bit is set
            // before the lookup, so the lookup is attempted at most once per instance.
            if ((_mask0 & 0x1) == 0) { _mask0 |= 1 << 0; _ID = GetLuaTableValueTemplete<int>(_lt, "ID"); }
            return _ID;
        }
        set
        {
            // Apart from the store, only the bit is touched here. Setting ID before reading it
            // therefore means _lt is never consulted for "ID".
            if ((_mask0 & 0x1) == 0) { _mask0 |= 1 << 0; }
            _ID = value;
        }
    }

    private string _name;
    public string name
    {
        get
        {
            if ((_mask0 & 0x2) == 0) { _mask0 |= 1 << 1; _name = GetLuaTableString(_lt, "name"); }
            return _name;
        }
        set
        {
            if ((_mask0 & 0x2) == 0) { _mask0 |= 1 << 1; }
            _name = value;
        }
    }

    private int _world_lv_limit;
    public int world_lv_limit
    {
        get
        {
            // Numeric columns go through the generic GetLuaTableValueTemplete<int>. The key string
            // must match the table column name, here world_lv_limit.
            if ((_mask0 & 0x4) == 0) { _mask0 |= 1 << 2; _world_lv_limit = GetLuaTableValueTemplete<int>(_lt, "world_lv_limit"); }
            return _world_lv_limit;
        }
        set
        {
            if ((_mask0 & 0x4) == 0) { _mask0 |= 1 << 2; }
            _world_lv_limit = value;
        }
    }

    private int _playerlvllimit;
    public int playerlvllimit
    {
        get
        {
            // playerlvllimit and world_lv_limit are distinct keys with distinct bits, 3 and 2, and
            // are loaded independently.
            if ((_mask0 & 0x8) == 0) { _mask0 |= 1 << 3; _playerlvllimit = GetLuaTableValueTemplete<int>(_lt, "playerlvllimit"); }
            return _playerlvllimit;
        }
        set
        {
            if ((_mask0 & 0x8) == 0) { _mask0 |= 1 << 3; }
            _playerlvllimit = value;
        }
    }

    private int _type;
    public int type
    {
        get
        {
            if ((_mask0 & 0x10) == 0) { _mask0 |= 1 << 4; _type = GetLuaTableValueTemplete<int>(_lt, "type"); }
            return _type;
        }
        set
        {
            if ((_mask0 & 0x10) == 0) { _mask0 |= 1 << 4; }
            _type = value;
        }
    }

    private int _level;
    public int level
    {
        get
        {
            if ((_mask0 & 0x20) == 0) { _mask0 |= 1 << 5; _level = GetLuaTableValueTemplete<int>(_lt, "level"); }
            return _level;
        }
        set
        {
            if ((_mask0 & 0x20) == 0) { _mask0 |= 1 << 5; }
            _level = value;
        }
    }

    private int _dungeonconfig;
    public int dungeonconfig
    {
        get
        {
            if ((_mask0 & 0x40) == 0) { _mask0 |= 1 << 6; _dungeonconfig = GetLuaTableValueTemplete<int>(_lt, "dungeonconfig"); }
            return _dungeonconfig;
        }
        set
        {
            if ((_mask0 & 0x40) == 0) { _mask0 |= 1 << 6; }
            _dungeonconfig = value;
        }
    }

    private int _mapconfig;
    public int mapconfig
    {
        get
        {
            if ((_mask0 & 0x80) == 0) { _mask0 |= 1 << 7; _mapconfig = GetLuaTableValueTemplete<int>(_lt, "mapconfig"); }
            return _mapconfig;
        }
        set
        {
            if ((_mask0 & 0x80) == 0) { _mask0 |= 1 << 7; }
            _mapconfig = value;
        }
    }

    private string _coordinate;
    public string coordinate
    {
        get
        {
            // Text columns use GetLuaTableString rather than the generic reader. coordinate is
            // kept as the raw string and is not parsed in this class.
            if ((_mask0 & 0x100) == 0) { _mask0 |= 1 << 8; _coordinate = GetLuaTableString(_lt, "coordinate"); }
            return _coordinate;
        }
        set
        {
            if ((_mask0 & 0x100) == 0) { _mask0 |= 1 << 8; }
            _coordinate = value;
        }
    }

    private int _monsterid;
    public int monsterid
    {
        get
        {
            if ((_mask0 & 0x200) == 0) { _mask0 |= 1 << 9; _monsterid = GetLuaTableValueTemplete<int>(_lt, "monsterid"); }
            return _monsterid;
        }
        set
        {
            if ((_mask0 & 0x200) == 0) { _mask0 |= 1 << 9; }
            _monsterid = value;
        }
    }

    private string _drop;
    public string drop
    {
        get
        {
            // drop and join_drop are separate keys with separate bits, 10 and 11, so reading one
            // never loads the other.
            if ((_mask0 & 0x400) == 0) { _mask0 |= 1 << 10; _drop = GetLuaTableString(_lt, "drop"); }
            return _drop;
        }
        set
        {
            if ((_mask0 & 0x400) == 0) { _mask0 |= 1 << 10; }
            _drop = value;
        }
    }

    private string _join_drop;
    public string join_drop
    {
        get
        {
            if ((_mask0 & 0x800) == 0) { _mask0 |= 1 << 11; _join_drop = GetLuaTableString(_lt, "join_drop"); }
            return _join_drop;
        }
        set
        {
            if ((_mask0 & 0x800) == 0) { _mask0 |= 1 << 11; }
            _join_drop = value;
        }
    }

    private string _dropshow;
    public string dropshow
    {
        get
        {
            if ((_mask0 & 0x1000) == 0) { _mask0 |= 1 << 12; _dropshow = GetLuaTableString(_lt, "dropshow"); }
            return _dropshow;
        }
        set
        {
            if ((_mask0 & 0x1000) == 0) { _mask0 |= 1 << 12; }
            _dropshow = value;
        }
    }

    private string _joindropshow;
    public string joindropshow
    {
        get
        {
            if ((_mask0 & 0x2000) == 0) { _mask0 |= 1 << 13; _joindropshow = GetLuaTableString(_lt, "joindropshow"); }
            return _joindropshow;
        }
        set
        {
            if ((_mask0 & 0x2000) == 0) { _mask0 |= 1 << 13; }
            _joindropshow = value;
        }
    }

    private string _info;
    public string info
    {
        get
        {
            if ((_mask0 & 0x4000) == 0) { _mask0 |= 1 << 14; _info = GetLuaTableString(_lt, "info"); }
            return _info;
        }
        set
        {
            if ((_mask0 & 0x4000) == 0) { _mask0 |= 1 << 14; }
            _info = value;
        }
    }

    private int _dienpc;
    public int dienpc
    {
        get
        {
            // dienpc is an int column read like the other numeric fields, flagged by bit 15
            // (0x8000).
            if ((_mask0 & 0x8000) == 0) { _mask0 |= 1 << 15; _dienpc = GetLuaTableValueTemplete<int>(_lt, "dienpc"); }
            return _dienpc;
        }
        set
        {
            if ((_mask0 & 0x8000) == 0) { _mask0 |= 1 << 15; }
            _dienpc = value;
        }
    }

    private int _norewardlvl;
    public int norewardlvl
    {
        get
        {
            // The mask 0x10000 and the shift 1 << 16 name the same bit. A getter and setter pair
            // must use matching values, or the load and the assignment flag different bits.
            if ((_mask0 & 0x10000) == 0) { _mask0 |= 1 << 16; _norewardlvl = GetLuaTableValueTemplete<int>(_lt, "norewardlvl"); }
            return _norewardlvl;
        }
        set
        {
            if ((_mask0 & 0x10000) == 0) { _mask0 |= 1 << 16; }
            _norewardlvl = value;
        }
    }

    private string _modelpara;
    public string modelpara
    {
        get
        {
            // modelpara uses bit 17, the highest bit in use; 0x20000 equals 1 << 17.
            if ((_mask0 & 0x20000) == 0) { _mask0 |= 1 << 17; _modelpara = GetLuaTableString(_lt, "modelpara"); }
            return _modelpara;
        }
        set
        {
            if ((_mask0 & 0x20000) == 0) { _mask0 |= 1 << 17; }
            _modelpara = value;
        }
    }
    #endregion

}
