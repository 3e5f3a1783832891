/// <summary>
/// Lazily loads one model-resource row from the inherited _lt: names and paths, dye data, size and
/// distance values, icons, sounds, a default weapon ID, an effect name and a duration. Each of the
/// seventeen properties owns one bit of _mask0, bits 0 to 16 in declaration order. A get reads its
/// key from _lt only while that bit is clear and then caches the value, and a set claims the bit so
/// an assigned value survives later gets. The getters do no validation or conversion beyond the
/// typed helper calls.
/// </summary>
public class ConfigResmodel : ConfigBase
{
    /// <summary>
    /// Seventeen bits are used, so values run from 0 to 131071; for example, reading ResUrl and
    /// IsFullPath leaves 4 + 16 = 20.
    /// </summary>
    private int _mask0;

    /// <summary>
    /// Each backing field is filled at most once from _lt and after that changes only through its
    /// setter.
    /// </summary>
    private string _Name;
    private string _ResUrl;
    private System.Collections.Generic.List<System.Collections.Generic.List<int>> _DyeData;
    private bool _IsFullPath;
    private float _ResHeight;
    private float _ResWidth;
    private float _CheckDis;
    private string _Desc;
    private string _AnimSpd;
    private string _HeadIcon;
    private string _CardIcon;
    private string _BornSound;
    private string _DeadSound;
    private int _DefaultWeaponId;
    private string _Sfx;
    private float _borntime;

    /// <summary>
    /// ID
    /// </summary>
    public override int ID {
        get {
            if ((_mask0 & 1) == 0) {
                // The increment is the same as setting bit 0 only because this branch runs while
                // bit 0 is clear.
                _mask0++;
                _ID = this.GetLuaTableValueTemplete<int>(_lt, "ID");
            }
            
            return this._ID;
        }
        set {
            if ((_mask0 & 1) == 0) {
                _mask0++;
            }

            this._ID = value;
        }
        
    }

    /// <summary>
    /// 模型名称
    /// </summary>
    public string Name {
        get {
            if ((_mask0 >> 1 & 1) == 0) {
                _mask0 += 2;
                // The bit is set before the string is read, so if the read throws, the flag stays
                // set and later gets return null without retrying.
                _Name = GetLuaTableString(_lt, "Name");
            }
            
            return this._Name;
        }
        set {
            if ((_mask0 >> 1 & 1) == 0) {
                _mask0 += 2;
            }

            this._Name = value;
        }
        
    }

    /// <summary>
    /// 模型路径
    /// </summary>
    public string ResUrl {
        get {
            if ((_mask0 >> 2 & 1) == 0) {
                _mask0 += 4;
                // ResUrl and IsFullPath are loaded separately; reading one does not fill the
                // other, so a caller that combines them triggers two lookups on first use.
                _ResUrl = GetLuaTableString(_lt, "ResUrl");
            }
            
            return this._ResUrl;
        }
        set {
            if ((_mask0 >> 2 & 1) == 0) {
                _mask0 += 4;
            }

            this._ResUrl = value;
        }
        
    }

    /// <summary>
    /// 染色数据
    /// </summary>
    public System.Collections.Generic.List<System.Collections.Generic.List<int>> DyeData {
        get {
            if ((_mask0 >> 3 & 1) == 0) {
                _mask0 += 8;
                // The two-dimensional int data is cached by reference, so edits to the inner lists
                // persist for later reads of DyeData.
                _DyeData = this.GetLuaTable2DListTemplete<int>(_lt, "DyeData");
            }
            
            return this._DyeData;
        }
        set {
            if ((_mask0 >> 3 & 1) == 0) {
                _mask0 += 8;
            }

            this._DyeData = value;
        }
        
    }

    /// <summary>
    /// 是否完整路径
    /// </summary>
    public bool IsFullPath {
        get {
            if ((_mask0 >> 4 & 1) == 0) {
                _mask0 += 16;
                // The value is read through the generic value helper as a bool, and whatever the
                // helper yields is cached after the bit is set.
                _IsFullPath = this.GetLuaTableValueTemplete<bool>(_lt, "IsFullPath");
            }
            
            return this._IsFullPath;
        }
        set {
            if ((_mask0 >> 4 & 1) == 0) {
                _mask0 += 16;
            }

            this._IsFullPath = value;
        }
        
    }

    /// <summary>
    /// 显示高度
    /// </summary>
    public float ResHeight {
        get {
            if ((_mask0 >> 5 & 1) == 0) {
                _mask0 += 32;
                // Height and width are separate floats with their own bits, 5 and 6.
                _ResHeight = this.GetLuaTableValueTemplete<float>(_lt, "ResHeight");
            }
            
            return this._ResHeight;
        }
        set {
            if ((_mask0 >> 5 & 1) == 0) {
                _mask0 += 32;
            }

            this._ResHeight = value;
        }
        
    }

    /// <summary>
    /// 显示宽度
    /// </summary>
    public float ResWidth {
        get {
            if ((_mask0 >> 6 & 1) == 0) {
                _mask0 += 64;
                // Reading ResWidth leaves ResHeight's bit 5 alone; with only ResWidth loaded,
                // _mask0 is 64.
                _ResWidth = this.GetLuaTableValueTemplete<float>(_lt, "ResWidth");
            }
            
            return this._ResWidth;
        }
        set {
            if ((_mask0 >> 6 & 1) == 0) {
                _mask0 += 64;
            }

            this._ResWidth = value;
        }
        
    }

    /// <summary>
    /// 碰撞检测距离
    /// </summary>
    public float CheckDis {
        get {
            if ((_mask0 >> 7 & 1) == 0) {
                _mask0 += 128;
                // CheckDis is a plain float from _lt, and nothing here bounds it.
                _CheckDis = this.GetLuaTableValueTemplete<float>(_lt, "CheckDis");
            }
            
            return this._CheckDis;
        }
        set {
            if ((_mask0 >> 7 & 1) == 0) {
                _mask0 += 128;
            }

            this._CheckDis = value;
        }
        
    }

    /// <summary>
    /// 备注
    /// </summary>
    public string Desc {
        get {
            if ((_mask0 >> 8 & 1) == 0) {
                _mask0 += 256;
                // Desc uses bit 8 (256); setting it directly marks the bit without a lookup.
                _Desc = GetLuaTableString(_lt, "Desc");
            }
            
            return this._Desc;
        }
        set {
            if ((_mask0 >> 8 & 1) == 0) {
                _mask0 += 256;
            }

            this._Desc = value;
        }
        
    }

    /// <summary>
    /// 模型动作速度
    /// </summary>
    public string AnimSpd {
        get {
            if ((_mask0 >> 9 & 1) == 0) {
                _mask0 += 512;
                // AnimSpd is read as a string, not a number, so any parsing is left to callers.
                _AnimSpd = GetLuaTableString(_lt, "AnimSpd");
            }
            
            return this._AnimSpd;
        }
        set {
            if ((_mask0 >> 9 & 1) == 0) {
                _mask0 += 512;
            }

            this._AnimSpd = value;
        }
        
    }

    /// <summary>
    /// 模型头像路径
    /// </summary>
    public string HeadIcon {
        get {
            if ((_mask0 >> 10 & 1) == 0) {
                _mask0 += 1024;
                // This uses the same key spelling as ConfigRecord's HeadIcon but is cached
                // independently, because each class keeps its own _mask0 and backing field.
                _HeadIcon = GetLuaTableString(_lt, "HeadIcon");
            }
            
            return this._HeadIcon;
        }
        set {
            if ((_mask0 >> 10 & 1) == 0) {
                _mask0 += 1024;
            }

            this._HeadIcon = value;
        }
        
    }

    /// <summary>
    /// 模型静态图片路径
    /// </summary>
    public string CardIcon {
        get {
            if ((_mask0 >> 11 & 1) == 0) {
                _mask0 += 2048;
                _CardIcon = GetLuaTableString(_lt, "CardIcon");
            }
            
            return this._CardIcon;
        }
        set {
            if ((_mask0 >> 11 & 1) == 0) {
                _mask0 += 2048;
            }

            this._CardIcon = value;
        }
        
    }

    /// <summary>
    /// 出生音效
    /// </summary>
    public string BornSound {
        get {
            if ((_mask0 >> 12 & 1) == 0) {
                _mask0 += 4096;
                // BornSound and DeadSound use bits 12 and 13 (4096 and 8192).
                _BornSound = GetLuaTableString(_lt, "BornSound");
            }
            
            return this._BornSound;
        }
        set {
            if ((_mask0 >> 12 & 1) == 0) {
                _mask0 += 4096;
            }

            this._BornSound = value;
        }
        
    }

    /// <summary>
    /// 死亡音效
    /// </summary>
    public string DeadSound {
        get {
            if ((_mask0 >> 13 & 1) == 0) {
                _mask0 += 8192;
                _DeadSound = GetLuaTableString(_lt, "DeadSound");
            }
            
            return this._DeadSound;
        }
        set {
            if ((_mask0 >> 13 & 1) == 0) {
                _mask0 += 8192;
            }

            this._DeadSound = value;
        }
        
    }

    /// <summary>
    /// 默认装备武器
    /// </summary>
    public int DefaultWeaponId {
        get {
            if ((_mask0 >> 14 & 1) == 0) {
                _mask0 += 16384;
                // The weapon ID is kept as an int; nothing here checks that it refers to an
                // existing weapon.
                _DefaultWeaponId = this.GetLuaTableValueTemplete<int>(_lt, "DefaultWeaponId");
            }
            
            return this._DefaultWeaponId;
        }
        set {
            if ((_mask0 >> 14 & 1) == 0) {
                _mask0 += 16384;
            }

            this._DefaultWeaponId = value;
        }
        
    }

    /// <summary>
    /// 模型特效
    /// </summary>
    public string Sfx {
        get {
            if ((_mask0 >> 15 & 1) == 0) {
                _mask0 += 32768;
                // Sfx holds bit 15, value 32768.
                _Sfx = GetLuaTableString(_lt, "Sfx");
            }
            
            return this._Sfx;
        }
        set {
            if ((_mask0 >> 15 & 1) == 0) {
                _mask0 += 32768;
            }

            this._Sfx = value;
        }
        
    }

    /// <summary>
    /// 出生持续时间
    /// </summary>
    public float borntime {
        get {
            if ((_mask0 >> 16 & 1) == 0) {
                // borntime takes bit 16 (65536), the highest bit in this class; a new property
                // would take bit 17 (131072) in both its getter and its setter.
                _mask0 += 65536;
                _borntime = this.GetLuaTableValueTemplete<float>(_lt, "borntime");
            }
            
            return this._borntime;
        }
        set {
            if ((_mask0 >> 16 & 1) == 0) {
                // Assigning borntime before any get means its table value is never read.
                _mask0 += 65536;
            }

            this._borntime = value;
        }
        
    }

}
