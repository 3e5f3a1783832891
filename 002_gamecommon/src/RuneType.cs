/// <summary>
/// Rune kinds (ConfigRune.RuneType) that the rune windows list apart.
/// </summary>
public enum RuneType
{
    HolidayRune = 999,
}
