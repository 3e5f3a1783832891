/// <summary>
/// Error and message ids shown through QuickTips; each constant's value is its id.
/// </summary>
public static class WordId
{
    public const int ID_8023 = 8023;
    public const int ID_8024 = 8024;
    public const int ID_8025 = 8025;
    public const int ID_8028 = 8028;
    public const int ID_8031 = 8031;
}
