/*
 * Represents one record with ID, rank, type, a lvstart/lvend pair and a reward string. Each is
 * loaded from _lt under its own key on its first get and then cached. One bit of _mask0 per
 * property records whether the field holds its value yet. Setters mark the bit, so an assigned
 * value is kept instead of being fetched later.
 */
using UnityEngine;

public class ConfigInterserviceguildfightrankreward : ConfigBase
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

    public int rank
    {
        get
        {
            if ((_mask0 & (1 << 1)) == 0)
            {
                _mask0 += (1 << 1);
                _rank = this.GetLuaTableValueTemplete<int>(_lt, "rank");
            }
            return _rank;
        }
        set
        {
            if ((_mask0 & (1 << 1)) == 0)
            {
                _mask0 += (1 << 1);
            }
            _rank = value;
        }
    }

    public int type
    {
        get
        {
            if ((_mask0 & (1 << 2)) == 0)
            {
                _mask0 += (1 << 2);
                _type = this.GetLuaTableValueTemplete<int>(_lt, "type");
            }
            return _type;
        }
        set
        {
            if ((_mask0 & (1 << 2)) == 0)
            {
                _mask0 += (1 << 2);
            }
            _type = value;
        }
    }

    public int lvstart
    {
        get
        {
            if ((_mask0 & (1 << 3)) == 0)
            {
                _mask0 += (1 << 3);
                // lvstart and lvend are separate ints; nothing here uses them together or checks
                // that lvstart does not exceed lvend.
                _lvstart = this.GetLuaTableValueTemplete<int>(_lt, "lvstart");
            }
            return _lvstart;
        }
        set
        {
            if ((_mask0 & (1 << 3)) == 0)
            {
                _mask0 += (1 << 3);
            }
            _lvstart = value;
        }
    }

    public int lvend
    {
        get
        {
            if ((_mask0 & (1 << 4)) == 0)
            {
                _mask0 += (1 << 4);
                _lvend = this.GetLuaTableValueTemplete<int>(_lt, "lvend");
            }
            return _lvend;
        }
        set
        {
            if ((_mask0 & (1 << 4)) == 0)
            {
                _mask0 += (1 << 4);
            }
            _lvend = value;
        }
    }

    public string reward
    {
        get
        {
            if ((_mask0 & (1 << 5)) == 0)
            {
                _mask0 += (1 << 5);
                // reward is returned as the raw string from _lt and is not split into items by
                // this class.
                _reward = GetLuaTableString(_lt, "reward");
            }
            return _reward;
        }
        set
        {
            if ((_mask0 & (1 << 5)) == 0)
            {
                _mask0 += (1 << 5);
            }
            _reward = value;
        }
    }

    /// <summary>
    /// Bits 0 to 5 are used, one per property; reading lvstart then lvend gives _mask0 = 8 + 16 =
    /// 24.
    /// </summary>
    private int _mask0;

    private int _rank;

    private int _type;

    private int _lvstart;

    private int _lvend;

    private string _reward;
}
