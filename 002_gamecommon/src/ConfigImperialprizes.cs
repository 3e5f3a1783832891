/*
 * Describes one record with ID, CreditNumber and a two-level int list GetAPrize. Each is loaded
 * once from _lt on its first get and remembered through bits 0 to 2 of _mask0. Setting a property
 * before reading it marks the bit, so _lt is then never consulted for that field.
 */
using System.Collections.Generic;
using UnityEngine;

public class ConfigImperialprizes : ConfigBase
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

    public int CreditNumber
    {
        get
        {
            if ((_mask0 & (1 << 1)) == 0)
            {
                _mask0 += (1 << 1);
                _CreditNumber = this.GetLuaTableValueTemplete<int>(_lt, "CreditNumber");
            }
            return _CreditNumber;
        }
        set
        {
            if ((_mask0 & (1 << 1)) == 0)
            {
                _mask0 += (1 << 1);
            }
            _CreditNumber = value;
        }
    }

    public List<List<int>> GetAPrize
    {
        get
        {
            if ((_mask0 & (1 << 2)) == 0)
            {
                _mask0 += (1 << 2);
                // GetAPrize is a property, not a method. Its getter fills _GetAPrize once and
                // hands back that same list on every call.
                _GetAPrize = this.GetLuaTable2DListTemplete<int>(_lt, "GetAPrize");
            }
            return _GetAPrize;
        }
        set
        {
            if ((_mask0 & (1 << 2)) == 0)
            {
                _mask0 += (1 << 2);
            }
            _GetAPrize = value;
        }
    }

    private int _mask0;

    private int _CreditNumber;

    private List<List<int>> _GetAPrize;
}
