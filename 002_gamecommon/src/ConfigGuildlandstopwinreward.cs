/// <summary>
/// Maps one row of a Lua config table onto an ID, three int columns and a string reward, loading
/// each column on its first get and caching it afterwards. _mask0 records which properties are
/// settled. A getter that sees its bit clear sets it and reads the column from _lt, using the
/// property name as key. A setter sets the bit before storing, so an assigned value is never
/// replaced by the table's value.
/// </summary>
public class ConfigGuildlandstopwinreward:ConfigBase
{    
    /// <summary>
    /// One bit per property, from 0x01 for ID up to 0x10 for reward. A fresh instance starts at 0,
    /// with nothing loaded.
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
                // Strings go through GetLuaTableString rather than the generic int reader used by
                // the columns above.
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
