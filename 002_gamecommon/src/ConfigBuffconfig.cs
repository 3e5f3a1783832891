//auto generate by the tool,don't change it! 
using System.Collections.Generic;

/// <summary>
/// buff属性
/// </summary>
public class ConfigBuffconfig : ConfigBase
{
    /// <summary>
    /// Load flags for the properties of this class: bit n set means that property already holds its
    /// value. The value came either from one read of _lt or from the setter. Bit 0 is ID, bit 1 is
    /// Name, and so on up to bit 31 for EffectShowType. A new instance starts at 0, so each
    /// property reads the table on its first get.
    /// </summary>
    private int _mask0;
    /// <summary>
    /// A second flag word is needed because the 32 bits of _mask0 are all in use. Only bit 0 is
    /// used here, for scale.
    /// </summary>
    private int _mask1;

    //ID
    public override int ID
    {
        // ID overrides the base property and caches into the inherited _ID field. Any base-class
        // code that reads ID therefore goes through this lazy load too.
        get
        {
            // The flag is added before the table read, so the read happens at most once per
            // instance. If the read throws, the bit stays set and later gets return 0 without
            // retrying. Adding 1 works like a bitwise OR only because the test has just shown the
            // bit is clear.
            if ((_mask0  & 1) == 0) {_mask0 += 1; _ID = (int) GetLuaTableValueTemplete<int>(_lt, "ID");}
            return _ID;
        }
        set
        {
            // Setting marks the value as loaded without reading the table, so a later get never
            // overwrites an assigned value. If ID is assigned before its first get, the table's ID
            // is never read.
            if ((_mask0  & 1) == 0) {_mask0 += 1;}
            _ID = value;
        }
    }

    //buff名字
    private string _Name;
    public string Name
    {
        get
        {
            // Example: on a new instance _mask0 is 0, so (0 >> 1 & 1) is 0. The mask becomes 2 and
            // Name is read with GetLuaTableString. A later ID get then sees 2 & 1 == 0, loads ID
            // and raises the mask to 3. Shift binds tighter than &, so no extra parentheses are
            // needed.
            if ((_mask0  >> 1 & 1) == 0) {_mask0 += 2; _Name = (string) GetLuaTableString(_lt, "Name");}
            return _Name;
        }
        set
        {
            // Assigning null still sets the bit, so the getter then keeps returning null instead
            // of reloading from the table.
            if ((_mask0  >> 1 & 1) == 0) {_mask0 += 2;}
            _Name = value;
        }
    }

    //组ID
    private int _GroupId;
    public int GroupId
    {
        get
        {
            // Every property repeats one pattern with its own bit k: test with (_mask0 >> k & 1)
            // and set by adding 2 to the power k. Here k is 2, so the mask gains 4.
            if ((_mask0  >> 2 & 1) == 0) {_mask0 += 4; _GroupId = (int) GetLuaTableValueTemplete<int>(_lt, "GroupId");}
            return _GroupId;
        }
        set
        {
            if ((_mask0  >> 2 & 1) == 0) {_mask0 += 4;}
            _GroupId = value;
        }
    }

    //0gbuff、1debuff
    private int _GroupType;
    public int GroupType
    {
        get
        {
            if ((_mask0  >> 3 & 1) == 0) {_mask0 += 8; _GroupType = (int) GetLuaTableValueTemplete<int>(_lt, "GroupType");}
            return _GroupType;
        }
        set
        {
            if ((_mask0  >> 3 & 1) == 0) {_mask0 += 8;}
            _GroupType = value;
        }
    }

    //特效类型（10激活时一次生效效果 11激活效果 12被动效果 13计时效果 14变身效果 15减益效果 16生物状态 20叠加 21转换 22碎片 23支配）
    private int _EffectType;
    public int EffectType
    {
        get
        {
            if ((_mask0  >> 4 & 1) == 0) {_mask0 += 16; _EffectType = (int) GetLuaTableValueTemplete<int>(_lt, "EffectType");}
            return _EffectType;
        }
        set
        {
            if ((_mask0  >> 4 & 1) == 0) {_mask0 += 16;}
            _EffectType = value;
        }
    }

    //优先级
    private int _priority;
    public int priority
    {
        get
        {
            if ((_mask0  >> 5 & 1) == 0) {_mask0 += 32; _priority = (int) GetLuaTableValueTemplete<int>(_lt, "priority");}
            return _priority;
        }
        set
        {
            if ((_mask0  >> 5 & 1) == 0) {_mask0 += 32;}
            _priority = value;
        }
    }

    //死亡是否移除
    private int _DeadRemove;
    public int DeadRemove
    {
        get
        {
            // The raw int from the table is returned with no range check, so any integer reaches
            // callers unchanged.
            if ((_mask0  >> 6 & 1) == 0) {_mask0 += 64; _DeadRemove = (int) GetLuaTableValueTemplete<int>(_lt, "DeadRemove");}
            return _DeadRemove;
        }
        set
        {
            if ((_mask0  >> 6 & 1) == 0) {_mask0 += 64;}
            _DeadRemove = value;
        }
    }

    //影响等级
    private int _EffectMaxCount;
    public int EffectMaxCount
    {
        get
        {
            if ((_mask0  >> 7 & 1) == 0) {_mask0 += 128; _EffectMaxCount = (int) GetLuaTableValueTemplete<int>(_lt, "EffectMaxCount");}
            return _EffectMaxCount;
        }
        set
        {
            if ((_mask0  >> 7 & 1) == 0) {_mask0 += 128;}
            _EffectMaxCount = value;
        }
    }

    //多次叠加时（ 保存模式1为继续叠加 2为重新计时 3为无视 4替换 5刷新时间 ）
    private int _SaveMode;
    public int SaveMode
    {
        get
        {
            // The modes listed above are not checked in this getter; whatever integer the table
            // holds is cached and returned.
            if ((_mask0  >> 8 & 1) == 0) {_mask0 += 256; _SaveMode = (int) GetLuaTableValueTemplete<int>(_lt, "SaveMode");}
            return _SaveMode;
        }
        set
        {
            if ((_mask0  >> 8 & 1) == 0) {_mask0 += 256;}
            _SaveMode = value;
        }
    }

    //特效名
    private string _ResName;
    public string ResName
    {
        get
        {
            // Name, ResName, Desc and Sfx are all read through GetLuaTableString, not the generic
            // value read. Each is cached after its first get like the other fields.
            if ((_mask0  >> 9 & 1) == 0) {_mask0 += 512; _ResName = (string) GetLuaTableString(_lt, "ResName");}
            return _ResName;
        }
        set
        {
            if ((_mask0  >> 9 & 1) == 0) {_mask0 += 512;}
            _ResName = value;
        }
    }

    //描述
    private string _Desc;
    public string Desc
    {
        get
        {
            if ((_mask0  >> 10 & 1) == 0) {_mask0 += 1024; _Desc = (string) GetLuaTableString(_lt, "Desc");}
            return _Desc;
        }
        set
        {
            if ((_mask0  >> 10 & 1) == 0) {_mask0 += 1024;}
            _Desc = value;
        }
    }

    //音效
    private string _Sfx;
    public string Sfx
    {
        get
        {
            if ((_mask0  >> 11 & 1) == 0) {_mask0 += 2048; _Sfx = (string) GetLuaTableString(_lt, "Sfx");}
            return _Sfx;
        }
        set
        {
            if ((_mask0  >> 11 & 1) == 0) {_mask0 += 2048;}
            _Sfx = value;
        }
    }

    //0：无  1：变蓝  2：石化  3：变红 4：无色 5：无色 6：无色 7：无色
    private int _ShaderSfx;
    public int ShaderSfx
    {
        get
        {
            if ((_mask0  >> 12 & 1) == 0) {_mask0 += 4096; _ShaderSfx = (int) GetLuaTableValueTemplete<int>(_lt, "ShaderSfx");}
            return _ShaderSfx;
        }
        set
        {
            if ((_mask0  >> 12 & 1) == 0) {_mask0 += 4096;}
            _ShaderSfx = value;
        }
    }

    //挂点（0 身体,1 头部,2 脚部  4左手  8右手）
    private int _Part;
    public int Part
    {
        get
        {
            if ((_mask0  >> 13 & 1) == 0) {_mask0 += 8192; _Part = (int) GetLuaTableValueTemplete<int>(_lt, "Part");}
            return _Part;
        }
        set
        {
            if ((_mask0  >> 13 & 1) == 0) {_mask0 += 8192;}
            _Part = value;
        }
    }

    //身体尺寸
    private List<float> _ChangeBodySize;
    public List<float> ChangeBodySize
    {
        get
        {
            // The list object is cached, so every later get returns the same instance. Changes a
            // caller makes to its elements are seen by all later readers of this config object.
            if ((_mask0  >> 14 & 1) == 0) {_mask0 += 16384; _ChangeBodySize = (List<float>) GetLuaTable1DListTemplete<float>(_lt, "ChangeBodySize");}
            return _ChangeBodySize;
        }
        set
        {
            if ((_mask0  >> 14 & 1) == 0) {_mask0 += 16384;}
            _ChangeBodySize = value;
        }
    }

    //时间
    private float _BuffTime;
    public float BuffTime
    {
        get
        {
            // BuffTime uses the float overload of the table read. The value is stored as read,
            // with no rounding or unit conversion in this class.
            if ((_mask0  >> 15 & 1) == 0) {_mask0 += 32768; _BuffTime = (float) GetLuaTableValueTemplete<float>(_lt, "BuffTime");}
            return _BuffTime;
        }
        set
        {
            if ((_mask0  >> 15 & 1) == 0) {_mask0 += 32768;}
            _BuffTime = value;
        }
    }

    //离线状态也计时（0关，1开）
    private int _IsCountOfflineTime;
    public int IsCountOfflineTime
    {
        get
        {
            if ((_mask0  >> 16 & 1) == 0) {_mask0 += 65536; _IsCountOfflineTime = (int) GetLuaTableValueTemplete<int>(_lt, "IsCountOfflineTime");}
            return _IsCountOfflineTime;
        }
        set
        {
            if ((_mask0  >> 16 & 1) == 0) {_mask0 += 65536;}
            _IsCountOfflineTime = value;
        }
    }

    //特殊建筑
    private string _BuffEffect;
    public string BuffEffect
    {
        get
        {
            if ((_mask0  >> 17 & 1) == 0) {_mask0 += 131072; _BuffEffect = (string) GetLuaTableString(_lt, "BuffEffect");}
            return _BuffEffect;
        }
        set
        {
            if ((_mask0  >> 17 & 1) == 0) {_mask0 += 131072;}
            _BuffEffect = value;
        }
    }

    //激活回调
    private string _EffectCallbackList;
    public string EffectCallbackList
    {
        get
        {
            // The callback lists are held as single strings. The getter does no splitting or
            // parsing and returns the string exactly as read.
            if ((_mask0  >> 18 & 1) == 0) {_mask0 += 262144; _EffectCallbackList = (string) GetLuaTableString(_lt, "EffectCallbackList");}
            return _EffectCallbackList;
        }
        set
        {
            if ((_mask0  >> 18 & 1) == 0) {_mask0 += 262144;}
            _EffectCallbackList = value;
        }
    }

    //被动回调
    private string _AttackedCallbackList;
    public string AttackedCallbackList
    {
        get
        {
            if ((_mask0  >> 19 & 1) == 0) {_mask0 += 524288; _AttackedCallbackList = (string) GetLuaTableString(_lt, "AttackedCallbackList");}
            return _AttackedCallbackList;
        }
        set
        {
            if ((_mask0  >> 19 & 1) == 0) {_mask0 += 524288;}
            _AttackedCallbackList = value;
        }
    }

    //主动回调
    private string _CtrlledCallbackList;
    public string CtrlledCallbackList
    {
        get
        {
            if ((_mask0  >> 20 & 1) == 0) {_mask0 += 1048576; _CtrlledCallbackList = (string) GetLuaTableString(_lt, "CtrlledCallbackList");}
            return _CtrlledCallbackList;
        }
        set
        {
            if ((_mask0  >> 20 & 1) == 0) {_mask0 += 1048576;}
            _CtrlledCallbackList = value;
        }
    }

    //血量阀值回调
    private string _LifeThresholdCallbackList;
    public string LifeThresholdCallbackList
    {
        get
        {
            if ((_mask0  >> 21 & 1) == 0) {_mask0 += 2097152; _LifeThresholdCallbackList = (string) GetLuaTableString(_lt, "LifeThresholdCallbackList");}
            return _LifeThresholdCallbackList;
        }
        set
        {
            if ((_mask0  >> 21 & 1) == 0) {_mask0 += 2097152;}
            _LifeThresholdCallbackList = value;
        }
    }

    //主动删除回调
    private string _ActiveDeleteCallbackList;
    public string ActiveDeleteCallbackList
    {
        get
        {
            if ((_mask0  >> 22 & 1) == 0) {_mask0 += 4194304; _ActiveDeleteCallbackList = (string) GetLuaTableString(_lt, "ActiveDeleteCallbackList");}
            return _ActiveDeleteCallbackList;
        }
        set
        {
            if ((_mask0  >> 22 & 1) == 0) {_mask0 += 4194304;}
            _ActiveDeleteCallbackList = value;
        }
    }

    //被动删除回调
    private string _PassiveDeleteCallbackList;
    public string PassiveDeleteCallbackList
    {
        get
        {
            if ((_mask0  >> 23 & 1) == 0) {_mask0 += 8388608; _PassiveDeleteCallbackList = (string) GetLuaTableString(_lt, "PassiveDeleteCallbackList");}
            return _PassiveDeleteCallbackList;
        }
        set
        {
            if ((_mask0  >> 23 & 1) == 0) {_mask0 += 8388608;}
            _PassiveDeleteCallbackList = value;
        }
    }

    //Tick回调
    private string _TickCallbackList;
    public string TickCallbackList
    {
        get
        {
            if ((_mask0  >> 24 & 1) == 0) {_mask0 += 16777216; _TickCallbackList = (string) GetLuaTableString(_lt, "TickCallbackList");}
            return _TickCallbackList;
        }
        set
        {
            if ((_mask0  >> 24 & 1) == 0) {_mask0 += 16777216;}
            _TickCallbackList = value;
        }
    }

    //输出伤害回调
    private string _HurtDamageCallbackList;
    public string HurtDamageCallbackList
    {
        get
        {
            if ((_mask0  >> 25 & 1) == 0) {_mask0 += 33554432; _HurtDamageCallbackList = (string) GetLuaTableString(_lt, "HurtDamageCallbackList");}
            return _HurtDamageCallbackList;
        }
        set
        {
            if ((_mask0  >> 25 & 1) == 0) {_mask0 += 33554432;}
            _HurtDamageCallbackList = value;
        }
    }

    //收到伤害回调
    private string _BeHurtDamageCallbackList;
    public string BeHurtDamageCallbackList
    {
        get
        {
            if ((_mask0  >> 26 & 1) == 0) {_mask0 += 67108864; _BeHurtDamageCallbackList = (string) GetLuaTableString(_lt, "BeHurtDamageCallbackList");}
            return _BeHurtDamageCallbackList;
        }
        set
        {
            if ((_mask0  >> 26 & 1) == 0) {_mask0 += 67108864;}
            _BeHurtDamageCallbackList = value;
        }
    }

    //Tick回调时间间隔
    private float _TickTime;
    public float TickTime
    {
        get
        {
            // TickTime and BuffTime both use the float overload. Neither getter checks the value,
            // so zero or negative numbers pass through unchanged.
            if ((_mask0  >> 27 & 1) == 0) {_mask0 += 134217728; _TickTime = (float) GetLuaTableValueTemplete<float>(_lt, "TickTime");}
            return _TickTime;
        }
        set
        {
            if ((_mask0  >> 27 & 1) == 0) {_mask0 += 134217728;}
            _TickTime = value;
        }
    }

    //显示类型(0正常显示 1显示在武器上)
    private int _UseType;
    public int UseType
    {
        get
        {
            if ((_mask0  >> 28 & 1) == 0) {_mask0 += 268435456; _UseType = (int) GetLuaTableValueTemplete<int>(_lt, "UseType");}
            return _UseType;
        }
        set
        {
            if ((_mask0  >> 28 & 1) == 0) {_mask0 += 268435456;}
            _UseType = value;
        }
    }

    //最大叠加数量
    private int _MaxStack;
    public int MaxStack
    {
        get
        {
            if ((_mask0  >> 29 & 1) == 0) {_mask0 += 536870912; _MaxStack = (int) GetLuaTableValueTemplete<int>(_lt, "MaxStack");}
            return _MaxStack;
        }
        set
        {
            if ((_mask0  >> 29 & 1) == 0) {_mask0 += 536870912;}
            _MaxStack = value;
        }
    }

    //简单效果
    private bool _IsSimpleEffect;
    public bool IsSimpleEffect
    {
        get
        {
            // IsSimpleEffect is the only bool property here and uses the bool overload of
            // GetLuaTableValueTemplete. Its flag is bit 30, worth 1073741824.
            if ((_mask0  >> 30 & 1) == 0) {_mask0 += 1073741824; _IsSimpleEffect = (bool) GetLuaTableValueTemplete<bool>(_lt, "IsSimpleEffect");}
            return _IsSimpleEffect;
        }
        set
        {
            if ((_mask0  >> 30 & 1) == 0) {_mask0 += 1073741824;}
            _IsSimpleEffect = value;
        }
    }

    //特效显示类型
    private int _EffectShowType;
    public int EffectShowType
    {
        get
        {
            // Bit 31 is the sign bit. Because the bit is clear, _mask0 is non-negative here, so
            // adding int.MinValue cannot overflow; for example, 0 becomes -2147483648. Right shift
            // on an int is arithmetic, so -2147483648 >> 31 gives -1, and -1 & 1 is 1, so the test
            // still reads the bit correctly. With all 32 bits set, _mask0 equals -1.
            if ((_mask0  >> 31 & 1) == 0) {_mask0 += int.MinValue; _EffectShowType = (int) GetLuaTableValueTemplete<int>(_lt, "EffectShowType");}
            return _EffectShowType;
        }
        set
        {
            // The setter uses the same sign-bit addition. An assigned EffectShowType is therefore
            // also never replaced by a table read.
            if ((_mask0  >> 31 & 1) == 0) {_mask0 += int.MinValue;}
            _EffectShowType = value;
        }
    }

    //特效缩放系数
    private int _scale;
    public int scale
    {
        get
        {
            // scale is the 33rd property, so its flag is bit 0 of _mask1, independent of every
            // _mask0 bit. A fully loaded instance has _mask0 at -1 and _mask1 at 1.
            if ((_mask1  & 1) == 0) {_mask1 += 1; _scale = (int) GetLuaTableValueTemplete<int>(_lt, "scale");}
            return _scale;
        }
        set
        {
            // Assigning scale sets only _mask1 bit 0; _mask0 is untouched.
            if ((_mask1  & 1) == 0) {_mask1 += 1;}
            _scale = value;
        }
    }

}
