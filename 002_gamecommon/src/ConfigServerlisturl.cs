/// <summary>
/// Reads an ID and a url string from a Lua-backed config row on first get and caches each one.
/// _mask0 bit 0 guards ID and bit 1 guards url, and a set made before any get means the table value
/// is never read.
/// </summary>
public class ConfigServerlisturl : ConfigBase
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

    private string _url;

    public string url
    {
        get
        {
            if ((_mask0 >> 1 & 1) == 0)
            {
                _mask0 += 2;
                _url = GetLuaTableString(_lt,"url");
            }

            return _url;
        }
        set
        {
            if ((_mask0 >> 1 & 1) == 0)
            {
                _mask0 += 2;
            }

            _url = value;
        }
    }
}
