/// <summary>
/// Language word ids (LanguageManager.GetWord); each constant's value is its id.
/// </summary>
public static class WordIDs
{
    public const int _1000042 = 1000042;
    public const int _1000101 = 1000101;
    public const int _1000102 = 1000102;
    public const int _1000103 = 1000103;
    public const int _1000104 = 1000104;
    public const int _1000105 = 1000105;
    public const int _1000106 = 1000106;
    public const int _1000107 = 1000107;
    public const int _1000108 = 1000108;
}
