/// <summary>
/// Auto-fight numbers of RoleControl.SetAutoFight: 0 off, 1 on hook (the server's AI fights; the
/// fight button sets it). A map's autoFightType of 0 means the map sets nothing.
/// </summary>
public static class AUTO_FIGHT
{
    public const int NO_AUTO_FIGHT = 0;
    public const int ON_HOOK_FIGHT = 1;
    public const int NO_SET_AUTO_FIGHT = 0;
}
