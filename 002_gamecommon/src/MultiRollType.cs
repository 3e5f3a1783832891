/// <summary>
/// Choice sent for a team loot roll.
/// </summary>
public enum MultiRollType
{
    GiveUp = 0,
    Need = 1,
}
