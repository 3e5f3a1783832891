/// <summary>
/// Phase of the guild siege activity.
/// </summary>
public enum GuildSiegeActState
{
    None = 0,
    Prepare = 1,
    Active = 2,
    End = 3,
}
