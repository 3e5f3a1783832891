/// <summary>
/// Exposes one row of a Lua config table as typed properties that read their column from the
/// inherited _lt table only on first access and then serve the cached field. Each property has one
/// bit in _mask0 that marks it as loaded: ID uses 1, State 2, level 4, and so on up to ExtraFight
/// at 512, so a fully read row holds 1023. A setter sets the same bit, so a value assigned before
/// the first read is never replaced from the table. Numeric columns go through
/// GetLuaTableValueTemplete&lt;int&gt; and text columns through GetLuaTableString.
/// </summary>
public class ConfigStatelevel : ConfigBase
{
    /// <summary>
    /// Holds one loaded-flag bit per property. It starts at zero, so every property reads the table
    /// on its first get. A bit is only added when it is clear, so += acts as a bitwise OR and never
    /// carries into a neighbouring bit. Example: reading State and then level gives 2 + 4 = 6; a
    /// later ID read sees 6 &amp; 1 == 0 and makes the mask 7.
    /// </summary>
    private int _mask0;
    // ID
    public override int ID
    {
        get 
        {
            if ((_mask0 & 1) == 0)
            {
                _mask0 += 1;
                // Stores into the inherited _ID field rather than a field declared in this class.
                _ID = this.GetLuaTableValueTemplete<int>(_lt, "ID");
            }
            return _ID;
        }
        set
        {
            // Marks the bit even when it was already set, without adding it twice, which keeps the
            // mask in range. From here on the getter returns the assigned value.
            _mask0 += ((_mask0 & 1) == 0) ? 1 : 0;
            _ID = value;
        }
    }
    // 奇门重数
    private int _State;
    public int State
    {
        get 
        {
            if ((_mask0 & 2) == 0)
            {
                _mask0 += 2;
                _State = this.GetLuaTableValueTemplete<int>(_lt, "State");
            }
            return _State;
        }
        set
        {
            _mask0 += ((_mask0 & 2) == 0) ? 2 : 0;
            _State = value;
        }
    }
    // 该重下的级数
    private int _level;
    public int level
    {
        get 
        {
            if ((_mask0 & 4) == 0)
            {
                _mask0 += 4;
                _level = this.GetLuaTableValueTemplete<int>(_lt, "level");
            }
            return _level;
        }
        set
        {
            _mask0 += ((_mask0 & 4) == 0) ? 4 : 0;
            _level = value;
        }
    }
    // 例 “开门”
    private string _StateName;
    public string StateName
    {
        get 
        {
            if ((_mask0 & 8) == 0)
            {
                _mask0 += 8;
                _StateName = GetLuaTableString(_lt, "StateName");
            }
            return _StateName;
        }
        set
        {
            _mask0 += ((_mask0 & 8) == 0) ? 8 : 0;
            _StateName = value;
        }
    }
    // 奇门开到几级
    private string _StateNamePlus;
    public string StateNamePlus
    {
        get 
        {
            if ((_mask0 & 16) == 0)
            {
                _mask0 += 16;
                _StateNamePlus = GetLuaTableString(_lt, "StateNamePlus");
            }
            return _StateNamePlus;
        }
        set
        {
            _mask0 += ((_mask0 & 16) == 0) ? 16 : 0;
            _StateNamePlus = value;
        }
    }
    // 解锁后伙伴ID
    private string _TowerDemonId;
    public string TowerDemonId
    {
        get 
        {
            if ((_mask0 & 32) == 0)
            {
                _mask0 += 32;
                _TowerDemonId = GetLuaTableString(_lt, "TowerDemonId");
            }
            return _TowerDemonId;
        }
        set
        {
            _mask0 += ((_mask0 & 32) == 0) ? 32 : 0;
            _TowerDemonId = value;
        }
    }
    // 当前等级开启费用
    private string _Cost;
    public string Cost
    {
        get 
        {
            if ((_mask0 & 64) == 0)
            {
                _mask0 += 64;
                _Cost = GetLuaTableString(_lt, "Cost");
            }
            return _Cost;
        }
        set
        {
            _mask0 += ((_mask0 & 64) == 0) ? 64 : 0;
            _Cost = value;
        }
    }
    // 等级全成后的增加属性，例12_1_10000,属性类型_是否为千分比_数值
    private string _AddAttribute;
    public string AddAttribute
    {
        get 
        {
            if ((_mask0 & 128) == 0)
            {
                _mask0 += 128;
                // The column is kept as one raw string; nothing here splits it into its parts.
                _AddAttribute = GetLuaTableString(_lt, "AddAttribute");
            }
            return _AddAttribute;
        }
        set
        {
            _mask0 += ((_mask0 & 128) == 0) ? 128 : 0;
            _AddAttribute = value;
        }
    }
    // 对应icon
    private string _Icon;
    public string Icon
    {
        get 
        {
            if ((_mask0 & 256) == 0)
            {
                _mask0 += 256;
                _Icon = GetLuaTableString(_lt, "Icon");
            }
            return _Icon;
        }
        set
        {
            _mask0 += ((_mask0 & 256) == 0) ? 256 : 0;
            _Icon = value;
        }
    }
    // 对应多出来的战力，每重一份，共八份
    private string _ExtraFight;
    public string ExtraFight
    {
        get 
        {
            if ((_mask0 & 512) == 0)
            {
                _mask0 += 512;
                _ExtraFight = GetLuaTableString(_lt, "ExtraFight");
            }
            return _ExtraFight;
        }
        set
        {
            _mask0 += ((_mask0 & 512) == 0) ? 512 : 0;
            _ExtraFight = value;
        }
    }
}
