/// <summary>
/// Wraps one row of a Lua-backed config table and exposes its seven columns as properties that read
/// from _lt only on first get. ID and DungeonId are ints; Name, Desc, Icon, MonsterId and BornPoint
/// are strings taken verbatim from GetLuaTableString, with no parsing in this class. _mask0 keeps
/// one flag per property in declaration order, bits 0 to 6. A setter marks its flag, so an assigned
/// value wins over the table.
/// </summary>
public class ConfigSinglechallenge : ConfigBase
{
    /// <summary>
    /// Reaches 127 (bits 0 to 6 set) once every property has been read or assigned.
    /// </summary>
    private int _mask0;

    public override int ID
    {
        get
        {
            if ((_mask0 & 1) == 0)
            {
                _mask0 ++;
                _ID = this.GetLuaTableValueTemplete<int>(_lt,"ID");
            }

            return _ID;
        }
        set
        {
            if ((_mask0 & 1) == 0)
            {
                _mask0 ++;
            }

            _ID = value;
        }
    }

    private string _Name;

    public string Name
    {
        get
        {
            if ((_mask0 >> 1 & 1) == 0)
            {
                _mask0 += 2;
                _Name = GetLuaTableString(_lt,"Name");
            }

            return _Name;
        }
        set
        {
            if ((_mask0 >> 1 & 1) == 0)
            {
                _mask0 += 2;
            }

            _Name = value;
        }
    }

    private string _Desc;

    public string Desc
    {
        get
        {
            if ((_mask0 >> 2 & 1) == 0)
            {
                _mask0 += 4;
                _Desc = GetLuaTableString(_lt,"Desc");
            }

            return _Desc;
        }
        set
        {
            if ((_mask0 >> 2 & 1) == 0)
            {
                _mask0 += 4;
            }

            _Desc = value;
        }
    }

    private string _Icon;

    public string Icon
    {
        get
        {
            if ((_mask0 >> 3 & 1) == 0)
            {
                _mask0 += 8;
                _Icon = GetLuaTableString(_lt,"Icon");
            }

            return _Icon;
        }
        set
        {
            if ((_mask0 >> 3 & 1) == 0)
            {
                _mask0 += 8;
            }

            _Icon = value;
        }
    }

    private string _MonsterId;

    public string MonsterId
    {
        get
        {
            if ((_mask0 >> 4 & 1) == 0)
            {
                _mask0 += 16;
                // MonsterId is stored as a string, not an int, so any conversion or splitting is
                // up to its users. Its flag is bit 4 (16).
                _MonsterId = GetLuaTableString(_lt,"MonsterId");
            }

            return _MonsterId;
        }
        set
        {
            if ((_mask0 >> 4 & 1) == 0)
            {
                _mask0 += 16;
            }

            _MonsterId = value;
        }
    }

    private int _DungeonId;

    public int DungeonId
    {
        get
        {
            if ((_mask0 >> 5 & 1) == 0)
            {
                _mask0 += 32;
                // DungeonId is the only int column besides ID. With _mask0 = 31 (bits 0 to 4 set),
                // (31 >> 5) & 1 is 0, so this read runs and _mask0 becomes 63.
                _DungeonId = this.GetLuaTableValueTemplete<int>(_lt,"DungeonId");
            }

            return _DungeonId;
        }
        set
        {
            if ((_mask0 >> 5 & 1) == 0)
            {
                _mask0 += 32;
            }

            _DungeonId = value;
        }
    }

    private string _BornPoint;

    public string BornPoint
    {
        get
        {
            if ((_mask0 >> 6 & 1) == 0)
            {
                _mask0 += 64;
                // BornPoint, bit 6 (64), comes back as the raw table string.
                _BornPoint = GetLuaTableString(_lt,"BornPoint");
            }

            return _BornPoint;
        }
        set
        {
            if ((_mask0 >> 6 & 1) == 0)
            {
                _mask0 += 64;
            }

            _BornPoint = value;
        }
    }
}
