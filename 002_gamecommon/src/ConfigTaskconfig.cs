/*
 * Exposes one task configuration row as typed properties that are loaded lazily from the Lua table
 * _lt held by ConfigBase and cached after the first read. An int holds only 32 flag bits, so the
 * first 32 properties, ID through showFinishIcon, use bits 0 to 31 of _mask0, and the last three
 * use bits 0 to 2 of _mask1. A get whose bit is clear sets it, reads the named key with
 * GetLuaTableValueTemplete<int> or GetLuaTableString, and stores the result. A set marks the bit
 * and stores the value, so assignment overrides the table for that object from then on. No call
 * order is required, since each property loads on its own.
 */
using UnityEngine;
public class ConfigTaskconfig : ConfigBase
{
    /// <summary>
    /// Flags for the first 32 properties: bit n is set once the property using it has been loaded
    /// or assigned, and nothing in this class clears it. When all 32 are set the value is -1,
    /// because bit 31 is the sign bit.
    /// </summary>
    private int _mask0 = 0;

    /// <summary>
    /// Overrides ConfigBase's ID and caches into the inherited _ID field, keyed by "ID" like the
    /// other table fields.
    /// </summary>
    public override int ID
    {
        get
        {
            // Setting the flag before the read means a throwing read is not retried: later gets
            // return the backing field's current value.
            if ((_mask0 & (1 << 0)) == 0)
            {
                _mask0 |= 1 << 0;
                _ID = GetLuaTableValueTemplete<int>(_lt, "ID");
            }
            return _ID;
        }
        set
        {
            // Marking the bit on set keeps a later get from replacing the assigned value with the
            // table's.
            if ((_mask0 & (1 << 0)) == 0)
                _mask0 |= 1 << 0;
            _ID = value;
        }
    }
    private int _uid;
    public int uid
    {
        get
        {
            // uid and ID are separate keys with separate flags (bits 1 and 0), so loading one
            // never loads the other.
            if ((_mask0 & (1 << 1)) == 0)
            {
                _mask0 |= 1 << 1;
                // Each key string is the Lua field name and is independent of the C# property
                // name; changing the string makes the getter read a different table field.
                _uid = GetLuaTableValueTemplete<int>(_lt, "uid");
            }
            return _uid;
        }
        set
        {
            if ((_mask0 & (1 << 1)) == 0)
                _mask0 |= 1 << 1;
            _uid = value;
        }
    }
    private int _TaskType;
    public int TaskType
    {
        get
        {
            // Every property must own a distinct bit: if two shared one, reading either would set
            // the flag and the other would return its backing default, 0 or null, without loading.
            if ((_mask0 & (1 << 2)) == 0)
            {
                _mask0 |= 1 << 2;
                _TaskType = GetLuaTableValueTemplete<int>(_lt, "TaskType");
            }
            return _TaskType;
        }
        set
        {
            if ((_mask0 & (1 << 2)) == 0)
                _mask0 |= 1 << 2;
            _TaskType = value;
        }
    }
    private int _SubTaskType;
    public int SubTaskType
    {
        get
        {
            if ((_mask0 & (1 << 3)) == 0)
            {
                _mask0 |= 1 << 3;
                _SubTaskType = GetLuaTableValueTemplete<int>(_lt, "SubTaskType");
            }
            return _SubTaskType;
        }
        set
        {
            if ((_mask0 & (1 << 3)) == 0)
                _mask0 |= 1 << 3;
            _SubTaskType = value;
        }
    }
    private int _TaskCategory;
    public int TaskCategory
    {
        get
        {
            if ((_mask0 & (1 << 4)) == 0)
            {
                _mask0 |= 1 << 4;
                _TaskCategory = GetLuaTableValueTemplete<int>(_lt, "TaskCategory");
            }
            return _TaskCategory;
        }
        set
        {
            if ((_mask0 & (1 << 4)) == 0)
                _mask0 |= 1 << 4;
            _TaskCategory = value;
        }
    }
    private int _ShowTabType;
    public int ShowTabType
    {
        get
        {
            if ((_mask0 & (1 << 5)) == 0)
            {
                _mask0 |= 1 << 5;
                _ShowTabType = GetLuaTableValueTemplete<int>(_lt, "ShowTabType");
            }
            return _ShowTabType;
        }
        set
        {
            if ((_mask0 & (1 << 5)) == 0)
                _mask0 |= 1 << 5;
            _ShowTabType = value;
        }
    }
    private string _SubTaskTitle;
    public string SubTaskTitle
    {
        get
        {
            if ((_mask0 & (1 << 6)) == 0)
            {
                _mask0 |= 1 << 6;
                // String-typed fields use GetLuaTableString, and every numeric field in this class
                // is read as int through GetLuaTableValueTemplete<int>.
                _SubTaskTitle = GetLuaTableString(_lt, "SubTaskTitle");
            }
            return _SubTaskTitle;
        }
        set
        {
            if ((_mask0 & (1 << 6)) == 0)
                _mask0 |= 1 << 6;
            _SubTaskTitle = value;
        }
    }
    private string _Title;
    public string Title
    {
        get
        {
            if ((_mask0 & (1 << 7)) == 0)
            {
                _mask0 |= 1 << 7;
                _Title = GetLuaTableString(_lt, "Title");
            }
            return _Title;
        }
        set
        {
            if ((_mask0 & (1 << 7)) == 0)
                _mask0 |= 1 << 7;
            _Title = value;
        }
    }
    private string _ShortDescript;
    public string ShortDescript
    {
        get
        {
            if ((_mask0 & (1 << 8)) == 0)
            {
                _mask0 |= 1 << 8;
                _ShortDescript = GetLuaTableString(_lt, "ShortDescript");
            }
            return _ShortDescript;
        }
        set
        {
            if ((_mask0 & (1 << 8)) == 0)
                _mask0 |= 1 << 8;
            _ShortDescript = value;
        }
    }
    private string _Content;
    public string Content
    {
        get
        {
            if ((_mask0 & (1 << 9)) == 0)
            {
                _mask0 |= 1 << 9;
                // Content is bit 9, so 1 << 9 = 512: the first get tests _mask0 & 512, finds 0,
                // sets the bit and reads "Content", and the second get finds 512 and returns the
                // cached string.
                _Content = GetLuaTableString(_lt, "Content");
            }
            return _Content;
        }
        set
        {
            if ((_mask0 & (1 << 9)) == 0)
                _mask0 |= 1 << 9;
            _Content = value;
        }
    }
    /// <summary>
    /// TaskGroup values: daily cycle tasks and guild wanted tasks share a sub type and differ by group.
    /// </summary>
    public enum ENUM_TaskGroup
    {
        /// <summary>
        /// No member has the value 0, so a TaskGroup of 0, the int default, matches neither Daily
        /// nor GuildWanted.
        /// </summary>
        Daily = 1,
        GuildWanted = 2,
    }
    private int _TaskGroup;
    /// <summary>
    /// The table value is kept as int rather than ENUM_TaskGroup, so comparing it with the enum
    /// needs a cast, e.g. (int)ENUM_TaskGroup.GuildWanted, which is 2.
    /// </summary>
    public int TaskGroup
    {
        get
        {
            if ((_mask0 & (1 << 10)) == 0)
            {
                _mask0 |= 1 << 10;
                _TaskGroup = GetLuaTableValueTemplete<int>(_lt, "TaskGroup");
            }
            return _TaskGroup;
        }
        set
        {
            if ((_mask0 & (1 << 10)) == 0)
                _mask0 |= 1 << 10;
            _TaskGroup = value;
        }
    }
    private string _PreCondition;
    public string PreCondition
    {
        get
        {
            if ((_mask0 & (1 << 11)) == 0)
            {
                _mask0 |= 1 << 11;
                // PreCondition, OutCondition and TargetCondition are returned as the raw strings
                // from the table, and no parsing happens in this class.
                _PreCondition = GetLuaTableString(_lt, "PreCondition");
            }
            return _PreCondition;
        }
        set
        {
            if ((_mask0 & (1 << 11)) == 0)
                _mask0 |= 1 << 11;
            _PreCondition = value;
        }
    }
    private string _OutCondition;
    public string OutCondition
    {
        get
        {
            if ((_mask0 & (1 << 12)) == 0)
            {
                _mask0 |= 1 << 12;
                _OutCondition = GetLuaTableString(_lt, "OutCondition");
            }
            return _OutCondition;
        }
        set
        {
            if ((_mask0 & (1 << 12)) == 0)
                _mask0 |= 1 << 12;
            _OutCondition = value;
        }
    }
    private string _TargetCondition;
    public string TargetCondition
    {
        get
        {
            if ((_mask0 & (1 << 13)) == 0)
            {
                _mask0 |= 1 << 13;
                _TargetCondition = GetLuaTableString(_lt, "TargetCondition");
            }
            return _TargetCondition;
        }
        set
        {
            if ((_mask0 & (1 << 13)) == 0)
                _mask0 |= 1 << 13;
            _TargetCondition = value;
        }
    }
    private string _FinishCallback;
    public string FinishCallback
    {
        get
        {
            if ((_mask0 & (1 << 14)) == 0)
            {
                _mask0 |= 1 << 14;
                _FinishCallback = GetLuaTableString(_lt, "FinishCallback");
            }
            return _FinishCallback;
        }
        // Assigning null is stored as-is, and because the bit is then set, a later get returns
        // null rather than the table string.
        set
        {
            if ((_mask0 & (1 << 14)) == 0)
                _mask0 |= 1 << 14;
            _FinishCallback = value;
        }
    }
    private string _Reward;
    public string Reward
    {
        get
        {
            if ((_mask0 & (1 << 15)) == 0)
            {
                _mask0 |= 1 << 15;
                // Reward and RewardShow are separate keys with separate bits (15 and 16), so
                // assigning one does not change what the other returns.
                _Reward = GetLuaTableString(_lt, "Reward");
            }
            return _Reward;
        }
        set
        {
            if ((_mask0 & (1 << 15)) == 0)
                _mask0 |= 1 << 15;
            _Reward = value;
        }
    }
    private string _RewardShow;
    public string RewardShow
    {
        get
        {
            if ((_mask0 & (1 << 16)) == 0)
            {
                _mask0 |= 1 << 16;
                _RewardShow = GetLuaTableString(_lt, "RewardShow");
            }
            return _RewardShow;
        }
        set
        {
            if ((_mask0 & (1 << 16)) == 0)
                _mask0 |= 1 << 16;
            _RewardShow = value;
        }
    }
    private int _AcceptTalk;
    public int AcceptTalk
    {
        get
        {
            if ((_mask0 & (1 << 17)) == 0)
            {
                _mask0 |= 1 << 17;
                _AcceptTalk = GetLuaTableValueTemplete<int>(_lt, "AcceptTalk");
            }
            return _AcceptTalk;
        }
        set
        {
            if ((_mask0 & (1 << 17)) == 0)
                _mask0 |= 1 << 17;
            _AcceptTalk = value;
        }
    }
    private int _AcceptNpcId;
    public int AcceptNpcId
    {
        get
        {
            if ((_mask0 & (1 << 18)) == 0)
            {
                _mask0 |= 1 << 18;
                // No range check is applied to loaded ints, so the value is returned exactly as
                // the reader produced it.
                _AcceptNpcId = GetLuaTableValueTemplete<int>(_lt, "AcceptNpcId");
            }
            return _AcceptNpcId;
        }
        set
        {
            if ((_mask0 & (1 << 18)) == 0)
                _mask0 |= 1 << 18;
            _AcceptNpcId = value;
        }
    }
    private int _FinishNpcId;
    public int FinishNpcId
    {
        get
        {
            if ((_mask0 & (1 << 19)) == 0)
            {
                _mask0 |= 1 << 19;
                _FinishNpcId = GetLuaTableValueTemplete<int>(_lt, "FinishNpcId");
            }
            return _FinishNpcId;
        }
        set
        {
            if ((_mask0 & (1 << 19)) == 0)
                _mask0 |= 1 << 19;
            _FinishNpcId = value;
        }
    }
    private int _FinishTalk;
    public int FinishTalk
    {
        get
        {
            if ((_mask0 & (1 << 20)) == 0)
            {
                _mask0 |= 1 << 20;
                _FinishTalk = GetLuaTableValueTemplete<int>(_lt, "FinishTalk");
            }
            return _FinishTalk;
        }
        set
        {
            if ((_mask0 & (1 << 20)) == 0)
                _mask0 |= 1 << 20;
            _FinishTalk = value;
        }
    }
    private int _FinishType;
    public int FinishType
    {
        get
        {
            if ((_mask0 & (1 << 21)) == 0)
            {
                _mask0 |= 1 << 21;
                _FinishType = GetLuaTableValueTemplete<int>(_lt, "FinishType");
            }
            return _FinishType;
        }
        set
        {
            if ((_mask0 & (1 << 21)) == 0)
                _mask0 |= 1 << 21;
            _FinishType = value;
        }
    }
    private int _NeedCreateNpc;
    public int NeedCreateNpc
    {
        get
        {
            if ((_mask0 & (1 << 22)) == 0)
            {
                _mask0 |= 1 << 22;
                _NeedCreateNpc = GetLuaTableValueTemplete<int>(_lt, "NeedCreateNpc");
            }
            return _NeedCreateNpc;
        }
        set
        {
            if ((_mask0 & (1 << 22)) == 0)
                _mask0 |= 1 << 22;
            _NeedCreateNpc = value;
        }
    }
    private int _AcceptType;
    public int AcceptType
    {
        get
        {
            if ((_mask0 & (1 << 23)) == 0)
            {
                _mask0 |= 1 << 23;
                _AcceptType = GetLuaTableValueTemplete<int>(_lt, "AcceptType");
            }
            return _AcceptType;
        }
        set
        {
            if ((_mask0 & (1 << 23)) == 0)
                _mask0 |= 1 << 23;
            _AcceptType = value;
        }
    }
    private int _Giveup;
    public int Giveup
    {
        get
        {
            if ((_mask0 & (1 << 24)) == 0)
            {
                _mask0 |= 1 << 24;
                // Getters and setters touch only their own bit, so reading properties in any order
                // gives the same results.
                _Giveup = GetLuaTableValueTemplete<int>(_lt, "Giveup");
            }
            return _Giveup;
        }
        set
        {
            if ((_mask0 & (1 << 24)) == 0)
                _mask0 |= 1 << 24;
            _Giveup = value;
        }
    }
    private int _CanHelp;
    public int CanHelp
    {
        get
        {
            if ((_mask0 & (1 << 25)) == 0)
            {
                _mask0 |= 1 << 25;
                _CanHelp = GetLuaTableValueTemplete<int>(_lt, "CanHelp");
            }
            return _CanHelp;
        }
        set
        {
            if ((_mask0 & (1 << 25)) == 0)
                _mask0 |= 1 << 25;
            _CanHelp = value;
        }
    }
    private int _effect;
    public int effect
    {
        get
        {
            if ((_mask0 & (1 << 26)) == 0)
            {
                _mask0 |= 1 << 26;
                _effect = GetLuaTableValueTemplete<int>(_lt, "effect");
            }
            return _effect;
        }
        set
        {
            if ((_mask0 & (1 << 26)) == 0)
                _mask0 |= 1 << 26;
            _effect = value;
        }
    }
    private int _isHideBattleImg;
    public int isHideBattleImg
    {
        get
        {
            if ((_mask0 & (1 << 27)) == 0)
            {
                _mask0 |= 1 << 27;
                _isHideBattleImg = GetLuaTableValueTemplete<int>(_lt, "isHideBattleImg");
            }
            return _isHideBattleImg;
        }
        set
        {
            if ((_mask0 & (1 << 27)) == 0)
                _mask0 |= 1 << 27;
            _isHideBattleImg = value;
        }
    }
    private string _defaultOprate;
    public string defaultOprate
    {
        get
        {
            if ((_mask0 & (1 << 28)) == 0)
            {
                _mask0 |= 1 << 28;
                // The key must keep the exact spelling used in the table, including its case.
                _defaultOprate = GetLuaTableString(_lt, "defaultOprate");
            }
            return _defaultOprate;
        }
        set
        {
            if ((_mask0 & (1 << 28)) == 0)
                _mask0 |= 1 << 28;
            _defaultOprate = value;
        }
    }
    private int _order;
    public int order
    {
        get
        {
            if ((_mask0 & (1 << 29)) == 0)
            {
                _mask0 |= 1 << 29;
                _order = GetLuaTableValueTemplete<int>(_lt, "order");
            }
            return _order;
        }
        set
        {
            // A set before any get skips the load entirely, while a set after a get just replaces
            // the cached value.
            if ((_mask0 & (1 << 29)) == 0)
                _mask0 |= 1 << 29;
            _order = value;
        }
    }
    private int _DisplayPara;
    public int DisplayPara
    {
        get
        {
            // 1 << 30 = 1073741824, the largest positive single-bit int.
            if ((_mask0 & (1 << 30)) == 0)
            {
                _mask0 |= 1 << 30;
                _DisplayPara = GetLuaTableValueTemplete<int>(_lt, "DisplayPara");
            }
            return _DisplayPara;
        }
        set
        {
            if ((_mask0 & (1 << 30)) == 0)
                _mask0 |= 1 << 30;
            _DisplayPara = value;
        }
    }
    private int _showFinishIcon;
    public int showFinishIcon
    {
        get
        {
            // 1 << 31 is int.MinValue (-2147483648), and the & test is still nonzero once it is
            // set, so the sign bit works as a flag like the others.
            if ((_mask0 & (1 << 31)) == 0)
            {
                _mask0 |= 1 << 31;
                _showFinishIcon = GetLuaTableValueTemplete<int>(_lt, "showFinishIcon");
            }
            return _showFinishIcon;
        }
        set
        {
            if ((_mask0 & (1 << 31)) == 0)
                _mask0 |= 1 << 31;
            _showFinishIcon = value;
        }
    }
    /// <summary>
    /// Second flag word, needed because all 32 bits of _mask0 are taken, and its numbering restarts
    /// at 0. A new property would take the next free bit of _mask1, bit 3.
    /// </summary>
    private int _mask1 = 0;

    private int _guideId;
    public int guideId
    {
        get
        {
            // guideId tests _mask1, not _mask0; testing bit 0 of _mask0 instead would tie its flag
            // to ID's.
            if ((_mask1 & (1 << 0)) == 0)
            {
                _mask1 |= 1 << 0;
                _guideId = GetLuaTableValueTemplete<int>(_lt, "guideId");
            }
            return _guideId;
        }
        set
        {
            if ((_mask1 & (1 << 0)) == 0)
                _mask1 |= 1 << 0;
            _guideId = value;
        }
    }
    private int _Flyshoes;
    public int Flyshoes
    {
        get
        {
            if ((_mask1 & (1 << 1)) == 0)
            {
                _mask1 |= 1 << 1;
                _Flyshoes = GetLuaTableValueTemplete<int>(_lt, "Flyshoes");
            }
            return _Flyshoes;
        }
        set
        {
            if ((_mask1 & (1 << 1)) == 0)
                _mask1 |= 1 << 1;
            _Flyshoes = value;
        }
    }
    private int _LimitTime;
    public int LimitTime
    {
        get
        {
            if ((_mask1 & (1 << 2)) == 0)
            {
                _mask1 |= 1 << 2;
                // LimitTime is bit 2 of _mask1, value 4, so once guideId, Flyshoes and LimitTime
                // have all been read, _mask1 is 1 | 2 | 4 = 7.
                _LimitTime = GetLuaTableValueTemplete<int>(_lt, "LimitTime");
            }
            return _LimitTime;
        }
        set
        {
            if ((_mask1 & (1 << 2)) == 0)
                _mask1 |= 1 << 2;
            // Assigning LimitTime before any get means this object never reads the table's
            // "LimitTime" entry.
            _LimitTime = value;
        }
    }

}
