
/// <summary>
/// A config row with only an ID, which is read lazily from the Lua table on first access and cached
/// through bit 0 of _mask0.
/// </summary>
public class ConfigAccuseforbid : ConfigBase
{
    #region 自定义字段
    private int _mask0;

    public override int ID
    {
        get
        {
            if ((_mask0 & 0x1) == 0) { _mask0 |= 1 << 0; _ID = GetLuaTableValueTemplete<int>(_lt, "ID"); }
            return _ID;
        }
        set
        {
            if ((_mask0 & 0x1) == 0) { _mask0 |= 1 << 0; }
            _ID = value;
        }
    }
    #endregion

}
