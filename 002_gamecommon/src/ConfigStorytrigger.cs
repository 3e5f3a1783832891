/// <summary>
/// Represents a story trigger row that is made entirely of string columns apart from the int ID:
/// trigger, Desc, conditionName, conditionParam and ActionList. Each getter fetches its column from
/// _lt through GetLuaTableString once, records that in _mask0 with bits 2 through 32, and then
/// returns the cached string. Setters set the same bit, so an assigned value sticks.
/// </summary>
public class ConfigStorytrigger : ConfigBase
{
    private int _mask0;
    // ID
    public override int ID
    {
        get 
        {
            if ((_mask0 & 1) == 0)
            {
                _mask0 += 1;
                _ID = this.GetLuaTableValueTemplete<int>(_lt, "ID");
            }
            return _ID;
        }
        set
        {
            _mask0 += ((_mask0 & 1) == 0) ? 1 : 0;
            _ID = value;
        }
    }
    // 触发器唯一标识
    private string _trigger;
    public string trigger
    {
        get 
        {
            if ((_mask0 & 2) == 0)
            {
                _mask0 += 2;
                // Nothing here checks that the identifier is unique; two rows can hold the same
                // string.
                _trigger = GetLuaTableString(_lt, "trigger");
            }
            return _trigger;
        }
        set
        {
            _mask0 += ((_mask0 & 2) == 0) ? 2 : 0;
            _trigger = value;
        }
    }
    // 描述
    private string _Desc;
    public string Desc
    {
        get 
        {
            if ((_mask0 & 4) == 0)
            {
                _mask0 += 4;
                _Desc = GetLuaTableString(_lt, "Desc");
            }
            return _Desc;
        }
        set
        {
            _mask0 += ((_mask0 & 4) == 0) ? 4 : 0;
            _Desc = value;
        }
    }
    // 条件类型
    private string _conditionName;
    public string conditionName
    {
        get 
        {
            if ((_mask0 & 8) == 0)
            {
                _mask0 += 8;
                // The condition type and its parameter are separate raw strings; nothing here
                // checks that they fit together.
                _conditionName = GetLuaTableString(_lt, "conditionName");
            }
            return _conditionName;
        }
        set
        {
            _mask0 += ((_mask0 & 8) == 0) ? 8 : 0;
            _conditionName = value;
        }
    }
    // 条件参数
    private string _conditionParam;
    public string conditionParam
    {
        get 
        {
            if ((_mask0 & 16) == 0)
            {
                _mask0 += 16;
                // Kept unparsed, so any numbers in the parameter stay text until a caller converts
                // them.
                _conditionParam = GetLuaTableString(_lt, "conditionParam");
            }
            return _conditionParam;
        }
        set
        {
            _mask0 += ((_mask0 & 16) == 0) ? 16 : 0;
            _conditionParam = value;
        }
    }
    // 动作列表
    private string _ActionList;
    public string ActionList
    {
        get 
        {
            if ((_mask0 & 32) == 0)
            {
                _mask0 += 32;
                // ActionList is one string, not a list; callers have to split it into actions
                // themselves.
                _ActionList = GetLuaTableString(_lt, "ActionList");
            }
            return _ActionList;
        }
        set
        {
            _mask0 += ((_mask0 & 32) == 0) ? 32 : 0;
            _ActionList = value;
        }
    }
}
