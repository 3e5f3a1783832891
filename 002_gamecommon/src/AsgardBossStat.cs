/// <summary>
/// Status of the Asgard boss in MsgResponseAsgardBoss.status.
/// </summary>
public enum AsgardBossStat
{
    AsgardStartWaitLevel = 1,
}
