/// <summary>
/// Moba match status as the server sends it; the order counts (prepareFight and after are in
/// the fight).
/// </summary>
public enum MobaStatus
{
    NONE,
    Idle,
    Matching,
    MachedAndWait,
    Prepare,
    prepareFight,
    Enter,
    Start,
}
