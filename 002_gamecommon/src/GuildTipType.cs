/// <summary>
/// The kind of a guild tip pushed by the server (MsgResponseGuildTip.type). No use gives the
/// values; they are numbered in the order the guild model handles them.
/// </summary>
public enum GuildTipType
{
    DataUpdate = 1,
    ApplyUpdate = 2,
    UpdateSpeackBan = 3,
}
