/// <summary>
/// Kinds of tower in the guild manor battle.
/// </summary>
public enum GuildManorTowerType
{
    Tower = 1,
    Crystal = 2,
}
