/*
 * Holds one record of six ints: ID, rank, winreward, listreward, datecost and initialscore. Each
 * is fetched from _lt through GetLuaTableValueTemplete<int> the first time its getter runs, and
 * one bit of _mask0 records that the field is filled. Later gets return the cached int. Setters
 * mark the same bit, so a value written before any read replaces the table value on this object
 * from then on.
 */
using UnityEngine;

public class ConfigInterserviceguildfight : ConfigBase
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

    public int winreward
    {
        get
        {
            if ((_mask0 & (1 << 2)) == 0)
            {
                _mask0 += (1 << 2);
                // winreward and listreward are plain ints cached under bits 2 and 3; this class
                // does not resolve them to anything else.
                _winreward = this.GetLuaTableValueTemplete<int>(_lt, "winreward");
            }
            return _winreward;
        }
        set
        {
            if ((_mask0 & (1 << 2)) == 0)
            {
                _mask0 += (1 << 2);
            }
            _winreward = value;
        }
    }

    public int listreward
    {
        get
        {
            if ((_mask0 & (1 << 3)) == 0)
            {
                _mask0 += (1 << 3);
                _listreward = this.GetLuaTableValueTemplete<int>(_lt, "listreward");
            }
            return _listreward;
        }
        set
        {
            if ((_mask0 & (1 << 3)) == 0)
            {
                _mask0 += (1 << 3);
            }
            _listreward = value;
        }
    }

    public int datecost
    {
        get
        {
            if ((_mask0 & (1 << 4)) == 0)
            {
                _mask0 += (1 << 4);
                // datecost is returned exactly as stored; no arithmetic or validation is applied
                // to it here.
                _datecost = this.GetLuaTableValueTemplete<int>(_lt, "datecost");
            }
            return _datecost;
        }
        set
        {
            if ((_mask0 & (1 << 4)) == 0)
            {
                _mask0 += (1 << 4);
            }
            _datecost = value;
        }
    }

    public int initialscore
    {
        get
        {
            if ((_mask0 & (1 << 5)) == 0)
            {
                _mask0 += (1 << 5);
                _initialscore = this.GetLuaTableValueTemplete<int>(_lt, "initialscore");
            }
            return _initialscore;
        }
        set
        {
            if ((_mask0 & (1 << 5)) == 0)
            {
                _mask0 += (1 << 5);
            }
            _initialscore = value;
        }
    }

    /// <summary>
    /// Uses bits 0 to 5. After reading only rank and initialscore, _mask0 is 2 + 32 = 34, and ID
    /// would still be fetched on its first get.
    /// </summary>
    private int _mask0;

    private int _rank;

    private int _winreward;

    private int _listreward;

    private int _datecost;

    private int _initialscore;
}
