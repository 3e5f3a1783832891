/// <summary>
/// Exposes one level row from a Lua-backed config table through five lazily loaded properties: ID
/// and DropId as ints, Icon and ItemList as raw strings, and HardNum as a float. Each getter reads
/// its column from _lt once, guarded by its bit in _mask0 (bits 0 to 4), then returns the cached
/// field. Setters mark the bit and replace the value.
/// </summary>
public class ConfigSinglechallengelevel : ConfigBase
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

    private string _Icon;

    public string Icon
    {
        get
        {
            if ((_mask0 >> 1 & 1) == 0)
            {
                _mask0 += 2;
                _Icon = GetLuaTableString(_lt,"Icon");
            }

            return _Icon;
        }
        set
        {
            if ((_mask0 >> 1 & 1) == 0)
            {
                _mask0 += 2;
            }

            _Icon = value;
        }
    }

    private int _DropId;

    public int DropId
    {
        get
        {
            if ((_mask0 >> 2 & 1) == 0)
            {
                _mask0 += 4;
                // DropId is bit 2 (4). With only ID and Icon loaded, _mask0 is 3, so this read
                // runs and leaves 7.
                _DropId = this.GetLuaTableValueTemplete<int>(_lt,"DropId");
            }

            return _DropId;
        }
        set
        {
            if ((_mask0 >> 2 & 1) == 0)
            {
                _mask0 += 4;
            }

            _DropId = value;
        }
    }

    private string _ItemList;

    public string ItemList
    {
        get
        {
            if ((_mask0 >> 3 & 1) == 0)
            {
                _mask0 += 8;
                // ItemList here is a plain string, unlike the two-level int list of the same name
                // in ConfigSeasonrankreward, so callers parse it themselves.
                _ItemList = GetLuaTableString(_lt,"ItemList");
            }

            return _ItemList;
        }
        set
        {
            if ((_mask0 >> 3 & 1) == 0)
            {
                _mask0 += 8;
            }

            _ItemList = value;
        }
    }

    private float _HardNum;

    public float HardNum
    {
        get
        {
            if ((_mask0 >> 4 & 1) == 0)
            {
                _mask0 += 16;
                // HardNum, bit 4 (16), is read as a float. A get after a set returns the assigned
                // value, never the table's.
                _HardNum = this.GetLuaTableValueTemplete<float>(_lt,"HardNum");
            }

            return _HardNum;
        }
        set
        {
            if ((_mask0 >> 4 & 1) == 0)
            {
                _mask0 += 16;
            }

            _HardNum = value;
        }
    }
}
