/*
 * Holds one record with ID, Type, MailID and two lists: Ranklist (flat ints) and RewardList (ints
 * nested two deep). Each property loads its value from _lt under its own name on its first get,
 * records that in one bit of _mask0, and returns the cached field from then on. A setter marks the
 * bit as well, so the assigned value wins.
 */
using System.Collections.Generic;
using UnityEngine;

public class ConfigInceptionreward : ConfigBase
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

    public int Type
    {
        get
        {
            if ((_mask0 & (1 << 1)) == 0)
            {
                _mask0 += (1 << 1);
                _Type = this.GetLuaTableValueTemplete<int>(_lt, "Type");
            }
            return _Type;
        }
        set
        {
            if ((_mask0 & (1 << 1)) == 0)
            {
                _mask0 += (1 << 1);
            }
            _Type = value;
        }
    }

    public List<int> Ranklist
    {
        get
        {
            if ((_mask0 & (1 << 2)) == 0)
            {
                _mask0 += (1 << 2);
                // The key is "Ranklist" with a lower-case l, matching the property. It is read
                // through the one-dimensional list helper rather than the two-dimensional one used
                // for RewardList.
                _Ranklist = this.GetLuaTable1DListTemplete<int>(_lt, "Ranklist");
            }
            return _Ranklist;
        }
        set
        {
            if ((_mask0 & (1 << 2)) == 0)
            {
                _mask0 += (1 << 2);
            }
            _Ranklist = value;
        }
    }

    public int MailID
    {
        get
        {
            if ((_mask0 & (1 << 3)) == 0)
            {
                _mask0 += (1 << 3);
                _MailID = this.GetLuaTableValueTemplete<int>(_lt, "MailID");
            }
            return _MailID;
        }
        set
        {
            if ((_mask0 & (1 << 3)) == 0)
            {
                _mask0 += (1 << 3);
            }
            _MailID = value;
        }
    }

    public List<List<int>> RewardList
    {
        get
        {
            if ((_mask0 & (1 << 4)) == 0)
            {
                _mask0 += (1 << 4);
                _RewardList = this.GetLuaTable2DListTemplete<int>(_lt, "RewardList");
            }
            return _RewardList;
        }
        set
        {
            if ((_mask0 & (1 << 4)) == 0)
            {
                _mask0 += (1 << 4);
            }
            _RewardList = value;
        }
    }

    /// <summary>
    /// Bits 0 to 4 are used; reading only Type and MailID leaves _mask0 at 2 + 8 = 10.
    /// </summary>
    private int _mask0;

    private int _Type;

    private List<int> _Ranklist;

    private int _MailID;

    private List<List<int>> _RewardList;
}
