/// <summary>
/// Lazily loads a two-property record, ID and Exp, from the inherited _lt. Bit 0 of _mask0 marks ID
/// as loaded or assigned and bit 1 marks Exp, so each value is read from _lt at most once.
/// </summary>
public class ConfigRecordfood : ConfigBase
{
    private int _mask0;

    private int _Exp;

    /// <summary>
    /// 道具ID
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
    /// 增加的经验
    /// </summary>
    public int Exp {
        get {
            if ((_mask0 >> 1 & 1) == 0) {
                _mask0 += 2;
                _Exp = this.GetLuaTableValueTemplete<int>(_lt, "Exp");
            }
            
            return this._Exp;
        }
        set {
            // Setting Exp before any get marks bit 1, so Exp's value in _lt is then never read.
            if ((_mask0 >> 1 & 1) == 0) {
                _mask0 += 2;
            }

            this._Exp = value;
        }
        
    }

}
