/// <summary>
/// Language word ids (LanguageManager.GetWord); each constant's value is its id.
/// </summary>
public static class BRIBETECWordID
{
    public const int L_37001 = 37001;
    public const int L_1000077 = 1000077;
    public const int L_1001051 = 1001051;
    public const int L_1001275 = 1001275;
    public const int L_1001805 = 1001805;
    public const int L_1001806 = 1001806;
    public const int L_1001810 = 1001810;
    public const int L_1001812 = 1001812;
}
