/// <summary>
/// Kinds of guild elite data updates, numbered from zero in order.
/// </summary>
public enum GuildEliteDataType
{
    OnGuildEliteVS,
    OnGuildEliteTeamRank,
    OnGuildEliteGuildRank,
    OnSetTeamLeader,
}
