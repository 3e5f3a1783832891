/// <summary>
/// The guild window's pages. GuildList is view 0; the pages after it run 1..5 in the order of the
/// window's toggles (type - 1 is the toggle index).
/// </summary>
public enum GuildViewType
{
    None = -1,
    GuildList = 0,
    GuildInfo = 1,
    GuildMember = 2,
    GuildStorage = 3,
    GuildWelfare = 4,
    GuildActivity = 5,
}
