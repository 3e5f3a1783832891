/// <summary>
/// The title window's tabs, in the order of its toggles: titles owned, titles not yet owned.
/// </summary>
public enum E_ViewIndex
{
    HAS_GOT,
    NOT_GOT
}
