
/// <summary>
/// Holds one config row as typed properties that are read lazily from the Lua table _lt. Each
/// property has its own bit in _mask0. The first get sets the bit and loads the value, and later
/// gets return the cached field. A set also sets the bit, so a value assigned in code is never
/// overwritten by a later table read.
/// </summary>
public class ConfigAbroadpayactproduct : ConfigBase
{
    #region 自定义字段
    /// <summary>
    /// Bit n (1 &lt;&lt; n) marks property n as loaded or assigned. Bits 0 to 6 are in use here;
    /// for example, 0x40 equals 1 &lt;&lt; 6, which is the bit for MailId.
    /// </summary>
    private int _mask0;

    public override int ID
    {
        get
        {
            // ID overrides the base property and keeps its value in _ID, which is fetched from the
            // table key "ID" on first read.
            if ((_mask0 & 0x1) == 0) { _mask0 |= 1 << 0; _ID = GetLuaTableValueTemplete<int>(_lt, "ID"); }
            return _ID;
        }
        set
        {
            if ((_mask0 & 0x1) == 0) { _mask0 |= 1 << 0; }
            _ID = value;
        }
    }

    private string _Name;
    public string Name
    {
        get
        {
            if ((_mask0 & 0x2) == 0) { _mask0 |= 1 << 1; _Name = GetLuaTableString(_lt, "Name"); }
            return _Name;
        }
        set
        {
            if ((_mask0 & 0x2) == 0) { _mask0 |= 1 << 1; }
            _Name = value;
        }
    }

    private string _Desc;
    public string Desc
    {
        get
        {
            if ((_mask0 & 0x4) == 0) { _mask0 |= 1 << 2; _Desc = GetLuaTableString(_lt, "Desc"); }
            return _Desc;
        }
        set
        {
            if ((_mask0 & 0x4) == 0) { _mask0 |= 1 << 2; }
            _Desc = value;
        }
    }

    private string _RewardList;
    public string RewardList
    {
        get
        {
            if ((_mask0 & 0x8) == 0) { _mask0 |= 1 << 3; _RewardList = GetLuaTableString(_lt, "RewardList"); }
            return _RewardList;
        }
        set
        {
            if ((_mask0 & 0x8) == 0) { _mask0 |= 1 << 3; }
            _RewardList = value;
        }
    }

    private string _StartTime;
    public string StartTime
    {
        get
        {
            if ((_mask0 & 0x10) == 0) { _mask0 |= 1 << 4; _StartTime = GetLuaTableString(_lt, "StartTime"); }
            return _StartTime;
        }
        set
        {
            if ((_mask0 & 0x10) == 0) { _mask0 |= 1 << 4; }
            _StartTime = value;
        }
    }

    private string _EndTime;
    public string EndTime
    {
        get
        {
            if ((_mask0 & 0x20) == 0) { _mask0 |= 1 << 5; _EndTime = GetLuaTableString(_lt, "EndTime"); }
            return _EndTime;
        }
        set
        {
            if ((_mask0 & 0x20) == 0) { _mask0 |= 1 << 5; }
            _EndTime = value;
        }
    }

    private int _MailId;
    public int MailId
    {
        get
        {
            if ((_mask0 & 0x40) == 0) { _mask0 |= 1 << 6; _MailId = GetLuaTableValueTemplete<int>(_lt, "MailId"); }
            return _MailId;
        }
        set
        {
            // Setting the bit before the store means a set that comes before any get skips the
            // table. Setting MailId = 5 and then reading it returns 5.
            if ((_mask0 & 0x40) == 0) { _mask0 |= 1 << 6; }
            _MailId = value;
        }
    }
    #endregion

}
