/// <summary>
/// Game activity ids checked through GameActivityManager.IsEnabled.
/// </summary>
public static class GameActivityIDReq
{
    public const int GuildEliteBattleRank = 1;
}
