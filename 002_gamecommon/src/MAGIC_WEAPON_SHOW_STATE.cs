/// <summary>
/// Whether the magic weapon is shown on the role.
/// </summary>
public enum MAGIC_WEAPON_SHOW_STATE
{
    SHOW = 0,
    HIDE = 1,
}
