
/// <summary>
/// Describes one constant entry whose integer ID, name string, two doubles and a list string are
/// pulled from the base class's Lua table _lt only on first access. _mask0 keeps one bit per field.
/// Reading or assigning a field sets its bit, after which the getter returns the cached value, so
/// an assigned value survives later reads.
/// </summary>
public class ConfigConstconfig : ConfigBase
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
            // Setting ConstValueEx before reading it sets bit 3 (8), so the table's ConstValueEx
            // is then never fetched.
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
/// Only bits 0 to 4 are used. A new instance starts at 0, so each field costs at most one table
/// lookup.
/// </summary>
private int _mask0 = 0;
private string _ConstName;
private double _ConstValue;
private double _ConstValueEx;
private string _ConstList;
}
