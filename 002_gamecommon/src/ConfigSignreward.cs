/// <summary>
/// Gives lazy, cached access to one reward row from a Lua config table. ID is an int, while
/// RewardList, VipReward and AddupReward are returned as raw strings from GetLuaTableString, so any
/// splitting is left to callers. _mask0 bits 0 to 3 track which properties are settled.
/// </summary>
public class ConfigSignreward : ConfigBase
{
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

    private string _RewardList;

    public string RewardList
    {
        get
        {
            if ((_mask0 >> 1 & 1) == 0)
            {
                _mask0 += 2;
                // Bit 1 is set before the read. If GetLuaTableString throws, the bit stays set and
                // later gets return the field's default, null, without retrying.
                _RewardList = GetLuaTableString(_lt,"RewardList");
            }

            return _RewardList;
        }
        set
        {
            if ((_mask0 >> 1 & 1) == 0)
            {
                _mask0 += 2;
            }

            _RewardList = value;
        }
    }

    private string _VipReward;

    public string VipReward
    {
        get
        {
            if ((_mask0 >> 2 & 1) == 0)
            {
                _mask0 += 4;
                _VipReward = GetLuaTableString(_lt,"VipReward");
            }

            return _VipReward;
        }
        set
        {
            if ((_mask0 >> 2 & 1) == 0)
            {
                _mask0 += 4;
            }

            // If VipReward is assigned before any get, its table string is never read.
            _VipReward = value;
        }
    }

    private string _AddupReward;

    public string AddupReward
    {
        get
        {
            if ((_mask0 >> 3 & 1) == 0)
            {
                _mask0 += 8;
                _AddupReward = GetLuaTableString(_lt,"AddupReward");
            }

            return _AddupReward;
        }
        set
        {
            if ((_mask0 >> 3 & 1) == 0)
            {
                _mask0 += 8;
            }

            _AddupReward = value;
        }
    }
}
