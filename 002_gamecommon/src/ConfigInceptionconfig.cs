/*
 * Wraps one record of eight fields: six ints (ID, DungeonID, LimitTime, Point, DropID,
 * InterServiceDropID) and two strings (ItemList, InterServiceItemList). Each getter tests its bit
 * in _mask0; on the first call it sets the bit and reads the value from _lt by name. Int fields go
 * through GetLuaTableValueTemplete<int> and strings through GetLuaTableString. Values are cached
 * after that, and setters mark the bit so an assigned value is kept in place of the stored one.
 */
using UnityEngine;

public class ConfigInceptionconfig : ConfigBase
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
            // A set before any get still sets bit 0, so ID is not fetched from _lt afterward.
            _ID = value;
        }
    }

    public int DungeonID
    {
        get
        {
            if ((_mask0 & (1 << 1)) == 0)
            {
                _mask0 += (1 << 1);
                _DungeonID = this.GetLuaTableValueTemplete<int>(_lt, "DungeonID");
            }
            return _DungeonID;
        }
        set
        {
            if ((_mask0 & (1 << 1)) == 0)
            {
                _mask0 += (1 << 1);
            }
            _DungeonID = value;
        }
    }

    public int LimitTime
    {
        get
        {
            if ((_mask0 & (1 << 2)) == 0)
            {
                _mask0 += (1 << 2);
                // LimitTime is returned as stored in _lt; this class applies no unit conversion.
                _LimitTime = this.GetLuaTableValueTemplete<int>(_lt, "LimitTime");
            }
            return _LimitTime;
        }
        set
        {
            if ((_mask0 & (1 << 2)) == 0)
            {
                _mask0 += (1 << 2);
            }
            _LimitTime = value;
        }
    }

    public int Point
    {
        get
        {
            if ((_mask0 & (1 << 3)) == 0)
            {
                _mask0 += (1 << 3);
                _Point = this.GetLuaTableValueTemplete<int>(_lt, "Point");
            }
            return _Point;
        }
        set
        {
            if ((_mask0 & (1 << 3)) == 0)
            {
                _mask0 += (1 << 3);
            }
            _Point = value;
        }
    }

    public int DropID
    {
        get
        {
            if ((_mask0 & (1 << 4)) == 0)
            {
                _mask0 += (1 << 4);
                // The bit is set before the helper call. If the helper throws, the bit stays set,
                // and later gets return _DropID's default 0 without calling the helper again.
                _DropID = this.GetLuaTableValueTemplete<int>(_lt, "DropID");
            }
            return _DropID;
        }
        set
        {
            if ((_mask0 & (1 << 4)) == 0)
            {
                _mask0 += (1 << 4);
            }
            _DropID = value;
        }
    }

    public int InterServiceDropID
    {
        get
        {
            if ((_mask0 & (1 << 5)) == 0)
            {
                _mask0 += (1 << 5);
                _InterServiceDropID = this.GetLuaTableValueTemplete<int>(_lt, "InterServiceDropID");
            }
            return _InterServiceDropID;
        }
        set
        {
            if ((_mask0 & (1 << 5)) == 0)
            {
                _mask0 += (1 << 5);
            }
            _InterServiceDropID = value;
        }
    }

    public string ItemList
    {
        get
        {
            if ((_mask0 & (1 << 6)) == 0)
            {
                _mask0 += (1 << 6);
                // ItemList stays a raw string here. This property does not split or parse it, so
                // any structure inside it is left to callers.
                _ItemList = GetLuaTableString(_lt, "ItemList");
            }
            return _ItemList;
        }
        set
        {
            if ((_mask0 & (1 << 6)) == 0)
            {
                _mask0 += (1 << 6);
            }
            _ItemList = value;
        }
    }

    public string InterServiceItemList
    {
        get
        {
            if ((_mask0 & (1 << 7)) == 0)
            {
                _mask0 += (1 << 7);
                _InterServiceItemList = GetLuaTableString(_lt, "InterServiceItemList");
            }
            return _InterServiceItemList;
        }
        set
        {
            if ((_mask0 & (1 << 7)) == 0)
            {
                _mask0 += (1 << 7);
            }
            _InterServiceItemList = value;
        }
    }

    /// <summary>
    /// Uses bits 0 to 7, one per property in declaration order. Bit 7 (value 128) is
    /// InterServiceItemList, so a fully loaded record has _mask0 = 255.
    /// </summary>
    private int _mask0;

    private int _DungeonID;

    private int _LimitTime;

    private int _Point;

    private int _DropID;

    private int _InterServiceDropID;

    private string _ItemList;

    private string _InterServiceItemList;
}
