/// <summary>
/// Exposes one row of a Lua config table as twenty lazily loaded properties: ID, the string
/// PostName, the float WelFareB, and a long run of int columns from AppointMaster to LandSignup.
/// The getter of each property checks a dedicated bit of _mask0. When the bit is clear, the getter
/// sets it, reads the column keyed by the property name from _lt with GetLuaTableString or
/// GetLuaTableValueTemplete, and caches it. Setters set the bit too, so an assigned value is kept
/// and the table entry is skipped. _mask0 is the only state shared between properties, and reads
/// and writes may come in any order.
/// </summary>
public class ConfigGuildpermissionconfig:ConfigBase
{    
    /// <summary>
    /// Twenty bits, 0x01 to 0x80000, are used in declaration order. A fully loaded instance holds
    /// 0xFFFFF, well within an int.
    /// </summary>
    private int _mask0;
    public override int ID 
    {
        get
        {
            if((_mask0&0x00000001)==0)
            {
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
    
    private string _PostName;
    public string PostName 
    {
        get
        {
            if((_mask0&0x00000002)==0)
            {
                _mask0+=0x00000002;
                // PostName is the one string column, so it uses GetLuaTableString. Its field stays
                // null until it is read or set.
                _PostName = GetLuaTableString(_lt, "PostName");
            }
            return _PostName;
        }
        set
        {
            if((_mask0&0x00000002)==0)
            {
                _mask0+=0x00000002;
            }
            _PostName=value;
        }
    }
    
    private int _Order;
    public int Order 
    {
        get
        {
            if((_mask0&0x00000004)==0)
            {
                _mask0+=0x00000004;
                // Example: reading ID and then Order on a fresh instance leaves _mask0 at 0x1 +
                // 0x4 = 0x5, with PostName's bit 0x2 still clear.
                _Order = GetLuaTableValueTemplete<int>(_lt, "Order");
            }
            return _Order;
        }
        set
        {
            if((_mask0&0x00000004)==0)
            {
                _mask0+=0x00000004;
            }
            _Order=value;
        }
    }
    
    private float _WelFareB;
    public float WelFareB 
    {
        get
        {
            if((_mask0&0x00000008)==0)
            {
                _mask0+=0x00000008;
                // WelFareB is fetched with the float instantiation, matching its float field. The
                // other value columns here use int.
                _WelFareB = GetLuaTableValueTemplete<float>(_lt, "WelFareB");
            }
            return _WelFareB;
        }
        set
        {
            if((_mask0&0x00000008)==0)
            {
                // The bit is set even when the value is written first, so a later get returns the
                // written float rather than loading the column.
                _mask0+=0x00000008;
            }
            _WelFareB=value;
        }
    }
    
    private int _AppointMaster;
    public int AppointMaster 
    {
        get
        {
            if((_mask0&0x00000010)==0)
            {
                _mask0+=0x00000010;
                // The bit is set before the lookup, so a lookup that throws is not retried. Later
                // gets return the field unchanged, which is 0 if it was never assigned.
                _AppointMaster = GetLuaTableValueTemplete<int>(_lt, "AppointMaster");
            }
            return _AppointMaster;
        }
        set
        {
            if((_mask0&0x00000010)==0)
            {
                _mask0+=0x00000010;
            }
            _AppointMaster=value;
        }
    }
    
    private int _AppointViceMaster;
    public int AppointViceMaster 
    {
        get
        {
            if((_mask0&0x00000020)==0)
            {
                _mask0+=0x00000020;
                _AppointViceMaster = GetLuaTableValueTemplete<int>(_lt, "AppointViceMaster");
            }
            return _AppointViceMaster;
        }
        set
        {
            if((_mask0&0x00000020)==0)
            {
                _mask0+=0x00000020;
            }
            _AppointViceMaster=value;
        }
    }
    
    private int _AppointElder;
    public int AppointElder 
    {
        get
        {
            if((_mask0&0x00000040)==0)
            {
                // The Appoint columns take consecutive bits, 0x10 through 0x200, one per column in
                // the order declared.
                _mask0+=0x00000040;
                _AppointElder = GetLuaTableValueTemplete<int>(_lt, "AppointElder");
            }
            return _AppointElder;
        }
        set
        {
            if((_mask0&0x00000040)==0)
            {
                _mask0+=0x00000040;
            }
            _AppointElder=value;
        }
    }
    
    private int _AppointElite;
    public int AppointElite 
    {
        get
        {
            if((_mask0&0x00000080)==0)
            {
                _mask0+=0x00000080;
                _AppointElite = GetLuaTableValueTemplete<int>(_lt, "AppointElite");
            }
            return _AppointElite;
        }
        set
        {
            if((_mask0&0x00000080)==0)
            {
                _mask0+=0x00000080;
            }
            _AppointElite=value;
        }
    }
    
    private int _AppointMember;
    public int AppointMember 
    {
        get
        {
            if((_mask0&0x00000100)==0)
            {
                _mask0+=0x00000100;
                // Each getter reads only its own key. Nothing here checks the values or relates
                // one column to another.
                _AppointMember = GetLuaTableValueTemplete<int>(_lt, "AppointMember");
            }
            return _AppointMember;
        }
        set
        {
            if((_mask0&0x00000100)==0)
            {
                _mask0+=0x00000100;
            }
            _AppointMember=value;
        }
    }
    
    private int _AppointLearner;
    public int AppointLearner 
    {
        get
        {
            if((_mask0&0x00000200)==0)
            {
                _mask0+=0x00000200;
                _AppointLearner = GetLuaTableValueTemplete<int>(_lt, "AppointLearner");
            }
            return _AppointLearner;
        }
        set
        {
            if((_mask0&0x00000200)==0)
            {
                _mask0+=0x00000200;
            }
            _AppointLearner=value;
        }
    }
    
    private int _ReceiveMember;
    public int ReceiveMember 
    {
        get
        {
            if((_mask0&0x00000400)==0)
            {
                _mask0+=0x00000400;
                _ReceiveMember = GetLuaTableValueTemplete<int>(_lt, "ReceiveMember");
            }
            return _ReceiveMember;
        }
        set
        {
            // Example: assigning ReceiveMember = 1 on a fresh instance sets 0x400 and stores 1.
            // The Lua value for it is then never read.
            if((_mask0&0x00000400)==0)
            {
                _mask0+=0x00000400;
            }
            _ReceiveMember=value;
        }
    }
    
    private int _AutoReceiveMember;
    public int AutoReceiveMember 
    {
        get
        {
            if((_mask0&0x00000800)==0)
            {
                _mask0+=0x00000800;
                _AutoReceiveMember = GetLuaTableValueTemplete<int>(_lt, "AutoReceiveMember");
            }
            return _AutoReceiveMember;
        }
        set
        {
            if((_mask0&0x00000800)==0)
            {
                _mask0+=0x00000800;
            }
            _AutoReceiveMember=value;
        }
    }
    
    private int _ExpellMember;
    public int ExpellMember 
    {
        get
        {
            if((_mask0&0x00001000)==0)
            {
                _mask0+=0x00001000;
                // The key string is exactly the property name, ExpellMember. Renaming the property
                // without changing this literal would leave it reading the old key.
                _ExpellMember = GetLuaTableValueTemplete<int>(_lt, "ExpellMember");
            }
            return _ExpellMember;
        }
        set
        {
            if((_mask0&0x00001000)==0)
            {
                _mask0+=0x00001000;
            }
            _ExpellMember=value;
        }
    }
    
    private int _RenameGuild;
    public int RenameGuild 
    {
        get
        {
            if((_mask0&0x00002000)==0)
            {
                _mask0+=0x00002000;
                // Once bit 0x2000 is set it is never cleared, so this column is loaded at most
                // once per instance.
                _RenameGuild = GetLuaTableValueTemplete<int>(_lt, "RenameGuild");
            }
            return _RenameGuild;
        }
        set
        {
            if((_mask0&0x00002000)==0)
            {
                _mask0+=0x00002000;
            }
            _RenameGuild=value;
        }
    }
    
    private int _ChangePurpose;
    public int ChangePurpose 
    {
        get
        {
            if((_mask0&0x00004000)==0)
            {
                _mask0+=0x00004000;
                _ChangePurpose = GetLuaTableValueTemplete<int>(_lt, "ChangePurpose");
            }
            return _ChangePurpose;
        }
        set
        {
            if((_mask0&0x00004000)==0)
            {
                _mask0+=0x00004000;
            }
            _ChangePurpose=value;
        }
    }
    
    private int _HouseDestroy;
    public int HouseDestroy 
    {
        get
        {
            if((_mask0&0x00008000)==0)
            {
                _mask0+=0x00008000;
                // Trace: with _mask0 at 0x5, reading HouseDestroy tests 0x5 & 0x8000, gets 0, and
                // raises the mask to 0x8005 before loading.
                _HouseDestroy = GetLuaTableValueTemplete<int>(_lt, "HouseDestroy");
            }
            return _HouseDestroy;
        }
        set
        {
            if((_mask0&0x00008000)==0)
            {
                _mask0+=0x00008000;
            }
            _HouseDestroy=value;
        }
    }
    
    private int _SendMessage;
    public int SendMessage 
    {
        get
        {
            if((_mask0&0x00010000)==0)
            {
                _mask0+=0x00010000;
                // SendMessage takes 0x10000, the first bit above the low sixteen.
                _SendMessage = GetLuaTableValueTemplete<int>(_lt, "SendMessage");
            }
            return _SendMessage;
        }
        set
        {
            if((_mask0&0x00010000)==0)
            {
                _mask0+=0x00010000;
            }
            _SendMessage=value;
        }
    }
    
    private int _ForbidSpeak;
    public int ForbidSpeak 
    {
        get
        {
            if((_mask0&0x00020000)==0)
            {
                _mask0+=0x00020000;
                _ForbidSpeak = GetLuaTableValueTemplete<int>(_lt, "ForbidSpeak");
            }
            return _ForbidSpeak;
        }
        set
        {
            if((_mask0&0x00020000)==0)
            {
                // Adding the bit is the same as OR only because this branch runs when the bit is
                // clear. Repeating the add would carry into Upgrade's 0x40000.
                _mask0+=0x00020000;
            }
            _ForbidSpeak=value;
        }
    }
    
    private int _Upgrade;
    public int Upgrade 
    {
        get
        {
            if((_mask0&0x00040000)==0)
            {
                _mask0+=0x00040000;
                // Upgrade's setter and getter share bit 0x40000, so both must change together if
                // the bits are renumbered.
                _Upgrade = GetLuaTableValueTemplete<int>(_lt, "Upgrade");
            }
            return _Upgrade;
        }
        set
        {
            if((_mask0&0x00040000)==0)
            {
                _mask0+=0x00040000;
            }
            _Upgrade=value;
        }
    }
    
    private int _LandSignup;
    public int LandSignup 
    {
        get
        {
            if((_mask0&0x00080000)==0)
            {
                _mask0+=0x00080000;
                // LandSignup holds the highest bit in use, 0x80000. Further columns would continue
                // at 0x100000.
                _LandSignup = GetLuaTableValueTemplete<int>(_lt, "LandSignup");
            }
            return _LandSignup;
        }
        set
        {
            if((_mask0&0x00080000)==0)
            {
                _mask0+=0x00080000;
            }
            _LandSignup=value;
        }
    }
}
