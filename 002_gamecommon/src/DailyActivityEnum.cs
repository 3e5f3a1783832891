/// <summary>
/// ConfigDailyactivity ids that the client treats specially. The ids are config numbers that
/// nothing in the client confirms.
/// </summary>
public enum DailyActivityEnum
{
    HandleHongMen = 1,
    GuildRace = 2,
}
