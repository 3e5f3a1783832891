/// <summary> 公会领地  战斗中 天梯积分 </summary>
public class GuildManorBattleHelper
{
    /// <summary> 我当前的排名 </summary>
    public int MyRank { get; private set; }

    /// <summary> 我击杀主塔的数量 </summary>
    public int MyAction { get; private set; }

    /// <summary> 当前积分 </summary>
    public int MyScore { get; private set; }

    /// <summary> 当前积分 </summary>
    public int OurScore { get; private set; }
    public int OtherScore { get; private set; }

    /// <summary> 是否已经报名 公会联赛 </summary>
    public bool IsSignUp;

    /// <summary> 是否已经具有 公会领地 王城准入资格 </summary>
    public bool IsQualified;

    /// <summary> 是否正在战斗 </summary>
    public bool IsFighting;
    /// <summary> 战斗是否胜利 </summary>
    public bool IsWin;

    /// <summary> 对方工会信息 </summary>
    public string OtherGuildName;

}

/// <summary>
/// A rank entry is in battle cooldown while server time is before NextBattleTime.
/// </summary>
public class GuildManorRankVo
{
    public int Id;
    public int Rank;
    public int Point;
    public string Name;
    public int NextBattleTime;
    public bool IsDirty;

    public bool IsInBattleCd()
    {
        return Util.GetServerTime() < NextBattleTime;
    }
}
