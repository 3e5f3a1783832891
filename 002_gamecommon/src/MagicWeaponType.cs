/// <summary>
/// Kinds of magic weapon in the trump config.
/// </summary>
public enum MagicWeaponType
{
    NormalType = 1,
    BetterType = 2,
}
