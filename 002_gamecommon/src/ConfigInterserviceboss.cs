/*
 * Exposes one record of eighteen lazily loaded fields, from ID through modelpara, each read from
 * _lt by string key. On a property's first get, its bit in _mask0 is set and the value is fetched
 * with GetLuaTableValueTemplete<int> for ints or GetLuaTableString for strings. Each later get
 * returns the cached field without touching _lt. A setter sets the same bit before storing, so if
 * a value is assigned first, _lt is never read for that field. Loading one field does not load any
 * other.
 */
using UnityEngine;

public class ConfigInterserviceboss : ConfigBase
{
    public override int ID
    {
        get
        {
            if ((_mask0 & (1 << 0)) == 0)
            {
                _mask0 += (1 << 0);
                _ID = this.GetLuaTableValueTemplete<int>(_lt, "ID");
            }
            return _ID;
        }
        set
        {
            if ((_mask0 & (1 << 0)) == 0)
            {
                _mask0 += (1 << 0);
            }
            _ID = value;
        }
    }

    public string name
    {
        get
        {
            if ((_mask0 & (1 << 1)) == 0)
            {
                _mask0 += (1 << 1);
                _name = GetLuaTableString(_lt, "name");
            }
            return _name;
        }
        set
        {
            if ((_mask0 & (1 << 1)) == 0)
            {
                _mask0 += (1 << 1);
            }
            _name = value;
        }
    }

    public int level
    {
        get
        {
            if ((_mask0 & (1 << 2)) == 0)
            {
                _mask0 += (1 << 2);
                _level = this.GetLuaTableValueTemplete<int>(_lt, "level");
            }
            return _level;
        }
        set
        {
            if ((_mask0 & (1 << 2)) == 0)
            {
                _mask0 += (1 << 2);
            }
            _level = value;
        }
    }

    public int dungeonconfig
    {
        get
        {
            if ((_mask0 & (1 << 3)) == 0)
            {
                _mask0 += (1 << 3);
                // dungeonconfig is held as an int only; this class makes no lookup of another
                // record from it.
                _dungeonconfig = this.GetLuaTableValueTemplete<int>(_lt, "dungeonconfig");
            }
            return _dungeonconfig;
        }
        set
        {
            if ((_mask0 & (1 << 3)) == 0)
            {
                _mask0 += (1 << 3);
            }
            _dungeonconfig = value;
        }
    }

    public int group
    {
        get
        {
            if ((_mask0 & (1 << 4)) == 0)
            {
                _mask0 += (1 << 4);
                // group is cached under bit 4 (16); reading it first leaves _mask0 at 16.
                _group = this.GetLuaTableValueTemplete<int>(_lt, "group");
            }
            return _group;
        }
        set
        {
            if ((_mask0 & (1 << 4)) == 0)
            {
                _mask0 += (1 << 4);
            }
            _group = value;
        }
    }

    public string coordinate
    {
        get
        {
            if ((_mask0 & (1 << 5)) == 0)
            {
                _mask0 += (1 << 5);
                // coordinate is kept as the raw string from _lt; this class does not parse it into
                // numbers.
                _coordinate = GetLuaTableString(_lt, "coordinate");
            }
            return _coordinate;
        }
        set
        {
            if ((_mask0 & (1 << 5)) == 0)
            {
                _mask0 += (1 << 5);
            }
            _coordinate = value;
        }
    }

    public int updatetime
    {
        get
        {
            if ((_mask0 & (1 << 6)) == 0)
            {
                _mask0 += (1 << 6);
                // updatetime is returned as the int stored in _lt with no conversion.
                _updatetime = this.GetLuaTableValueTemplete<int>(_lt, "updatetime");
            }
            return _updatetime;
        }
        set
        {
            if ((_mask0 & (1 << 6)) == 0)
            {
                _mask0 += (1 << 6);
            }
            _updatetime = value;
        }
    }

    public int monsterid
    {
        get
        {
            if ((_mask0 & (1 << 7)) == 0)
            {
                _mask0 += (1 << 7);
                _monsterid = this.GetLuaTableValueTemplete<int>(_lt, "monsterid");
            }
            return _monsterid;
        }
        set
        {
            if ((_mask0 & (1 << 7)) == 0)
            {
                _mask0 += (1 << 7);
            }
            _monsterid = value;
        }
    }

    public string drop
    {
        get
        {
            if ((_mask0 & (1 << 8)) == 0)
            {
                _mask0 += (1 << 8);
                // drop, join_drop and dropshow are three separate string keys cached under bits 8,
                // 9 and 10; reading one does not fill the others.
                _drop = GetLuaTableString(_lt, "drop");
            }
            return _drop;
        }
        set
        {
            if ((_mask0 & (1 << 8)) == 0)
            {
                _mask0 += (1 << 8);
            }
            _drop = value;
        }
    }

    public string join_drop
    {
        get
        {
            if ((_mask0 & (1 << 9)) == 0)
            {
                _mask0 += (1 << 9);
                _join_drop = GetLuaTableString(_lt, "join_drop");
            }
            return _join_drop;
        }
        set
        {
            if ((_mask0 & (1 << 9)) == 0)
            {
                _mask0 += (1 << 9);
            }
            _join_drop = value;
        }
    }

    public string dropshow
    {
        get
        {
            if ((_mask0 & (1 << 10)) == 0)
            {
                _mask0 += (1 << 10);
                _dropshow = GetLuaTableString(_lt, "dropshow");
            }
            return _dropshow;
        }
        set
        {
            if ((_mask0 & (1 << 10)) == 0)
            {
                _mask0 += (1 << 10);
            }
            _dropshow = value;
        }
    }

    public string info
    {
        get
        {
            if ((_mask0 & (1 << 11)) == 0)
            {
                _mask0 += (1 << 11);
                // info is loaded only when first read, so a record whose info is never requested
                // never fetches it from _lt.
                _info = GetLuaTableString(_lt, "info");
            }
            return _info;
        }
        set
        {
            if ((_mask0 & (1 << 11)) == 0)
            {
                _mask0 += (1 << 11);
            }
            _info = value;
        }
    }

    public int dienpc
    {
        get
        {
            if ((_mask0 & (1 << 12)) == 0)
            {
                _mask0 += (1 << 12);
                // dienpc is stored as a plain int and is not resolved to any other record here.
                _dienpc = this.GetLuaTableValueTemplete<int>(_lt, "dienpc");
            }
            return _dienpc;
        }
        set
        {
            if ((_mask0 & (1 << 12)) == 0)
            {
                _mask0 += (1 << 12);
            }
            _dienpc = value;
        }
    }

    public int playerlvllimit
    {
        get
        {
            if ((_mask0 & (1 << 13)) == 0)
            {
                _mask0 += (1 << 13);
                // playerlvllimit and norewardlvl are two independent ints; this class neither
                // compares them nor checks their order.
                _playerlvllimit = this.GetLuaTableValueTemplete<int>(_lt, "playerlvllimit");
            }
            return _playerlvllimit;
        }
        set
        {
            if ((_mask0 & (1 << 13)) == 0)
            {
                _mask0 += (1 << 13);
            }
            _playerlvllimit = value;
        }
    }

    public int norewardlvl
    {
        get
        {
            if ((_mask0 & (1 << 14)) == 0)
            {
                _mask0 += (1 << 14);
                _norewardlvl = this.GetLuaTableValueTemplete<int>(_lt, "norewardlvl");
            }
            return _norewardlvl;
        }
        set
        {
            if ((_mask0 & (1 << 14)) == 0)
            {
                _mask0 += (1 << 14);
            }
            _norewardlvl = value;
        }
    }

    public string VIPneed
    {
        get
        {
            if ((_mask0 & (1 << 15)) == 0)
            {
                _mask0 += (1 << 15);
                // VIPneed is a string rather than an int, so callers receive the raw text and must
                // parse any number themselves.
                _VIPneed = GetLuaTableString(_lt, "VIPneed");
            }
            return _VIPneed;
        }
        set
        {
            if ((_mask0 & (1 << 15)) == 0)
            {
                _mask0 += (1 << 15);
            }
            // As in every setter here, the bit is set before the store, so a later get returns
            // this value and not the one in _lt.
            _VIPneed = value;
        }
    }

    public int Floor
    {
        get
        {
            if ((_mask0 & (1 << 16)) == 0)
            {
                _mask0 += (1 << 16);
                // Floor uses bit 16 (65536) and follows the same first-read-then-cache path as the
                // other properties.
                _Floor = this.GetLuaTableValueTemplete<int>(_lt, "Floor");
            }
            return _Floor;
        }
        set
        {
            if ((_mask0 & (1 << 16)) == 0)
            {
                _mask0 += (1 << 16);
            }
            _Floor = value;
        }
    }

    public string modelpara
    {
        get
        {
            if ((_mask0 & (1 << 17)) == 0)
            {
                _mask0 += (1 << 17);
                // modelpara holds the last bit, 17; a further property would take bit 18, which
                // still fits in the int.
                _modelpara = GetLuaTableString(_lt, "modelpara");
            }
            return _modelpara;
        }
        set
        {
            if ((_mask0 & (1 << 17)) == 0)
            {
                _mask0 += (1 << 17);
            }
            _modelpara = value;
        }
    }

    /// <summary>
    /// Bits 0 to 17 map to the properties in declaration order. The highest bit used is 1 &lt;&lt;
    /// 17 = 131072, and a fully loaded record holds 262143, which fits in a 32-bit int.
    /// </summary>
    private int _mask0;

    private string _name;

    private int _level;

    private int _dungeonconfig;

    private int _group;

    private string _coordinate;

    private int _updatetime;

    private int _monsterid;

    private string _drop;

    private string _join_drop;

    private string _dropshow;

    private string _info;

    private int _dienpc;

    private int _playerlvllimit;

    private int _norewardlvl;

    private string _VIPneed;

    private int _Floor;

    private string _modelpara;
}
