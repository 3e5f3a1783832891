/// <summary>
/// Constants of the client's own number display.
/// </summary>
public static class LocalConstant
{
    /// <summary>
    /// From this amount on, money is shown in units of ten thousand (万).
    /// </summary>
    public const int PublicTenThousandDanWei = 10000;
}
