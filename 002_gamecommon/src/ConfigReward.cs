/// <summary>
/// Lazily loads one reward row from the inherited _lt: an ID, a Type flag, condition text, a gift
/// pack ID and description, a price, an AboutReward int, and ten per-class strings named Warrior
/// through Priest1. Each of the seventeen properties owns one bit of _mask0, bits 0 to 16 in
/// declaration order. A get reads from _lt only while its bit is clear, sets the bit and caches the
/// value, and a set claims the bit so assigned values persist. The two groups of class strings are
/// independent properties with separate keys.
/// </summary>
public class ConfigReward : ConfigBase
{
    /// <summary>
    /// For example, reading Type and Price leaves 2 + 32 = 34, and once all seventeen properties
    /// are loaded or set the value is 131071.
    /// </summary>
    private int _mask0;

    /// <summary>
    /// Backing fields stay at their defaults until first access, so the strings are null until
    /// then.
    /// </summary>
    private int _Type;
    private string _Condition;
    private int _GiftPackID;
    private string _Desp;
    private int _Price;
    private int _AboutReward;
    private string _Warrior;
    private string _Rogue;
    private string _Hunter;
    private string _Mage;
    private string _Priest;
    private string _Warrior1;
    private string _Rogue1;
    private string _Hunter1;
    private string _Mage1;
    private string _Priest1;

    /// <summary>
    /// id
    /// </summary>
    public override int ID {
        get {
            if ((_mask0 & 1) == 0) {
                _mask0++;
                // The increment sets bit 0 only because this branch runs while bit 0 is clear;
                // incrementing again would carry into Type's bit.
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
    /// 类型 独立为1，非独立为0
    /// </summary>
    public int Type {
        get {
            if ((_mask0 >> 1 & 1) == 0) {
                _mask0 += 2;
                // Type is kept as the raw int from _lt, and values other than the two described
                // are stored unchanged.
                _Type = this.GetLuaTableValueTemplete<int>(_lt, "Type");
            }
            
            return this._Type;
        }
        set {
            if ((_mask0 >> 1 & 1) == 0) {
                _mask0 += 2;
            }

            this._Type = value;
        }
        
    }

    /// <summary>
    /// 条件数据
    /// </summary>
    public string Condition {
        get {
            if ((_mask0 >> 2 & 1) == 0) {
                _mask0 += 4;
                // Condition is read as unparsed text, and any splitting is left to callers.
                _Condition = GetLuaTableString(_lt, "Condition");
            }
            
            return this._Condition;
        }
        set {
            if ((_mask0 >> 2 & 1) == 0) {
                _mask0 += 4;
            }

            this._Condition = value;
        }
        
    }

    /// <summary>
    /// 关联的礼包ID
    /// </summary>
    public int GiftPackID {
        get {
            if ((_mask0 >> 3 & 1) == 0) {
                _mask0 += 8;
                // GiftPackID and Desp are separate lookups with bits 3 and 4.
                _GiftPackID = this.GetLuaTableValueTemplete<int>(_lt, "GiftPackID");
            }
            
            return this._GiftPackID;
        }
        set {
            if ((_mask0 >> 3 & 1) == 0) {
                _mask0 += 8;
            }

            this._GiftPackID = value;
        }
        
    }

    /// <summary>
    /// 礼包描述
    /// </summary>
    public string Desp {
        get {
            // Desp is held as a plain string and returned as cached, including null if that is
            // what the helper yields.
            if ((_mask0 >> 4 & 1) == 0) {
                _mask0 += 16;
                _Desp = GetLuaTableString(_lt, "Desp");
            }
            
            return this._Desp;
        }
        set {
            if ((_mask0 >> 4 & 1) == 0) {
                _mask0 += 16;
            }

            this._Desp = value;
        }
        
    }

    /// <summary>
    /// 扫荡价格
    /// </summary>
    public int Price {
        get {
            if ((_mask0 >> 5 & 1) == 0) {
                _mask0 += 32;
                // Price is read once; assigning it afterwards changes only this object's cached
                // field, not _lt.
                _Price = this.GetLuaTableValueTemplete<int>(_lt, "Price");
            }
            
            return this._Price;
        }
        set {
            if ((_mask0 >> 5 & 1) == 0) {
                _mask0 += 32;
            }

            this._Price = value;
        }
        
    }

    /// <summary>
    /// 捆绑礼包的 reward 表格式 type|id|num;
    /// </summary>
    public int AboutReward {
        get {
            if ((_mask0 >> 6 & 1) == 0) {
                _mask0 += 64;
                // AboutReward is read through the int value helper and cached like the other
                // numbers.
                _AboutReward = this.GetLuaTableValueTemplete<int>(_lt, "AboutReward");
            }
            
            return this._AboutReward;
        }
        set {
            if ((_mask0 >> 6 & 1) == 0) {
                _mask0 += 64;
            }

            this._AboutReward = value;
        }
        
    }

    /// <summary>
    /// 要显示的武器ID
    /// </summary>
    public string Warrior {
        get {
            if ((_mask0 >> 7 & 1) == 0) {
                _mask0 += 128;
                // Each class string is fetched with its own key on first access, so reading
                // Warrior does not load Rogue or Warrior1.
                _Warrior = GetLuaTableString(_lt, "Warrior");
            }
            
            return this._Warrior;
        }
        set {
            if ((_mask0 >> 7 & 1) == 0) {
                _mask0 += 128;
            }

            this._Warrior = value;
        }
        
    }

    /// <summary>
    /// 要显示的武器ID
    /// </summary>
    public string Rogue {
        get {
            if ((_mask0 >> 8 & 1) == 0) {
                _mask0 += 256;
                _Rogue = GetLuaTableString(_lt, "Rogue");
            }
            
            return this._Rogue;
        }
        set {
            if ((_mask0 >> 8 & 1) == 0) {
                _mask0 += 256;
            }

            this._Rogue = value;
        }
        
    }

    /// <summary>
    /// 要显示的武器ID
    /// </summary>
    public string Hunter {
        get {
            if ((_mask0 >> 9 & 1) == 0) {
                _mask0 += 512;
                // The bit is marked before GetLuaTableString runs, so if the read throws, Hunter
                // stays null on later gets with no retry.
                _Hunter = GetLuaTableString(_lt, "Hunter");
            }
            
            return this._Hunter;
        }
        set {
            if ((_mask0 >> 9 & 1) == 0) {
                _mask0 += 512;
            }

            this._Hunter = value;
        }
        
    }

    /// <summary>
    /// 要显示的武器ID
    /// </summary>
    public string Mage {
        get {
            if ((_mask0 >> 10 & 1) == 0) {
                _mask0 += 1024;
                _Mage = GetLuaTableString(_lt, "Mage");
            }
            
            return this._Mage;
        }
        set {
            if ((_mask0 >> 10 & 1) == 0) {
                _mask0 += 1024;
            }

            this._Mage = value;
        }
        
    }

    /// <summary>
    /// 要显示的武器ID
    /// </summary>
    public string Priest {
        get {
            if ((_mask0 >> 11 & 1) == 0) {
                _mask0 += 2048;
                // Priest closes the first group at bit 11 (2048), and the suffixed group follows
                // at bits 12 to 16.
                _Priest = GetLuaTableString(_lt, "Priest");
            }
            
            return this._Priest;
        }
        set {
            if ((_mask0 >> 11 & 1) == 0) {
                _mask0 += 2048;
            }

            this._Priest = value;
        }
        
    }

    /// <summary>
    /// 要显示的武器ID
    /// </summary>
    public string Warrior1 {
        get {
            if ((_mask0 >> 12 & 1) == 0) {
                _mask0 += 4096;
                // Warrior1 uses a different key from Warrior; the two may hold different strings
                // and are cached separately.
                _Warrior1 = GetLuaTableString(_lt, "Warrior1");
            }
            
            return this._Warrior1;
        }
        set {
            if ((_mask0 >> 12 & 1) == 0) {
                _mask0 += 4096;
            }

            this._Warrior1 = value;
        }
        
    }

    /// <summary>
    /// 要显示的武器ID
    /// </summary>
    public string Rogue1 {
        get {
            if ((_mask0 >> 13 & 1) == 0) {
                _mask0 += 8192;
                // Rogue1 and Hunter1 sit at bits 13 and 14 (8192 and 16384); reading both adds
                // 24576 to whatever bits are already set.
                _Rogue1 = GetLuaTableString(_lt, "Rogue1");
            }
            
            return this._Rogue1;
        }
        set {
            if ((_mask0 >> 13 & 1) == 0) {
                _mask0 += 8192;
            }

            this._Rogue1 = value;
        }
        
    }

    /// <summary>
    /// 要显示的武器ID
    /// </summary>
    public string Hunter1 {
        get {
            if ((_mask0 >> 14 & 1) == 0) {
                _mask0 += 16384;
                _Hunter1 = GetLuaTableString(_lt, "Hunter1");
            }
            
            return this._Hunter1;
        }
        set {
            if ((_mask0 >> 14 & 1) == 0) {
                _mask0 += 16384;
            }

            this._Hunter1 = value;
        }
        
    }

    /// <summary>
    /// 要显示的武器ID
    /// </summary>
    public string Mage1 {
        get {
            if ((_mask0 >> 15 & 1) == 0) {
                _mask0 += 32768;
                _Mage1 = GetLuaTableString(_lt, "Mage1");
            }
            
            return this._Mage1;
        }
        set {
            if ((_mask0 >> 15 & 1) == 0) {
                _mask0 += 32768;
            }

            this._Mage1 = value;
        }
        
    }

    /// <summary>
    /// 要显示的武器ID
    /// </summary>
    public string Priest1 {
        get {
            if ((_mask0 >> 16 & 1) == 0) {
                _mask0 += 65536;
                // Priest1 takes bit 16 (65536), the highest bit here; a new property would need
                // bit 17 (131072) in both its getter and its setter.
                _Priest1 = GetLuaTableString(_lt, "Priest1");
            }
            
            return this._Priest1;
        }
        set {
            if ((_mask0 >> 16 & 1) == 0) {
                // A set before any get marks the bit, so the Priest1 entry in _lt is then never
                // read.
                _mask0 += 65536;
            }

            this._Priest1 = value;
        }
        
    }

}
