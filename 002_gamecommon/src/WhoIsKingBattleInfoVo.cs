/// <summary>
/// Player's own arena stats, overwritten whenever the server sends battle info.
/// </summary>
public class WhoIsKingBattleInfoVo
{
    /// <summary>
    ///     玩家积分
    /// </summary>
    public int Point;
    /// <summary>
    ///     玩家的排名
    /// </summary>
    public int Rank;
    /// <summary>
    ///     玩家的连胜次数
    /// </summary>
    public int ComboWin;
    /// <summary>
    ///     玩家的竞技次数
    /// </summary>
    public int BattleTimes;
    /// <summary>
    ///     玩家的胜场次数
    /// </summary>
    public int WinTimes;
    /// <summary>
    ///     玩家的下次匹配时间 时间戳
    /// </summary>
    public int MatchTime;

    public WhoIsKingBattleInfoVo()
    {
        Point = 0;
        // Rank starts at 99 rather than 0, so before the first info message no top-three badge or
        // zero-rank text shows.
        Rank = 99;
        ComboWin = 0;
        BattleTimes = 0;
        WinTimes = 0;
        MatchTime = 0;
    }
}
