/// <summary>
/// Gives typed, lazily loaded access to one record whose values come from the inherited _lt. Each
/// property owns one bit of _mask0. On the first get while that bit is clear, the getter sets the
/// bit, reads the value once from _lt under a key spelled like the property, using the base helpers
/// for scalars, strings or one-dimensional lists, and caches it in the backing field; later gets
/// return the cache. A set claims the same bit, so an assigned value is never replaced by a later
/// read, and properties may be read or assigned in any order.
/// </summary>
public class ConfigRecord : ConfigBase
{
    /// <summary>
    /// Load flags, one bit per property in declaration order, from bit 0 for ID up to bit 14 for
    /// GainWay; a clear bit means the backing field has not been filled yet. For example, after
    /// reading only Name and Scale the value is 2 + 16 = 18.
    /// </summary>
    private int _mask0;

    /// <summary>
    /// Backing fields keep their defaults (null, 0 or 0f) until their property is first read or
    /// assigned.
    /// </summary>
    private string _Name;
    private string _HeadIcon;
    private int _ResModelId;
    private float _Scale;
    private System.Collections.Generic.List<float> _Offset;
    private System.Collections.Generic.List<float> _Rotation;
    private string _HalfIcon;
    private int _Quality;
    private string _FigureDesc;
    private string _GainDesc;
    private System.Collections.Generic.List<int> _gotoShop;
    private int _FragmentId;
    private int _FoodId;
    private string _GainWay;

    /// <summary>
    /// 图鉴Id,唯一ID
    /// </summary>

    public override int ID {
        get {
            // Adding 1 instead of OR-ing is correct only because this branch runs while bit 0 is
            // clear, so the addition cannot carry into Name's bit.
            if ((_mask0 & 1) == 0) {
                _mask0++;
                _ID = this.GetLuaTableValueTemplete<int>(_lt, "ID");
            }
            
            return this._ID;
        }
        set {
            // Assigning first still sets the flag, so a later get returns the assigned value and
            // never consults _lt.
            if ((_mask0 & 1) == 0) {
                _mask0++;
            }

            this._ID = value;
        }
        
    }

    /// <summary>
    /// 名称
    /// </summary>
    public string Name {
        get {
            // The test shifts right by the property's bit index and checks the low bit; for Name,
            // index 1 pairs with the increment 2 = 1 << 1, and the index and the increment must
            // always be changed together.
            if ((_mask0 >> 1 & 1) == 0) {
                // The bit is set before the read, so if GetLuaTableString throws, the flag stays
                // set and later gets return the field's default instead of retrying.
                _mask0 += 2;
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
    /// 半身像
    /// </summary>
    public string HeadIcon {
        get {
            if ((_mask0 >> 2 & 1) == 0) {
                _mask0 += 4;
                _HeadIcon = GetLuaTableString(_lt, "HeadIcon");
            }
            
            return this._HeadIcon;
        }
        set {
            if ((_mask0 >> 2 & 1) == 0) {
                _mask0 += 4;
            }

            this._HeadIcon = value;
        }
        
    }

    /// <summary>
    /// 展示模型数据ID
    /// </summary>
    public int ResModelId {
        get {
            if ((_mask0 >> 3 & 1) == 0) {
                _mask0 += 8;
                _ResModelId = this.GetLuaTableValueTemplete<int>(_lt, "ResModelId");
            }
            
            return this._ResModelId;
        }
        set {
            if ((_mask0 >> 3 & 1) == 0) {
                _mask0 += 8;
            }

            this._ResModelId = value;
        }
        
    }

    /// <summary>
    /// 相对展示模型比例
    /// </summary>
    public float Scale {
        get {
            if ((_mask0 >> 4 & 1) == 0) {
                _mask0 += 16;
                _Scale = this.GetLuaTableValueTemplete<float>(_lt, "Scale");
            }
            
            return this._Scale;
        }
        set {
            if ((_mask0 >> 4 & 1) == 0) {
                _mask0 += 16;
            }

            this._Scale = value;
        }
        
    }

    /// <summary>
    /// 相对展示模型位移
    /// </summary>
    public System.Collections.Generic.List<float> Offset {
        get {
            if ((_mask0 >> 5 & 1) == 0) {
                _mask0 += 32;
                // The list read here is cached and handed out by reference, so changes a caller
                // makes to it are seen by every later read of Offset.
                _Offset = this.GetLuaTable1DListTemplete<float>(_lt, "Offset");
            }
            
            return this._Offset;
        }
        set {
            if ((_mask0 >> 5 & 1) == 0) {
                _mask0 += 32;
            }

            this._Offset = value;
        }
        
    }

    /// <summary>
    /// 相对展示模型旋转
    /// </summary>
    public System.Collections.Generic.List<float> Rotation {
        get {
            if ((_mask0 >> 6 & 1) == 0) {
                _mask0 += 64;
                // Rotation has its own bit, so it can be loaded while Offset's bit is still clear
                // and the reverse.
                _Rotation = this.GetLuaTable1DListTemplete<float>(_lt, "Rotation");
            }
            
            return this._Rotation;
        }
        set {
            if ((_mask0 >> 6 & 1) == 0) {
                _mask0 += 64;
            }

            this._Rotation = value;
        }
        
    }

    /// <summary>
    /// 头像
    /// </summary>
    public string HalfIcon {
        get {
            if ((_mask0 >> 7 & 1) == 0) {
                _mask0 += 128;
                _HalfIcon = GetLuaTableString(_lt, "HalfIcon");
            }
            
            return this._HalfIcon;
        }
        set {
            if ((_mask0 >> 7 & 1) == 0) {
                _mask0 += 128;
            }

            this._HalfIcon = value;
        }
        
    }

    /// <summary>
    /// 品质
    /// </summary>
    public int Quality {
        get {
            if ((_mask0 >> 8 & 1) == 0) {
                _mask0 += 256;
                _Quality = this.GetLuaTableValueTemplete<int>(_lt, "Quality");
            }
            
            return this._Quality;
        }
        set {
            if ((_mask0 >> 8 & 1) == 0) {
                _mask0 += 256;
            }

            this._Quality = value;
        }
        
    }

    /// <summary>
    /// 图鉴详细描述
    /// </summary>
    public string FigureDesc {
        get {
            if ((_mask0 >> 9 & 1) == 0) {
                _mask0 += 512;
                _FigureDesc = GetLuaTableString(_lt, "FigureDesc");
            }
            
            return this._FigureDesc;
        }
        set {
            if ((_mask0 >> 9 & 1) == 0) {
                _mask0 += 512;
            }

            this._FigureDesc = value;
        }
        
    }

    /// <summary>
    /// 获取方式描述
    /// </summary>
    public string GainDesc {
        get {
            if ((_mask0 >> 10 & 1) == 0) {
                _mask0 += 1024;
                _GainDesc = GetLuaTableString(_lt, "GainDesc");
            }
            
            return this._GainDesc;
        }
        set {
            if ((_mask0 >> 10 & 1) == 0) {
                _mask0 += 1024;
            }

            this._GainDesc = value;
        }
        
    }

    /// <summary>
    /// ID对应出现的那个商店
    /// </summary>
    public System.Collections.Generic.List<int> gotoShop {
        get {
            if ((_mask0 >> 11 & 1) == 0) {
                _mask0 += 2048;
                // An int list read through the one-dimensional helper and cached by reference like
                // Offset.
                _gotoShop = this.GetLuaTable1DListTemplete<int>(_lt, "gotoShop");
            }
            
            return this._gotoShop;
        }
        set {
            if ((_mask0 >> 11 & 1) == 0) {
                _mask0 += 2048;
            }

            this._gotoShop = value;
        }
        
    }

    /// <summary>
    /// 合成所需碎片ID
    /// </summary>
    public int FragmentId {
        get {
            if ((_mask0 >> 12 & 1) == 0) {
                _mask0 += 4096;
                _FragmentId = this.GetLuaTableValueTemplete<int>(_lt, "FragmentId");
            }
            
            return this._FragmentId;
        }
        set {
            if ((_mask0 >> 12 & 1) == 0) {
                _mask0 += 4096;
            }

            this._FragmentId = value;
        }
        
    }

    /// <summary>
    /// 喂养所需道具ID
    /// </summary>
    public int FoodId {
        get {
            if ((_mask0 >> 13 & 1) == 0) {
                _mask0 += 8192;
                _FoodId = this.GetLuaTableValueTemplete<int>(_lt, "FoodId");
            }
            
            return this._FoodId;
        }
        set {
            if ((_mask0 >> 13 & 1) == 0) {
                _mask0 += 8192;
            }

            this._FoodId = value;
        }
        
    }

    /// <summary>
    /// 获取方式
    /// </summary>
    public string GainWay {
        get {
            if ((_mask0 >> 14 & 1) == 0) {
                // Bit 14 (16384) is the highest used here; a new property would take bit 15
                // (32768) in both its getter and its setter.
                _mask0 += 16384;
                _GainWay = GetLuaTableString(_lt, "GainWay");
            }
            
            return this._GainWay;
        }
        set {
            if ((_mask0 >> 14 & 1) == 0) {
                _mask0 += 16384;
            }

            this._GainWay = value;
        }
        
    }

}
