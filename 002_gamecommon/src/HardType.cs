/// <summary>
/// Trial difficulty sent in MsgRequestTrialChooseHard (ishard 0 is normal).
/// </summary>
public enum HardType
{
    Normal = 0,
    Hard = 1,
}
