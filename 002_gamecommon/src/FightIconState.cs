/// <summary>
/// Whether the fight-scene function icons are folded away.
/// </summary>
public enum FightIconState
{
    Hide = 0,
}
