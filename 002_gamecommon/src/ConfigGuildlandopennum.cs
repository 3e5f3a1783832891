/// <summary>
/// Wraps one row of a Lua config table as eight properties: ID, four int counts, the string
/// OpenList and two more int columns. Values are fetched on demand. The first get of a property
/// flags its bit in _mask0, reads the matching key from _lt and caches the value, and later gets
/// return the cached field directly. A set flags the same bit, which stores the value and also
/// blocks any later load from the table, so properties may be read or written in any order.
/// </summary>
public class ConfigGuildlandopennum:ConfigBase
{    
    /// <summary>
    /// Uses bits 0x01 to 0x80, one per property in declaration order. Once all eight have been read
    /// or set, it holds 0xFF.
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
    
    private int _level_1_Num;
    public int level_1_Num 
    {
        get
        {
            if((_mask0&0x00000002)==0)
            {
                // The bit is set before the lookup, so a lookup that throws is not retried. Later
                // gets return the field as it stands, which is 0 until it is assigned.
                _mask0+=0x00000002;
                _level_1_Num = GetLuaTableValueTemplete<int>(_lt, "level_1_Num");
            }
            return _level_1_Num;
        }
        set
        {
            if((_mask0&0x00000002)==0)
            {
                _mask0+=0x00000002;
            }
            _level_1_Num=value;
        }
    }
    
    private int _level_2_Num;
    public int level_2_Num 
    {
        get
        {
            if((_mask0&0x00000004)==0)
            {
                _mask0+=0x00000004;
                _level_2_Num = GetLuaTableValueTemplete<int>(_lt, "level_2_Num");
            }
            return _level_2_Num;
        }
        set
        {
            if((_mask0&0x00000004)==0)
            {
                _mask0+=0x00000004;
            }
            _level_2_Num=value;
        }
    }
    
    private int _level_3_Num;
    public int level_3_Num 
    {
        get
        {
            if((_mask0&0x00000008)==0)
            {
                _mask0+=0x00000008;
                _level_3_Num = GetLuaTableValueTemplete<int>(_lt, "level_3_Num");
            }
            return _level_3_Num;
        }
        set
        {
            if((_mask0&0x00000008)==0)
            {
                _mask0+=0x00000008;
            }
            _level_3_Num=value;
        }
    }
    
    private int _level_4_Num;
    public int level_4_Num 
    {
        get
        {
            if((_mask0&0x00000010)==0)
            {
                _mask0+=0x00000010;
                _level_4_Num = GetLuaTableValueTemplete<int>(_lt, "level_4_Num");
            }
            return _level_4_Num;
        }
        set
        {
            if((_mask0&0x00000010)==0)
            {
                _mask0+=0x00000010;
            }
            _level_4_Num=value;
        }
    }
    
    private string _OpenList;
    public string OpenList 
    {
        get
        {
            if((_mask0&0x00000020)==0)
            {
                _mask0+=0x00000020;
                // OpenList is the only string column here and is loaded with GetLuaTableString
                // instead of the generic reader.
                _OpenList = GetLuaTableString(_lt, "OpenList");
            }
            return _OpenList;
        }
        set
        {
            if((_mask0&0x00000020)==0)
            {
                _mask0+=0x00000020;
            }
            _OpenList=value;
        }
    }
    
    private int _FirstBattle;
    public int FirstBattle 
    {
        get
        {
            if((_mask0&0x00000040)==0)
            {
                _mask0+=0x00000040;
                _FirstBattle = GetLuaTableValueTemplete<int>(_lt, "FirstBattle");
            }
            return _FirstBattle;
        }
        set
        {
            // Example: on a fresh instance, setting FirstBattle to 3 turns _mask0 from 0 into
            // 0x40. A following get then returns 3 without touching _lt.
            if((_mask0&0x00000040)==0)
            {
                _mask0+=0x00000040;
            }
            _FirstBattle=value;
        }
    }
    
    private int _SecondBattle;
    public int SecondBattle 
    {
        get
        {
            if((_mask0&0x00000080)==0)
            {
                _mask0+=0x00000080;
                _SecondBattle = GetLuaTableValueTemplete<int>(_lt, "SecondBattle");
            }
            return _SecondBattle;
        }
        set
        {
            if((_mask0&0x00000080)==0)
            {
                _mask0+=0x00000080;
            }
            _SecondBattle=value;
        }
    }
}
