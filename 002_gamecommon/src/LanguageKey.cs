/// <summary>
/// Word ids (LanguageManager.GetWord) of the quick money exchange's gain-way and rate texts. No other
/// file gives these ids; they are numbered here.
/// </summary>
public static class LanguageKey
{
    public const int ZybGainWay = 1002101;
    public const int ZybGainRate = 1002102;
    public const int ContributionGainWay = 1002103;
    public const int ContributionGainRate = 1002104;
    public const int GunaGainWay = 1002105;
    public const int GunaGainRate = 1002106;
}
