/// <summary>
/// Gives typed access to one row of a Lua config table holding sixteen columns: ID, a run of int
/// limits and costs, and one float, WelFareA. Each property is loaded lazily. The getter checks its
/// bit in _mask0. If the bit is clear, the getter sets it, reads the column whose key is the
/// property's own name from _lt, and caches the value in its backing field. Setters set the same
/// bit before assigning, so an explicit value shadows the table for the life of the instance. No
/// property depends on another, and _mask0 is the only state they share.
/// </summary>
public class ConfigGuildlevelconfig:ConfigBase
{    
    /// <summary>
    /// Bits 0x01 through 0x8000 are used, one per property in declaration order, so a fully loaded
    /// instance has _mask0 equal to 0xFFFF.
    /// </summary>
    private int _mask0;
    public override int ID 
    {
        get
        {
            if((_mask0&0x00000001)==0)
            {
                // Setting the bit with += gives the same result as |= only inside this branch,
                // where the bit is known to be clear. A second add would carry into 0x02 and mark
                // GuildMemberLimit as loaded.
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
    
    private int _GuildMemberLimit;
    public int GuildMemberLimit 
    {
        get
        {
            if((_mask0&0x00000002)==0)
            {
                _mask0+=0x00000002;
                // Example: if ID was read first, the mask is 1. Reading GuildMemberLimit checks 1
                // & 2, finds 0, makes the mask 3 and loads the column.
                _GuildMemberLimit = GetLuaTableValueTemplete<int>(_lt, "GuildMemberLimit");
            }
            return _GuildMemberLimit;
        }
        set
        {
            if((_mask0&0x00000002)==0)
            {
                _mask0+=0x00000002;
            }
            _GuildMemberLimit=value;
        }
    }
    
    private int _GuildMoneyLimit;
    public int GuildMoneyLimit 
    {
        get
        {
            if((_mask0&0x00000004)==0)
            {
                _mask0+=0x00000004;
                // Each int column goes through GetLuaTableValueTemplete<int>, and the key passed
                // is the literal property name.
                _GuildMoneyLimit = GetLuaTableValueTemplete<int>(_lt, "GuildMoneyLimit");
            }
            return _GuildMoneyLimit;
        }
        set
        {
            if((_mask0&0x00000004)==0)
            {
                _mask0+=0x00000004;
            }
            _GuildMoneyLimit=value;
        }
    }
    
    private int _UpgradeCost;
    public int UpgradeCost 
    {
        get
        {
            if((_mask0&0x00000008)==0)
            {
                _mask0+=0x00000008;
                _UpgradeCost = GetLuaTableValueTemplete<int>(_lt, "UpgradeCost");
            }
            return _UpgradeCost;
        }
        set
        {
            if((_mask0&0x00000008)==0)
            {
                _mask0+=0x00000008;
            }
            _UpgradeCost=value;
        }
    }
    
    private int _DailyCost;
    public int DailyCost 
    {
        get
        {
            if((_mask0&0x00000010)==0)
            {
                _mask0+=0x00000010;
                _DailyCost = GetLuaTableValueTemplete<int>(_lt, "DailyCost");
            }
            return _DailyCost;
        }
        set
        {
            if((_mask0&0x00000010)==0)
            {
                _mask0+=0x00000010;
            }
            _DailyCost=value;
        }
    }
    
    private float _WelFareA;
    public float WelFareA 
    {
        get
        {
            if((_mask0&0x00000020)==0)
            {
                _mask0+=0x00000020;
                // Only this column uses the float instantiation of the generic reader. The type
                // argument must agree with the float field it fills.
                _WelFareA = GetLuaTableValueTemplete<float>(_lt, "WelFareA");
            }
            return _WelFareA;
        }
        set
        {
            // Writing WelFareA before any read leaves the Lua value unread, and the getter then
            // returns the written float.
            if((_mask0&0x00000020)==0)
            {
                _mask0+=0x00000020;
            }
            _WelFareA=value;
        }
    }
    
    private int _MasterLimit;
    public int MasterLimit 
    {
        get
        {
            if((_mask0&0x00000040)==0)
            {
                _mask0+=0x00000040;
                _MasterLimit = GetLuaTableValueTemplete<int>(_lt, "MasterLimit");
            }
            return _MasterLimit;
        }
        set
        {
            if((_mask0&0x00000040)==0)
            {
                _mask0+=0x00000040;
            }
            // Example: setting MasterLimit to 2 on a fresh instance makes _mask0 0x40 and stores
            // 2. A later get skips the lookup and returns 2.
            _MasterLimit=value;
        }
    }
    
    private int _ViceMasterLimit;
    public int ViceMasterLimit 
    {
        get
        {
            if((_mask0&0x00000080)==0)
            {
                _mask0+=0x00000080;
                _ViceMasterLimit = GetLuaTableValueTemplete<int>(_lt, "ViceMasterLimit");
            }
            return _ViceMasterLimit;
        }
        set
        {
            if((_mask0&0x00000080)==0)
            {
                _mask0+=0x00000080;
            }
            _ViceMasterLimit=value;
        }
    }
    
    private int _ElderLimit;
    public int ElderLimit 
    {
        get
        {
            if((_mask0&0x00000100)==0)
            {
                _mask0+=0x00000100;
                // From here the bits move past the low byte: ElderLimit is 0x100, EliteLimit is
                // 0x200 and MemberLimit is 0x400.
                _ElderLimit = GetLuaTableValueTemplete<int>(_lt, "ElderLimit");
            }
            return _ElderLimit;
        }
        set
        {
            if((_mask0&0x00000100)==0)
            {
                _mask0+=0x00000100;
            }
            _ElderLimit=value;
        }
    }
    
    private int _EliteLimit;
    public int EliteLimit 
    {
        get
        {
            if((_mask0&0x00000200)==0)
            {
                _mask0+=0x00000200;
                _EliteLimit = GetLuaTableValueTemplete<int>(_lt, "EliteLimit");
            }
            return _EliteLimit;
        }
        set
        {
            if((_mask0&0x00000200)==0)
            {
                _mask0+=0x00000200;
            }
            _EliteLimit=value;
        }
    }
    
    private int _MemberLimit;
    public int MemberLimit 
    {
        get
        {
            if((_mask0&0x00000400)==0)
            {
                _mask0+=0x00000400;
                _MemberLimit = GetLuaTableValueTemplete<int>(_lt, "MemberLimit");
            }
            return _MemberLimit;
        }
        set
        {
            if((_mask0&0x00000400)==0)
            {
                _mask0+=0x00000400;
            }
            _MemberLimit=value;
        }
    }
    
    private int _NeiGongLevel;
    public int NeiGongLevel 
    {
        get
        {
            if((_mask0&0x00000800)==0)
            {
                _mask0+=0x00000800;
                _NeiGongLevel = GetLuaTableValueTemplete<int>(_lt, "NeiGongLevel");
            }
            return _NeiGongLevel;
        }
        set
        {
            if((_mask0&0x00000800)==0)
            {
                _mask0+=0x00000800;
            }
            _NeiGongLevel=value;
        }
    }
    
    private int _DailyKickOutLimit;
    public int DailyKickOutLimit 
    {
        get
        {
            if((_mask0&0x00001000)==0)
            {
                _mask0+=0x00001000;
                // After the first get, the table is not read again for this key, so later reads
                // return the cached int.
                _DailyKickOutLimit = GetLuaTableValueTemplete<int>(_lt, "DailyKickOutLimit");
            }
            return _DailyKickOutLimit;
        }
        set
        {
            if((_mask0&0x00001000)==0)
            {
                _mask0+=0x00001000;
            }
            _DailyKickOutLimit=value;
        }
    }
    
    private int _ActTimesPerWeek;
    public int ActTimesPerWeek 
    {
        get
        {
            if((_mask0&0x00002000)==0)
            {
                _mask0+=0x00002000;
                _ActTimesPerWeek = GetLuaTableValueTemplete<int>(_lt, "ActTimesPerWeek");
            }
            return _ActTimesPerWeek;
        }
        set
        {
            if((_mask0&0x00002000)==0)
            {
                _mask0+=0x00002000;
            }
            _ActTimesPerWeek=value;
        }
    }
    
    private int _ApprenticeLimit;
    public int ApprenticeLimit 
    {
        get
        {
            if((_mask0&0x00004000)==0)
            {
                _mask0+=0x00004000;
                // The setter and getter agree on bit 0x4000. If they used different bits, a later
                // get would overwrite an assigned value with the table's.
                _ApprenticeLimit = GetLuaTableValueTemplete<int>(_lt, "ApprenticeLimit");
            }
            return _ApprenticeLimit;
        }
        set
        {
            if((_mask0&0x00004000)==0)
            {
                _mask0+=0x00004000;
            }
            _ApprenticeLimit=value;
        }
    }
    
    private int _GuildHealth;
    public int GuildHealth 
    {
        get
        {
            if((_mask0&0x00008000)==0)
            {
                _mask0+=0x00008000;
                // GuildHealth holds the highest bit in use, 0x8000. A seventeenth column would
                // take 0x10000.
                _GuildHealth = GetLuaTableValueTemplete<int>(_lt, "GuildHealth");
            }
            return _GuildHealth;
        }
        set
        {
            if((_mask0&0x00008000)==0)
            {
                _mask0+=0x00008000;
            }
            _GuildHealth=value;
        }
    }
}
