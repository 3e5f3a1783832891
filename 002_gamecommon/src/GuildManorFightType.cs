/// <summary>
/// The guild manor fight type from MsgResponseIsSignManor.fight_type. Only the cross-server value
/// is named; 0 is the server's default (a local fight).
/// </summary>
public enum GuildManorFightType
{
    InterService = 1,
}
