/// <summary>
/// Kind of PVP kill notice, MsgResponsePVPKillNotice.type. 0 names no notice.
/// </summary>
public enum KillTipsType
{
    First_Blood = 1,
    Kill_Mon = 2,
    Normal_Combo_Kill = 3,
    Short_Combo_Kill = 4,
    StopKillByPlayer = 5,
    StopKillByMonster = 6,
}
