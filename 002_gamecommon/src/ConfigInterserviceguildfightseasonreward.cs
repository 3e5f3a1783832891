/*
 * Holds one record with ID, Score and Reward. Each is read once from _lt and then cached under
 * bits 0 to 2 of _mask0. Setters mark the bit as well, so an assigned value is kept.
 */
using System.Collections.Generic;
using UnityEngine;

public class ConfigInterserviceguildfightseasonreward : ConfigBase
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

    public int Score
    {
        get
        {
            if ((_mask0 & (1 << 1)) == 0)
            {
                _mask0 += (1 << 1);
                _Score = this.GetLuaTableValueTemplete<int>(_lt, "Score");
            }
            return _Score;
        }
        set
        {
            if ((_mask0 & (1 << 1)) == 0)
            {
                _mask0 += (1 << 1);
            }
            _Score = value;
        }
    }

    public List<object> Reward
    {
        get
        {
            if ((_mask0 & (1 << 2)) == 0)
            {
                _mask0 += (1 << 2);
                // Reward is read with GetLuaTableObjList and typed List<object>, so callers must
                // cast its elements. The same list instance is returned on every later get.
                _Reward = GetLuaTableObjList(_lt, "Reward");
            }
            return _Reward;
        }
        set
        {
            if ((_mask0 & (1 << 2)) == 0)
            {
                _mask0 += (1 << 2);
            }
            _Reward = value;
        }
    }

    private int _mask0;

    private int _Score;

    private List<object> _Reward;
}
