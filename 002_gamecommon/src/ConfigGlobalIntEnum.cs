/// <summary>
/// ConfigNpc ids of the guild bosses. The ids are config numbers that nothing in the client
/// confirms.
/// </summary>
public enum ConfigGlobalIntEnum
{
    GuildBossNpcid = 1701,
    BOSSNPCID = 1702,
}
