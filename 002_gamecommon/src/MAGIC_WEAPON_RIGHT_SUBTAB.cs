/// <summary>
/// The right-hand tabs of the magic weapon panel, in toggle order; MAX is their count.
/// </summary>
public enum MAGIC_WEAPON_RIGHT_SUBTAB
{
    Upgrade,
    Change,
    MAX,
}
