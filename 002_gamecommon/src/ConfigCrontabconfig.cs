
/// <summary>
/// Holds one record of strings and ints read lazily from the base class's Lua table _lt. Bits 0 to
/// 5 of _mask0 flag which properties are loaded or assigned. A first get sets the bit and reads the
/// value under its key, later gets return the cached field, and a set marks the bit so a later get
/// keeps the assigned value.
/// </summary>
public class ConfigCrontabconfig : ConfigBase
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
    public string desc
    {
        get{
            if((_mask0>>1&1)==0)
            {
                _mask0+=2;
                _desc = GetLuaTableString(_lt, "desc");
            }
            return _desc;
        }
        set{
            if((_mask0>>1&1)==0)
            {
                _mask0+=2;
            }
            _desc = value;
        }
    }
    public string trigger_time
    {
        get{
            if((_mask0>>2&1)==0)
            {
                _mask0+=4;
                // trigger_time is kept as the raw string; this class does not parse or validate
                // it.
                _trigger_time = GetLuaTableString(_lt, "trigger_time");
            }
            return _trigger_time;
        }
        set{
            if((_mask0>>2&1)==0)
            {
                _mask0+=4;
            }
            _trigger_time = value;
        }
    }
    public int is_game
    {
        get{
            if((_mask0>>3&1)==0)
            {
                _mask0+=8;
                _is_game = this.GetLuaTableValueTemplete<int>(_lt, "is_game");
            }
            return _is_game;
        }
        set{
            if((_mask0>>3&1)==0)
            {
                _mask0+=8;
            }
            _is_game = value;
        }
    }
    public int open_server_limit
    {
        get{
            if((_mask0>>4&1)==0)
            {
                _mask0+=16;
                // open_server_limit is returned as the stored int; no comparison against it
                // happens in this class.
                _open_server_limit = this.GetLuaTableValueTemplete<int>(_lt, "open_server_limit");
            }
            return _open_server_limit;
        }
        set{
            if((_mask0>>4&1)==0)
            {
                _mask0+=16;
            }
            _open_server_limit = value;
        }
    }
    public string trigger_function
    {
        get{
            if((_mask0>>5&1)==0)
            {
                _mask0+=32;
                // trigger_function is also cached as an unparsed string; nothing here resolves or
                // calls it.
                _trigger_function = GetLuaTableString(_lt, "trigger_function");
            }
            return _trigger_function;
        }
        set{
            if((_mask0>>5&1)==0)
            {
                _mask0+=32;
            }
            _trigger_function = value;
        }
    }

/// <summary>
/// Six flags sit in bits 0 to 5. For example, a mask of 36 (4+32) means only trigger_time and
/// trigger_function are cached.
/// </summary>
private int _mask0 = 0;
private string _desc;
private string _trigger_time;
private int _is_game;
private int _open_server_limit;
private string _trigger_function;
}
