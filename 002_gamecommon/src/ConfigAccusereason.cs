
/// <summary>
/// A config row with an int ID and a string ClassID, each loaded from the Lua table on first read
/// and then cached. Bits 0 and 1 of _mask0 track which of them have been loaded or set.
/// </summary>
public class ConfigAccusereason : ConfigBase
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

    private string _ClassID;
    public string ClassID
    {
        get
        {
            if ((_mask0 & 0x2) == 0) { _mask0 |= 1 << 1; _ClassID = GetLuaTableString(_lt, "ClassID"); }
            return _ClassID;
        }
        set
        {
            if ((_mask0 & 0x2) == 0) { _mask0 |= 1 << 1; }
            _ClassID = value;
        }
    }
    #endregion

}
