/// <summary>
/// Trial difficulty sent in MsgRequestTrialChooseHard, numbered as the synced trial data's ishard
/// (0 is no choice yet).
/// </summary>
public enum HardType
{
    Normal = 1,
    Hard = 2,
}
