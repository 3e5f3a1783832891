/// <summary>
/// What a trial challenge NPC is modelled on, SyncTrialData.challentype. Only the monster value is
/// named; 0 is the server's default.
/// </summary>
public enum NpcModelType
{
    Monster = 1,
}
