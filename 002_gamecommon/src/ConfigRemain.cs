/// <summary>
/// Lazily loads a six-field record from the inherited _lt: ID, DungeonId and four strings
/// (DungeonName, Drop, icon, Desc). Each getter reads its key from _lt only while its bit in _mask0
/// is clear, setting that bit first and caching the result. Each setter sets the same bit, so
/// assigned values persist.
/// </summary>
public class ConfigRemain : ConfigBase
{
    /// <summary>
    /// Bits 0 to 5 are used, one per property in declaration order; for example, reading DungeonId
    /// and icon leaves 4 + 16 = 20.
    /// </summary>
    private int _mask0;

    private string _DungeonName;
    private int _DungeonId;
    private string _Drop;
    private string _icon;
    private string _Desc;

    /// <summary>
    /// 模块id
    /// </summary>
    public override int ID {
        get {
            if ((_mask0 & 1) == 0) {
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
    /// 副本名称
    /// </summary>
    public string DungeonName {
        get {
            if ((_mask0 >> 1 & 1) == 0) {
                _mask0 += 2;
                _DungeonName = GetLuaTableString(_lt, "DungeonName");
            }
            
            return this._DungeonName;
        }
        set {
            if ((_mask0 >> 1 & 1) == 0) {
                _mask0 += 2;
            }

            this._DungeonName = value;
        }
        
    }

    /// <summary>
    /// 副本ID
    /// </summary>
    public int DungeonId {
        get {
            if ((_mask0 >> 2 & 1) == 0) {
                _mask0 += 4;
                _DungeonId = this.GetLuaTableValueTemplete<int>(_lt, "DungeonId");
            }
            
            return this._DungeonId;
        }
        set {
            if ((_mask0 >> 2 & 1) == 0) {
                _mask0 += 4;
            }

            this._DungeonId = value;
        }
        
    }

    /// <summary>
    /// 可掉落物品ID
    /// </summary>
    public string Drop {
        get {
            if ((_mask0 >> 3 & 1) == 0) {
                _mask0 += 8;
                // Drop is read as a plain string through GetLuaTableString; nothing here splits
                // it, so callers receive the raw text.
                _Drop = GetLuaTableString(_lt, "Drop");
            }
            
            return this._Drop;
        }
        set {
            if ((_mask0 >> 3 & 1) == 0) {
                _mask0 += 8;
            }

            this._Drop = value;
        }
        
    }

    /// <summary>
    /// 副本图标
    /// </summary>
    public string icon {
        get {
            if ((_mask0 >> 4 & 1) == 0) {
                _mask0 += 16;
                // Keys use the property's exact spelling, here lowercase "icon"; changing the
                // string changes which table entry is read.
                _icon = GetLuaTableString(_lt, "icon");
            }
            
            return this._icon;
        }
        set {
            if ((_mask0 >> 4 & 1) == 0) {
                _mask0 += 16;
            }

            this._icon = value;
        }
        
    }

    /// <summary>
    /// 描述
    /// </summary>
    public string Desc {
        get {
            if ((_mask0 >> 5 & 1) == 0) {
                _mask0 += 32;
                // Desc holds bit 5 (32), the highest bit in this class.
                _Desc = GetLuaTableString(_lt, "Desc");
            }
            
            return this._Desc;
        }
        set {
            if ((_mask0 >> 5 & 1) == 0) {
                _mask0 += 32;
            }

            this._Desc = value;
        }
        
    }

}
