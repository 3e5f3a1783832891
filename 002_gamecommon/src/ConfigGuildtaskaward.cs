/// <summary>
/// Reads one row of a Lua config table as three int properties, ID, Num and PackId, each loaded
/// from _lt on first get and cached. Bits 0x01, 0x02 and 0x04 of _mask0 mark which properties are
/// settled, whether by that first read or by a setter.
/// </summary>
public class ConfigGuildtaskaward:ConfigBase
{    
    /// <summary>
    /// Reaches 0x7 once all three properties have been read or set. Nothing clears it.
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
    
    private int _Num;
    public int Num 
    {
        get
        {
            if((_mask0&0x00000002)==0)
            {
                _mask0+=0x00000002;
                _Num = GetLuaTableValueTemplete<int>(_lt, "Num");
            }
            return _Num;
        }
        set
        {
            if((_mask0&0x00000002)==0)
            {
                _mask0+=0x00000002;
            }
            _Num=value;
        }
    }
    
    private int _PackId;
    public int PackId 
    {
        get
        {
            if((_mask0&0x00000004)==0)
            {
                _mask0+=0x00000004;
                _PackId = GetLuaTableValueTemplete<int>(_lt, "PackId");
            }
            return _PackId;
        }
        set
        {
            if((_mask0&0x00000004)==0)
            {
                _mask0+=0x00000004;
            }
            _PackId=value;
        }
    }
}
