/// <summary>
/// Stages of the guild manor activity in their order (the ID of the stage config row).
/// </summary>
public enum GuildManorActivityStatus
{
    Published,
    Rule,
    Ready,
    Battle1Round1,
    Break1,
    Battle1Round2,
    Battle2Round1,
    Break2,
    Battle2Round2,
}
