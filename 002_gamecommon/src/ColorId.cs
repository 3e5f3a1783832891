/// <summary>
/// Indexes into ColorUtil.Colors32.
/// </summary>
public static class ColorId
{
    /// <summary>A tab's normal text colour: the brown (157, 98, 66) that tab toggles use.</summary>
    public const int TabNor = 7;
}
