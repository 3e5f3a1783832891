/// <summary>
/// Indexes into ColorUtil.Colors for font colours.
/// </summary>
public enum ColorFontEnum
{
    Yellow = 1,
    Beige = 18,
}
