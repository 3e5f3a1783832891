/// <summary>
/// Which guild elite battle top list a request is for: the common list, the team ranking or the
/// guild ranking.
/// </summary>
public enum GuildEliteTopRank
{
    comon = 0,
    teamrank = 1,
    guildrank = 2,
}
