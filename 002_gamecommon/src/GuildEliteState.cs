/// <summary>
/// Stage of the guild elite battle, as the server sends it.
/// </summary>
public enum GuildEliteState
{
    Prepare,
    InVS,
    Fighting,
}
