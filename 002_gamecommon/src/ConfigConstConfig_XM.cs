
/// <summary>
/// Holds one constant record read lazily from the base class's Lua table _lt. Each field's first
/// get sets its bit in _mask0 and fetches the value under its key, later gets return the cached
/// copy, and a set marks the bit so the table value never replaces the assigned one.
/// </summary>
public class ConfigConstconfig_xm : ConfigBase
{
    public override int ID
    {
        get{
            if((_mask0&1)==0)
            {
                _mask0++;
                _ID = this.GetLuaTableValueTemplete<int>(_lt, "ID");
            }
            return _ID;
        }
        set{
            if((_mask0&1)==0)
            {
                _mask0++;
            }
            _ID = value;
        }
    }
    public string ConstName
    {
        get{
            if((_mask0>>1&1)==0)
            {
                _mask0+=2;
                _ConstName = GetLuaTableString(_lt, "ConstName");
            }
            return _ConstName;
        }
        set{
            if((_mask0>>1&1)==0)
            {
                _mask0+=2;
            }
            _ConstName = value;
        }
    }
    public double ConstValue
    {
        get{
            if((_mask0>>2&1)==0)
            {
                _mask0+=4;
                // ConstValue and ConstValueEx are requested as double, while ConstList stays a
                // string with no parsing here.
                _ConstValue = this.GetLuaTableValueTemplete<double>(_lt, "ConstValue");
            }
            return _ConstValue;
        }
        set{
            if((_mask0>>2&1)==0)
            {
                _mask0+=4;
            }
            _ConstValue = value;
        }
    }
    public double ConstValueEx
    {
        get{
            if((_mask0>>3&1)==0)
            {
                _mask0+=8;
                _ConstValueEx = this.GetLuaTableValueTemplete<double>(_lt, "ConstValueEx");
            }
            return _ConstValueEx;
        }
        set{
            if((_mask0>>3&1)==0)
            {
                _mask0+=8;
            }
            _ConstValueEx = value;
        }
    }
    public string ConstList
    {
        get{
            if((_mask0>>4&1)==0)
            {
                _mask0+=16;
                _ConstList = GetLuaTableString(_lt, "ConstList");
            }
            return _ConstList;
        }
        set{
            if((_mask0>>4&1)==0)
            {
                _mask0+=16;
            }
            _ConstList = value;
        }
    }

/// <summary>
/// Five flags sit in bits 0 to 4. For example, a mask of 6 means ConstName and ConstValue are
/// cached, while ID, ConstValueEx and ConstList are not.
/// </summary>
private int _mask0 = 0;
private string _ConstName;
private double _ConstValue;
private double _ConstValueEx;
private string _ConstList;
}
