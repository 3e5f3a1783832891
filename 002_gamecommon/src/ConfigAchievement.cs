
/// <summary>
/// A config row of four lazily read properties: ID and AchieveType are ints, and Name and TaskList
/// are strings. Each getter fetches its key from _lt once, flagged by its bit in _mask0. A setter
/// marks the same bit, so the table value is skipped from then on.
/// </summary>
public class ConfigAchievement : ConfigBase
{
    #region 自定义字段
    /// <summary>
    /// Bits 0 to 3 are in use, one per property in declaration order.
    /// </summary>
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

    private int _AchieveType;
    public int AchieveType
    {
        get
        {
            if ((_mask0 & 0x4) == 0) { _mask0 |= 1 << 2; _AchieveType = GetLuaTableValueTemplete<int>(_lt, "AchieveType"); }
            return _AchieveType;
        }
        set
        {
            if ((_mask0 & 0x4) == 0) { _mask0 |= 1 << 2; }
            _AchieveType = value;
        }
    }

    private string _TaskList;
    public string TaskList
    {
        get
        {
            // TaskList is returned as the raw table string; this class does no splitting of it.
            if ((_mask0 & 0x8) == 0) { _mask0 |= 1 << 3; _TaskList = GetLuaTableString(_lt, "TaskList"); }
            return _TaskList;
        }
        set
        {
            if ((_mask0 & 0x8) == 0) { _mask0 |= 1 << 3; }
            _TaskList = value;
        }
    }
    #endregion

}
