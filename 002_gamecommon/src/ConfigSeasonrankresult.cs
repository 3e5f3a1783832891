/// <summary>
/// Exposes one row of a Lua-backed config table as typed properties, reading each column from _lt
/// only the first time its getter runs and caching it after that. _mask0 records which columns are
/// already cached or assigned, one bit per property in declaration order: ID is bit 0, RankID bit
/// 1, and so on up to Reward at bit 5. A setter marks its bit without reading the table, so if a
/// property is assigned before it is read, its table value is never fetched.
/// </summary>
public class ConfigSeasonrankresult : ConfigBase
{
    /// <summary>
    /// Holds the loaded-or-assigned flags and starts at 0, so every property begins unread. A bit's
    /// value is added only while that bit is clear, so the addition just sets it and never carries
    /// into other bits: for example, 5 (bits 0 and 2) plus 2 gives 7.
    /// </summary>
    private int _mask0;

    public override int ID
    {
        get
        {
            if ((_mask0 & 1) == 0)
            {
                _mask0 ++;
                _ID = this.GetLuaTableValueTemplete<int>(_lt,"ID");
            }

            return _ID;
        }
        set
        {
            if ((_mask0 & 1) == 0)
            {
                _mask0 ++;
            }

            _ID = value;
        }
    }

    private int _RankID;

    public int RankID
    {
        get
        {
            // Shift binds tighter than &, so this tests (_mask0 >> 1) & 1, the RankID bit. With
            // _mask0 = 5 the test yields 0, and the table is read.
            if ((_mask0 >> 1 & 1) == 0)
            {
                _mask0 += 2;
                _RankID = this.GetLuaTableValueTemplete<int>(_lt,"RankID");
            }

            return _RankID;
        }
        set
        {
            if ((_mask0 >> 1 & 1) == 0)
            {
                _mask0 += 2;
            }

            _RankID = value;
        }
    }

    private int _Type;

    public int Type
    {
        get
        {
            if ((_mask0 >> 2 & 1) == 0)
            {
                _mask0 += 4;
                _Type = this.GetLuaTableValueTemplete<int>(_lt,"Type");
            }

            return _Type;
        }
        set
        {
            if ((_mask0 >> 2 & 1) == 0)
            {
                _mask0 += 4;
            }

            _Type = value;
        }
    }

    private System.Collections.Generic.List<int> _RewardShow;

    public System.Collections.Generic.List<int> RewardShow
    {
        get
        {
            if ((_mask0 >> 3 & 1) == 0)
            {
                _mask0 += 8;
                _RewardShow = this.GetLuaTable1DListTemplete<int>(_lt,"RewardShow");
            }

            return _RewardShow;
        }
        set
        {
            if ((_mask0 >> 3 & 1) == 0)
            {
                _mask0 += 8;
            }

            _RewardShow = value;
        }
    }

    private System.Collections.Generic.List<int> _SeverSeason;

    public System.Collections.Generic.List<int> SeverSeason
    {
        get
        {
            if ((_mask0 >> 4 & 1) == 0)
            {
                _mask0 += 16;
                _SeverSeason = this.GetLuaTable1DListTemplete<int>(_lt,"SeverSeason");
            }

            return _SeverSeason;
        }
        set
        {
            if ((_mask0 >> 4 & 1) == 0)
            {
                _mask0 += 16;
            }

            _SeverSeason = value;
        }
    }

    private System.Collections.Generic.List<System.Collections.Generic.List<int>> _Reward;

    public System.Collections.Generic.List<System.Collections.Generic.List<int>> Reward
    {
        get
        {
            if ((_mask0 >> 5 & 1) == 0)
            {
                _mask0 += 32;
                // Reward is read as a list of int lists. Later gets return the same reference held
                // in _Reward and do not read the table again.
                _Reward = this.GetLuaTable2DListTemplete<int>(_lt,"Reward");
            }

            return _Reward;
        }
        set
        {
            if ((_mask0 >> 5 & 1) == 0)
            {
                _mask0 += 32;
            }

            _Reward = value;
        }
    }
}
