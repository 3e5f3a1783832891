/// <summary>
/// Holds one row of a Lua config table whose columns after ID are all strings, each loaded from _lt
/// the first time it is read and cached in its backing field. The int _mask0 keeps one flag bit per
/// property. Getters test and set their bit before loading. Setters set it as well, so a value
/// assigned in code wins over the table's. Properties are independent and can be touched in any
/// order.
/// </summary>
public class ConfigGuildlandtime:ConfigBase
{    
    /// <summary>
    /// Nine properties use bits 0x01 to 0x100, so reading every one of them on an instance leaves
    /// 0x1FF.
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
    
    private string _Desc;
    public string Desc 
    {
        get
        {
            if((_mask0&0x00000002)==0)
            {
                _mask0+=0x00000002;
                _Desc = GetLuaTableString(_lt, "Desc");
            }
            return _Desc;
        }
        set
        {
            if((_mask0&0x00000002)==0)
            {
                _mask0+=0x00000002;
            }
            _Desc=value;
        }
    }
    
    private string _Time;
    public string Time 
    {
        get
        {
            if((_mask0&0x00000004)==0)
            {
                _mask0+=0x00000004;
                // Trace: on a fresh instance, reading Time finds 0 & 0x04 is 0, so _mask0 becomes
                // 4 and the column is fetched. A second read sees 4 & 4 as nonzero and returns the
                // cached string. Reading Desc next makes the mask 6.
                _Time = GetLuaTableString(_lt, "Time");
            }
            return _Time;
        }
        set
        {
            if((_mask0&0x00000004)==0)
            {
                _mask0+=0x00000004;
            }
            _Time=value;
        }
    }
    
    private string _OpenServiceLandTime;
    public string OpenServiceLandTime 
    {
        get
        {
            if((_mask0&0x00000008)==0)
            {
                _mask0+=0x00000008;
                _OpenServiceLandTime = GetLuaTableString(_lt, "OpenServiceLandTime");
            }
            return _OpenServiceLandTime;
        }
        set
        {
            if((_mask0&0x00000008)==0)
            {
                _mask0+=0x00000008;
            }
            _OpenServiceLandTime=value;
        }
    }
    
    private string _Word;
    public string Word 
    {
        get
        {
            if((_mask0&0x00000010)==0)
            {
                _mask0+=0x00000010;
                _Word = GetLuaTableString(_lt, "Word");
            }
            return _Word;
        }
        set
        {
            if((_mask0&0x00000010)==0)
            {
                _mask0+=0x00000010;
            }
            _Word=value;
        }
    }
    
    private string _OpenServiceLandWord;
    public string OpenServiceLandWord 
    {
        get
        {
            if((_mask0&0x00000020)==0)
            {
                _mask0+=0x00000020;
                // Whatever GetLuaTableString returns is cached, and the bit stays set, so a second
                // read returns it without another lookup.
                _OpenServiceLandWord = GetLuaTableString(_lt, "OpenServiceLandWord");
            }
            return _OpenServiceLandWord;
        }
        set
        {
            if((_mask0&0x00000020)==0)
            {
                _mask0+=0x00000020;
            }
            _OpenServiceLandWord=value;
        }
    }
    
    private string _button;
    public string button 
    {
        get
        {
            if((_mask0&0x00000040)==0)
            {
                _mask0+=0x00000040;
                _button = GetLuaTableString(_lt, "button");
            }
            return _button;
        }
        set
        {
            if((_mask0&0x00000040)==0)
            {
                _mask0+=0x00000040;
            }
            // Assigning button on a fresh instance sets 0x40 first, so this instance never reads
            // the Lua column for it.
            _button=value;
        }
    }
    
    private string _Message;
    public string Message 
    {
        get
        {
            if((_mask0&0x00000080)==0)
            {
                _mask0+=0x00000080;
                _Message = GetLuaTableString(_lt, "Message");
            }
            return _Message;
        }
        set
        {
            if((_mask0&0x00000080)==0)
            {
                _mask0+=0x00000080;
            }
            _Message=value;
        }
    }
    
    private string _Activitybutton;
    public string Activitybutton 
    {
        get
        {
            if((_mask0&0x00000100)==0)
            {
                _mask0+=0x00000100;
                // Activitybutton takes 0x100, the first bit beyond the low byte. The mask is an
                // int, so it has room for further bits.
                _Activitybutton = GetLuaTableString(_lt, "Activitybutton");
            }
            return _Activitybutton;
        }
        set
        {
            if((_mask0&0x00000100)==0)
            {
                _mask0+=0x00000100;
            }
            _Activitybutton=value;
        }
    }
}
