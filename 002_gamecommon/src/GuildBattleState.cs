/// <summary>
/// Phase of the guild battle, from the guild battle activities that are enabled.
/// </summary>
public enum GuildBattleState
{
    NotOpen = 0,
    Init = 1,
    Prepare = 2,
    Fighting1 = 3,
    Fighting2 = 4,
}
