/// <summary>
/// The player's auto-fight mode while not on hook: 0 off, 2 the mode a manual map move switches
/// on hook (1) to, which goes back on hook after the role stands idle.
/// </summary>
public static class PLAYER_AUTO_FIGHT
{
    public const int NO_AUTO_FIGHT = 0;
    public const int FULLY_AUTO_FIGHT = 2;
}
