/// <summary>
/// Three left view kinds: None, RoleInfo and Buttons, numbered 0 to 2.
/// </summary>
public enum MomentLeftViewType
{
    None,
    RoleInfo,
    Buttons
}
