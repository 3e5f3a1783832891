/// <summary>
/// hunt_war_state of a player in the hunting war.
/// </summary>
public enum HuntePlayerState
{
    Normal = 0,
    Defend = 1,
}
