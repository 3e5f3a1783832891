/// <summary>
/// Row ids of ConfigConstconfig for the dice-roll window (how many rolls show at once, how long
/// a roll waits). The ids are config numbers that nothing in the client confirms; they are
/// numbered here from 9301, after ConstEnum's, ConstconfigTypes' and ConfigConstId's.
/// </summary>
public enum ConstConfig
{
    ROLLVIEWCOUNT = 9301,
    ROLLVIEWSHOWTIME = 9302,
    // Nation war revive interval; numbered here like the rows above.
    SILIVEINERVAL = 9310,
}
