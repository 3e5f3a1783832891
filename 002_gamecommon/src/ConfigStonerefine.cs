/// <summary>
/// Presents one stone refine row with five int columns. Each column is loaded from _lt on its first
/// get through GetLuaTableValueTemplete&lt;int&gt; and cached behind its own _mask0 bit (1, 2, 4,
/// 8, 16). Setters mark the bit too, so an assigned value overrides the table for the life of the
/// object.
/// </summary>
public class ConfigStonerefine : ConfigBase
{
    private int _mask0;
    // ID
    public override int ID
    {
        get 
        {
            if ((_mask0 & 1) == 0)
            {
                _mask0 += 1;
                _ID = this.GetLuaTableValueTemplete<int>(_lt, "ID");
            }
            return _ID;
        }
        set
        {
            _mask0 += ((_mask0 & 1) == 0) ? 1 : 0;
            _ID = value;
        }
    }
    // 经验值（升级所需经验值）
    private int _NeedExp;
    public int NeedExp
    {
        get 
        {
            if ((_mask0 & 2) == 0)
            {
                _mask0 += 2;
                // NeedExp and ExpTotal are read independently; nothing here derives one from the
                // other or checks that they agree.
                _NeedExp = this.GetLuaTableValueTemplete<int>(_lt, "NeedExp");
            }
            return _NeedExp;
        }
        set
        {
            _mask0 += ((_mask0 & 2) == 0) ? 2 : 0;
            _NeedExp = value;
        }
    }
    // 经验值（另一种算法，实现方便）
    private int _ExpTotal;
    public int ExpTotal
    {
        get 
        {
            if ((_mask0 & 4) == 0)
            {
                _mask0 += 4;
                _ExpTotal = this.GetLuaTableValueTemplete<int>(_lt, "ExpTotal");
            }
            return _ExpTotal;
        }
        set
        {
            _mask0 += ((_mask0 & 4) == 0) ? 4 : 0;
            _ExpTotal = value;
        }
    }
    // 显示的经验加成
    private int _Rate;
    public int Rate
    {
        get 
        {
            if ((_mask0 & 8) == 0)
            {
                _mask0 += 8;
                // Kept as the raw int from the table; this class does not scale it into a
                // percentage or multiplier.
                _Rate = this.GetLuaTableValueTemplete<int>(_lt, "Rate");
            }
            return _Rate;
        }
        set
        {
            _mask0 += ((_mask0 & 8) == 0) ? 8 : 0;
            _Rate = value;
        }
    }
    // 级别等级限制
    private int _IsLevelLimit;
    public int IsLevelLimit
    {
        get 
        {
            if ((_mask0 & 16) == 0)
            {
                _mask0 += 16;
                // Despite the Is prefix this is an int, not a bool, so any value the table holds
                // comes through unchanged.
                _IsLevelLimit = this.GetLuaTableValueTemplete<int>(_lt, "IsLevelLimit");
            }
            return _IsLevelLimit;
        }
        set
        {
            _mask0 += ((_mask0 & 16) == 0) ? 16 : 0;
            _IsLevelLimit = value;
        }
    }
}
