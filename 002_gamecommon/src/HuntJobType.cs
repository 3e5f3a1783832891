/// <summary>
/// A player's job in the hunt war (sent to the server as job_type).
/// </summary>
public enum HuntJobType
{
    None,
    Rush,
    Guerrilla,
    Logistics,
    Ob,
}
