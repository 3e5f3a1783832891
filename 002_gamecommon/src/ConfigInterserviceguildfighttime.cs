/*
 * Holds one record with ID and two strings, Desc and Time. Each is fetched from _lt on its first
 * get and cached under bits 0 to 2 of _mask0; a setter marks the bit so its value is kept.
 */
using UnityEngine;

public class ConfigInterserviceguildfighttime : ConfigBase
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

    public string Desc
    {
        get
        {
            if ((_mask0 & (1 << 1)) == 0)
            {
                _mask0 += (1 << 1);
                _Desc = GetLuaTableString(_lt, "Desc");
            }
            return _Desc;
        }
        set
        {
            if ((_mask0 & (1 << 1)) == 0)
            {
                _mask0 += (1 << 1);
            }
            _Desc = value;
        }
    }

    public string Time
    {
        get
        {
            if ((_mask0 & (1 << 2)) == 0)
            {
                _mask0 += (1 << 2);
                // Time is a plain string returned as stored; this class does no date or time
                // parsing.
                _Time = GetLuaTableString(_lt, "Time");
            }
            return _Time;
        }
        set
        {
            if ((_mask0 & (1 << 2)) == 0)
            {
                _mask0 += (1 << 2);
            }
            _Time = value;
        }
    }

    /// <summary>
    /// A value of 7 means all three properties are loaded or assigned.
    /// </summary>
    private int _mask0;

    private string _Desc;

    private string _Time;
}
