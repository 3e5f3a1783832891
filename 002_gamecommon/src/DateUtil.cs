/// <summary>
/// Date constants.
/// </summary>
public static class DateUtil
{
    public const int DayToSecond = 24 * 60 * 60;
}
