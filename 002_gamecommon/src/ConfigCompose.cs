
/// <summary>
/// Holds one record whose fields are read lazily from the base class's Lua table _lt and then
/// cached. Bits 0 to 4 of _mask0 flag which fields are loaded or assigned. A first get sets the bit
/// and reads the value under its key, later gets return the cached field, and a set marks the bit
/// so the assigned value stays.
/// </summary>
public class ConfigCompose : ConfigBase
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
    public int Num
    {
        get{
            if((_mask0>>1&1)==0)
            {
                _mask0+=2;
                _Num = this.GetLuaTableValueTemplete<int>(_lt, "Num");
            }
            return _Num;
        }
        set{
            if((_mask0>>1&1)==0)
            {
                _mask0+=2;
            }
            _Num = value;
        }
    }
    public string Cost
    {
        get{
            if((_mask0>>2&1)==0)
            {
                _mask0+=4;
                // Cost is cached as the raw table string; this class does not split or parse it.
                _Cost = GetLuaTableString(_lt, "Cost");
            }
            return _Cost;
        }
        set{
            if((_mask0>>2&1)==0)
            {
                _mask0+=4;
            }
            _Cost = value;
        }
    }
    public int TargetItemId
    {
        get{
            if((_mask0>>3&1)==0)
            {
                _mask0+=8;
                _TargetItemId = this.GetLuaTableValueTemplete<int>(_lt, "TargetItemId");
            }
            return _TargetItemId;
        }
        set{
            if((_mask0>>3&1)==0)
            {
                _mask0+=8;
            }
            _TargetItemId = value;
        }
    }
    public int ShowCanCompose
    {
        get{
            if((_mask0>>4&1)==0)
            {
                _mask0+=16;
                _ShowCanCompose = this.GetLuaTableValueTemplete<int>(_lt, "ShowCanCompose");
            }
            return _ShowCanCompose;
        }
        set{
            if((_mask0>>4&1)==0)
            {
                _mask0+=16;
            }
            _ShowCanCompose = value;
        }
    }

/// <summary>
/// After reading Num and then TargetItemId, _mask0 is 2+8=10, so the other three fields are still
/// read on their first access.
/// </summary>
private int _mask0 = 0;
private int _Num;
private string _Cost;
private int _TargetItemId;
private int _ShowCanCompose;
}
