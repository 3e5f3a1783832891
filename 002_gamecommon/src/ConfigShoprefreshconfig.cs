/// <summary>
/// Loads one shop refresh rule from a Lua config row on demand. ID, RefreshType, WeekDay and
/// RefreshHour are all ints, each fetched through GetLuaTableValueTemplete&lt;int&gt; on its first
/// get and then cached. _mask0 bits 0 to 3 record which of the four are settled, whether by read or
/// by assignment. No range checks are made on WeekDay or RefreshHour; they are returned exactly as
/// read or assigned.
/// </summary>
public class ConfigShoprefreshconfig : ConfigBase
{
    private int _mask0;

    public override int ID
    {
        get
        {
            if ((_mask0 & 1) == 0)
            {
                _mask0 ++;
                _ID = this.GetLuaTableValueTemplete<int>(_lt,"ID");
            }

            return _ID;
        }
        set
        {
            if ((_mask0 & 1) == 0)
            {
                _mask0 ++;
            }

            _ID = value;
        }
    }

    private int _RefreshType;

    public int RefreshType
    {
        get
        {
            if ((_mask0 >> 1 & 1) == 0)
            {
                _mask0 += 2;
                _RefreshType = this.GetLuaTableValueTemplete<int>(_lt,"RefreshType");
            }

            return _RefreshType;
        }
        set
        {
            if ((_mask0 >> 1 & 1) == 0)
            {
                _mask0 += 2;
            }

            _RefreshType = value;
        }
    }

    private int _WeekDay;

    public int WeekDay
    {
        get
        {
            if ((_mask0 >> 2 & 1) == 0)
            {
                _mask0 += 4;
                _WeekDay = this.GetLuaTableValueTemplete<int>(_lt,"WeekDay");
            }

            return _WeekDay;
        }
        set
        {
            if ((_mask0 >> 2 & 1) == 0)
            {
                _mask0 += 4;
            }

            _WeekDay = value;
        }
    }

    private int _RefreshHour;

    public int RefreshHour
    {
        get
        {
            if ((_mask0 >> 3 & 1) == 0)
            {
                _mask0 += 8;
                // RefreshHour is bit 3 (8). Once all four properties have been read, _mask0 equals
                // 15 and every getter simply returns its field.
                _RefreshHour = this.GetLuaTableValueTemplete<int>(_lt,"RefreshHour");
            }

            return _RefreshHour;
        }
        set
        {
            if ((_mask0 >> 3 & 1) == 0)
            {
                _mask0 += 8;
            }

            _RefreshHour = value;
        }
    }
}
