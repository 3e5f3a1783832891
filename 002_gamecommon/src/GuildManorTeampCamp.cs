/// <summary>
/// The two camps of the guild manor battle (indexes into MobaHelper.GuildList); Max is their count.
/// </summary>
public enum GuildManorTeampCamp
{
    Blue = 0,
    Red = 1,
    Max = 2,
}
