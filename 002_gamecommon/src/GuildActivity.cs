/// <summary>
/// Guild activities that hand out guild gifts. The gift window shows them in order from 1, and the
/// server keys the gift counts by the same numbers.
/// </summary>
public enum GuildActivity
{
    GuildBossId = 1,
    GuildCompetition = 2,
    GuildInvaderId = 3,
    GuildSiegeWar = 4,
    GuildElite = 5,
}
