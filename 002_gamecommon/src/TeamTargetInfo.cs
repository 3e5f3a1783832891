/*
 * Holds the team's chosen activity target, level range, dungeon and leader id. It is filled from
 * either a full TeamInfo or a state-update message, and the constructor starts it at defaults.
 * Setting isMatching also copies the previous value into lastIsTeamMatch, so every assignment,
 * including those made while parsing, shifts the old state along.
 */
using game_common.net_msg;
/// <summary>
/// 队伍目标信息
/// </summary>
public class TeamTargetInfo
{
    /// <summary>
    /// 组队目标唯一id
    /// </summary>
    public int targetId;
    /// <summary>
    /// 组队目标的最低限制
    /// </summary>
    public int minLevel;
    /// <summary>
    /// 组队目标的最高等级限制
    /// </summary>
    private int _maxLevel = 100;
    public int maxLevel
    {
        get {
            return _maxLevel;
        }
        set
        {
            _maxLevel = value;
        }
    }
    /// <summary>
    /// 上一次是否是匹配状态
    /// </summary>
    public bool lastIsTeamMatch;
    /// <summary>
    /// [是否是匹配状态]Or[是否是一键组队发起的队伍]
    /// </summary>
    private bool _isMatching;
    public bool isMatching
    {
        get
        {
            return _isMatching;
        }
        set
        {
            // The old value is saved first; assigning the same value twice leaves both fields
            // equal.
            lastIsTeamMatch = _isMatching;
            _isMatching = value;
        }
    }

    private int _leaderId;
    public int leaderId
    {
        get
        {
            return _leaderId;
        }
    }

    public bool IsMatching(int tagId)
    {
        // True only while matching and only for the current target id.
        return isMatching && targetId == tagId;
    }

    /// <summary>
    /// 目标的副本ID
    /// </summary>
    public int dungeonId = 0;

    /// <summary>
    /// 构造函数 
    /// </summary>
    public TeamTargetInfo()
    {
        ChangeToDefault();
    }

    /// <summary>
    /// 解析队伍所选活动数据
    /// </summary>
    /// <param name="data"></param>
    public void Prase(TeamInfo data)
    {
        this.targetId = data.targetid;
        this.minLevel = data.minlevel;
        this.maxLevel = data.maxlevel;
        // The team counts as matching only when teamstate equals TEAM_IN_MATCH.
        this.isMatching = data.teamstate == (int)TEAM_STATE.TEAM_IN_MATCH;
        this.dungeonId = data.dungeonid;
        _leaderId = data.leaderid;
    }

    /// <summary>
    /// A state update leaves dungeonId and leaderId unchanged.
    /// </summary>
    public void Prase(MsgUpdateTeamState data)
    {
        this.targetId = data.targetid;
        this.minLevel = data.minlevel;
        this.maxLevel = data.maxlevel;
        this.isMatching = data.teamstate == (int)TEAM_STATE.TEAM_IN_MATCH;
    }

    /// <summary>
    /// 改成默认
    /// </summary>
    public void ChangeToDefault()
    {
        targetId = 0;
        minLevel = 0;
        // The default maximum comes from PlayerLevelLimit.Max and replaces the field initializer's
        // 100.
        maxLevel = (int)PlayerLevelLimit.Max;
        isMatching = false;
    }
}
