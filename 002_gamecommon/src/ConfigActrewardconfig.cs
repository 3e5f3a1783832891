
/// <summary>
/// A config row holding an ID, an int ActPointVal, a string RewardList and an int TeamLimit, each
/// read from the Lua table _lt the first time it is needed. Bits 0 to 3 of _mask0 record whether
/// each property is already loaded or assigned, so the table is read at most once per property.
/// </summary>
public class ConfigActrewardconfig : ConfigBase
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

    private int _ActPointVal;
    public int ActPointVal
    {
        get
        {
            if ((_mask0 & 0x2) == 0) { _mask0 |= 1 << 1; _ActPointVal = GetLuaTableValueTemplete<int>(_lt, "ActPointVal"); }
            return _ActPointVal;
        }
        set
        {
            if ((_mask0 & 0x2) == 0) { _mask0 |= 1 << 1; }
            _ActPointVal = value;
        }
    }

    private string _RewardList;
    public string RewardList
    {
        get
        {
            // Bit numbers are local to each class. RewardList is bit 2 here because it is the
            // third property declared.
            if ((_mask0 & 0x4) == 0) { _mask0 |= 1 << 2; _RewardList = GetLuaTableString(_lt, "RewardList"); }
            return _RewardList;
        }
        set
        {
            if ((_mask0 & 0x4) == 0) { _mask0 |= 1 << 2; }
            _RewardList = value;
        }
    }

    private int _TeamLimit;
    public int TeamLimit
    {
        get
        {
            if ((_mask0 & 0x8) == 0) { _mask0 |= 1 << 3; _TeamLimit = GetLuaTableValueTemplete<int>(_lt, "TeamLimit"); }
            return _TeamLimit;
        }
        set
        {
            if ((_mask0 & 0x8) == 0) { _mask0 |= 1 << 3; }
            _TeamLimit = value;
        }
    }
    #endregion

}
