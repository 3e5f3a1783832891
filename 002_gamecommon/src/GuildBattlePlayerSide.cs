/// <summary>
/// Side of a player in a guild battle record.
/// </summary>
public enum GuildBattlePlayerSide
{
    Neutral = 0,
    Red = 1,
    Blue = 2,
}
