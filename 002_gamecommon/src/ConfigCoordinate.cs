
/// <summary>
/// Holds one record whose ID and coordinate string are read lazily from _lt, with bits 0 and 1 of
/// _mask0 marking each as loaded or assigned.
/// </summary>
public class ConfigCoordinate : ConfigBase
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
    public string coordinate
    {
        get{
            if((_mask0>>1&1)==0)
            {
                _mask0+=2;
                // The coordinate comes back as one raw string; nothing here splits it into
                // numbers.
                _coordinate = GetLuaTableString(_lt, "coordinate");
            }
            return _coordinate;
        }
        set{
            if((_mask0>>1&1)==0)
            {
                _mask0+=2;
            }
            _coordinate = value;
        }
    }

private int _mask0 = 0;
private string _coordinate;
}
