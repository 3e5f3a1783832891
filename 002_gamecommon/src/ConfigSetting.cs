/// <summary>
/// Maps one settings row of a Lua table onto properties that are fetched on first access and then
/// cached. Four columns, activeName, cycle, time and num, are kept as the strings GetLuaTableString
/// returns, with no parsing here, while warn is read as an int. _mask0 holds one flag per property,
/// bits 0 through 5 in declaration order. A setter only sets the flag and stores the value.
/// </summary>
public class ConfigSetting : ConfigBase
{
    /// <summary>
    /// Bit n set means property n already holds its cached or assigned value. For example, 0b100001
    /// (33) means ID and warn are settled and the four strings are still unread.
    /// </summary>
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

    private string _activeName;

    public string activeName
    {
        get
        {
            if ((_mask0 >> 1 & 1) == 0)
            {
                _mask0 += 2;
                _activeName = GetLuaTableString(_lt,"activeName");
            }

            return _activeName;
        }
        set
        {
            if ((_mask0 >> 1 & 1) == 0)
            {
                _mask0 += 2;
            }

            _activeName = value;
        }
    }

    private string _cycle;

    public string cycle
    {
        get
        {
            if ((_mask0 >> 2 & 1) == 0)
            {
                _mask0 += 4;
                _cycle = GetLuaTableString(_lt,"cycle");
            }

            return _cycle;
        }
        set
        {
            if ((_mask0 >> 2 & 1) == 0)
            {
                _mask0 += 4;
            }

            _cycle = value;
        }
    }

    private string _time;

    public string time
    {
        get
        {
            if ((_mask0 >> 3 & 1) == 0)
            {
                _mask0 += 8;
                _time = GetLuaTableString(_lt,"time");
            }

            return _time;
        }
        set
        {
            if ((_mask0 >> 3 & 1) == 0)
            {
                _mask0 += 8;
            }

            _time = value;
        }
    }

    private string _num;

    public string num
    {
        get
        {
            if ((_mask0 >> 4 & 1) == 0)
            {
                _mask0 += 16;
                _num = GetLuaTableString(_lt,"num");
            }

            return _num;
        }
        set
        {
            if ((_mask0 >> 4 & 1) == 0)
            {
                _mask0 += 16;
            }

            _num = value;
        }
    }

    private int _warn;

    public int warn
    {
        get
        {
            if ((_mask0 >> 5 & 1) == 0)
            {
                _mask0 += 32;
                // Because bit 5 is set before the read, the read runs at most once, even when it
                // returns 0. If the read throws, the bit stays set and later gets return the
                // field's default of 0.
                _warn = this.GetLuaTableValueTemplete<int>(_lt,"warn");
            }

            return _warn;
        }
        set
        {
            if ((_mask0 >> 5 & 1) == 0)
            {
                _mask0 += 32;
            }

            _warn = value;
        }
    }
}
