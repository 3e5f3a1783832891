/// <summary>
/// Which guild popup to open; GuildUtil.GetPanelNameByPopupType gives each one its title.
/// </summary>
public enum GuildPopupType
{
    CreateGuild,
    ChangeName,
    Purpose,
    SendAllMsg,
    Expel
}
