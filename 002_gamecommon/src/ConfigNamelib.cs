/*
 * Each instance wraps one Lua config row with three string columns and one int-list column, all
 * loaded lazily. Each getter tests its bit in `_mask0`, and on the first access it marks the bit
 * and copies the key's value from `_lt` into its field. Setters mark the same bit, so assigned
 * values are never overwritten by a load.
 */
using System.Collections.Generic;

/// <summary>
/// 名字库
/// </summary>
public class ConfigNamelib : ConfigBase
{
    /// <summary>
    /// Bits are 1 ID, 2 firstName, 4 maleLastName, 8 femaleLastName and 16 ratio; a mask of 31
    /// means every column is cached.
    /// </summary>
    private int _mask0;
    private string _firstName;
    private string _maleLastName;
    private string _femaleLastName;
    private List<int> _ratio;

    public override int ID
    {
        get
        {
            if ((_mask0 & 1) == 0)
            {
                _mask0 |= 1;
                _ID = this.GetLuaTableValueTemplete<int>(_lt, "ID");
            }
            return _ID;
        }
        set { _mask0 |= 1; _ID = value; }
    }

    /// <summary>
    /// 姓氏
    /// </summary>
    public string firstName
    {
        get
        {
            if ((_mask0 & 2) == 0)
            {
                _mask0 |= 2;
                // The key passed is the exact lowercase-leading property name, so the lookup in
                // `_lt` uses `firstName` as written.
                _firstName = GetLuaTableString(_lt, "firstName");
            }
            return _firstName;
        }
        set { _mask0 |= 2; _firstName = value; }
    }

    /// <summary>
    /// 男名
    /// </summary>
    public string maleLastName
    {
        get
        {
            if ((_mask0 & 4) == 0)
            {
                _mask0 |= 4;
                _maleLastName = GetLuaTableString(_lt, "maleLastName");
            }
            return _maleLastName;
        }
        set { _mask0 |= 4; _maleLastName = value; }
    }

    /// <summary>
    /// 女名
    /// </summary>
    public string femaleLastName
    {
        get
        {
            if ((_mask0 & 8) == 0)
            {
                _mask0 |= 8;
                _femaleLastName = GetLuaTableString(_lt, "femaleLastName");
            }
            return _femaleLastName;
        }
        set { _mask0 |= 8; _femaleLastName = value; }
    }

    /// <summary>
    /// 系数权重
    /// </summary>
    public List<int> ratio
    {
        get
        {
            if ((_mask0 & 16) == 0)
            {
                _mask0 |= 16;
                // Loaded with the 1D int reader; the same list object is returned on later gets.
                _ratio = this.GetLuaTable1DListTemplete<int>(_lt, "ratio");
            }
            return _ratio;
        }
        // Marks bit 16, so an assigned list, even an empty or null one, is returned as is.
        set { _mask0 |= 16; _ratio = value; }
    }

}
