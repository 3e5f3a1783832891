/// <summary>
/// Holds one row of a Lua config table as six lazily read properties: ID, the string Name and four
/// int columns. A getter loads its column from _lt only while its bit in _mask0 is clear, setting
/// the bit first and caching the value. A setter sets the bit as well, so a value written in code
/// is never replaced by the table's.
/// </summary>
public class ConfigGuildtaskconfig:ConfigBase
{    
    /// <summary>
    /// Bits 0x01 to 0x20 are used in declaration order. A value of 0x3F means every column has been
    /// read or set.
    /// </summary>
    private int _mask0;
    public override int ID 
    {
        get
        {
            if((_mask0&0x00000001)==0)
            {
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
    
    private string _Name;
    public string Name 
    {
        get
        {
            if((_mask0&0x00000002)==0)
            {
                _mask0+=0x00000002;
                // Name is the one string column and goes through GetLuaTableString. Its field
                // stays null until it is read or set.
                _Name = GetLuaTableString(_lt, "Name");
            }
            return _Name;
        }
        set
        {
            if((_mask0&0x00000002)==0)
            {
                _mask0+=0x00000002;
            }
            _Name=value;
        }
    }
    
    private int _Star;
    public int Star 
    {
        get
        {
            if((_mask0&0x00000004)==0)
            {
                _mask0+=0x00000004;
                _Star = GetLuaTableValueTemplete<int>(_lt, "Star");
            }
            return _Star;
        }
        set
        {
            if((_mask0&0x00000004)==0)
            {
                _mask0+=0x00000004;
            }
            _Star=value;
        }
    }
    
    private int _BaseTime;
    public int BaseTime 
    {
        get
        {
            if((_mask0&0x00000008)==0)
            {
                _mask0+=0x00000008;
                _BaseTime = GetLuaTableValueTemplete<int>(_lt, "BaseTime");
            }
            return _BaseTime;
        }
        set
        {
            if((_mask0&0x00000008)==0)
            {
                _mask0+=0x00000008;
            }
            _BaseTime=value;
        }
    }
    
    private int _SelfFinishTime;
    public int SelfFinishTime 
    {
        get
        {
            if((_mask0&0x00000010)==0)
            {
                _mask0+=0x00000010;
                // Example: on a fresh instance, after Star and BaseTime have been read, the mask
                // is 0x4 + 0x8 = 0xC. Reading SelfFinishTime adds 0x10, giving 0x1C.
                _SelfFinishTime = GetLuaTableValueTemplete<int>(_lt, "SelfFinishTime");
            }
            return _SelfFinishTime;
        }
        set
        {
            if((_mask0&0x00000010)==0)
            {
                _mask0+=0x00000010;
            }
            _SelfFinishTime=value;
        }
    }
    
    private int _OtherFinishTime;
    public int OtherFinishTime 
    {
        get
        {
            if((_mask0&0x00000020)==0)
            {
                _mask0+=0x00000020;
                _OtherFinishTime = GetLuaTableValueTemplete<int>(_lt, "OtherFinishTime");
            }
            return _OtherFinishTime;
        }
        set
        {
            // Writing OtherFinishTime before reading it sets 0x20 and keeps the written int, so
            // the Lua value is not fetched.
            if((_mask0&0x00000020)==0)
            {
                _mask0+=0x00000020;
            }
            _OtherFinishTime=value;
        }
    }
}
