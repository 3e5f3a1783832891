/// <summary>
/// Why the siege war data is asked for (req_type): Open also opens the siege screens when it
/// arrives, NoOpen only refreshes the data.
/// </summary>
public enum GuildSiegeDataRequireType
{
    NoOpen = 0,
    Open = 1,
}
