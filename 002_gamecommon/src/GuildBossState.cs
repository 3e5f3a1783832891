/// <summary>
/// The guild boss state the server sends in MsgResponseBossState.state; the client keeps the number
/// and names none of its values.
/// </summary>
public enum GuildBossState
{
}
