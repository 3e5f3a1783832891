/// <summary>
/// Indexes into ColorUtil.Colors32.
/// </summary>
public enum EColor
{
    White = 0,
    Green = 1,
}
