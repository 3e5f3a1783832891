/// <summary>
/// Presents one row of a Lua config table as typed properties that are read lazily and cached. Each
/// property owns one bit of _mask0. Its getter, on finding the bit clear, sets it, pulls the column
/// named by the property from _lt through a ConfigBase helper, and keeps the result. Its setter
/// sets the same bit, so the table is not consulted for that property again. The reward column
/// comes back as a string and the rest as int.
/// </summary>
public class ConfigGuildlandmorewinreward:ConfigBase
{    
    /// <summary>
    /// Bits 0x01 through 0x10 are used, in declaration order. Nothing clears them, so each column
    /// is fetched at most once per instance.
    /// </summary>
    private int _mask0;
    public override int ID 
    {
        get
        {
            if((_mask0&0x00000001)==0)
            {
                // Adding the bit works as a bitwise OR only because the test just above proved the
                // bit clear.
                _mask0+=0x00000001;
                _ID = GetLuaTableValueTemplete<int>(_lt, "ID");
            }
            return _ID;
        }
        set
        {
            if((_mask0&0x00000001)==0)
            {
                _mask0+=0x00000001;
            }
            _ID=value;
        }
    }
    
    private int _wintime;
    public int wintime 
    {
        get
        {
            if((_mask0&0x00000002)==0)
            {
                _mask0+=0x00000002;
                _wintime = GetLuaTableValueTemplete<int>(_lt, "wintime");
            }
            return _wintime;
        }
        set
        {
            if((_mask0&0x00000002)==0)
            {
                _mask0+=0x00000002;
            }
            _wintime=value;
        }
    }
    
    private int _lvstart;
    public int lvstart 
    {
        get
        {
            if((_mask0&0x00000004)==0)
            {
                _mask0+=0x00000004;
                _lvstart = GetLuaTableValueTemplete<int>(_lt, "lvstart");
            }
            return _lvstart;
        }
        set
        {
            if((_mask0&0x00000004)==0)
            {
                _mask0+=0x00000004;
            }
            _lvstart=value;
        }
    }
    
    private int _lvend;
    public int lvend 
    {
        get
        {
            if((_mask0&0x00000008)==0)
            {
                _mask0+=0x00000008;
                _lvend = GetLuaTableValueTemplete<int>(_lt, "lvend");
            }
            return _lvend;
        }
        set
        {
            if((_mask0&0x00000008)==0)
            {
                _mask0+=0x00000008;
            }
            _lvend=value;
        }
    }
    
    private string _reward;
    public string reward 
    {
        get
        {
            if((_mask0&0x00000010)==0)
            {
                _mask0+=0x00000010;
                _reward = GetLuaTableString(_lt, "reward");
            }
            return _reward;
        }
        set
        {
            if((_mask0&0x00000010)==0)
            {
                _mask0+=0x00000010;
            }
            _reward=value;
        }
    }
}
