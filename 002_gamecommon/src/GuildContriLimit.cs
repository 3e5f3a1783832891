/// <summary>
/// Why contribution cannot be exchanged. GuildModel.CanExchangeGuildContribution returns 0 when it
/// can and 1 when the player is in no guild, so the join-time limit takes the next value.
/// </summary>
public enum GuildContriLimit
{
    GlodConstraint = 2,
}
