/// <summary>
/// Lazily loads one level row from the inherited _lt: ID, FigureID, Level, a two-dimensional
/// AttrList and ExpCost, each read at most once on its first get and then cached. Bits 0 to 4 of
/// _mask0 track, in that order, whether each backing field has been filled by a read or by an
/// assignment, so an assigned value takes precedence over the table.
/// </summary>
public class ConfigRecordlevel : ConfigBase
{
    /// <summary>
    /// Ranges from 0 to 31; for example, 31 means every property has been read or set and none of
    /// them reads _lt again.
    /// </summary>
    private int _mask0;

    private int _FigureID;
    private int _Level;
    private System.Collections.Generic.List<System.Collections.Generic.List<int>> _AttrList;
    private int _ExpCost;

    /// <summary>
    /// 唯一ID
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
    /// 图鉴ID
    /// </summary>
    public int FigureID {
        get {
            if ((_mask0 >> 1 & 1) == 0) {
                _mask0 += 2;
                _FigureID = this.GetLuaTableValueTemplete<int>(_lt, "FigureID");
            }
            
            return this._FigureID;
        }
        set {
            if ((_mask0 >> 1 & 1) == 0) {
                _mask0 += 2;
            }

            this._FigureID = value;
        }
        
    }

    /// <summary>
    /// 等级
    /// </summary>
    public int Level {
        get {
            if ((_mask0 >> 2 & 1) == 0) {
                _mask0 += 4;
                _Level = this.GetLuaTableValueTemplete<int>(_lt, "Level");
            }
            
            return this._Level;
        }
        set {
            if ((_mask0 >> 2 & 1) == 0) {
                _mask0 += 4;
            }

            this._Level = value;
        }
        
    }

    /// <summary>
    /// 对应等级属性
    /// </summary>
    public System.Collections.Generic.List<System.Collections.Generic.List<int>> AttrList {
        get {
            if ((_mask0 >> 3 & 1) == 0) {
                _mask0 += 8;
                // The nested list comes from the two-dimensional helper and is cached by
                // reference, so edits to the outer or inner lists are seen by later reads of
                // AttrList.
                _AttrList = this.GetLuaTable2DListTemplete<int>(_lt, "AttrList");
            }
            
            return this._AttrList;
        }
        set {
            if ((_mask0 >> 3 & 1) == 0) {
                _mask0 += 8;
            }

            this._AttrList = value;
        }
        
    }

    /// <summary>
    /// 喂养花费经验
    /// </summary>
    public int ExpCost {
        get {
            if ((_mask0 >> 4 & 1) == 0) {
                _mask0 += 16;
                // ExpCost takes bit 4 (value 16), the last bit used here.
                _ExpCost = this.GetLuaTableValueTemplete<int>(_lt, "ExpCost");
            }
            
            return this._ExpCost;
        }
        set {
            if ((_mask0 >> 4 & 1) == 0) {
                _mask0 += 16;
            }

            this._ExpCost = value;
        }
        
    }

}
