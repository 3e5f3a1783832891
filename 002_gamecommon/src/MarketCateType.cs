/// <summary>
/// Stall list categories; ITT_All asks for every category.
/// </summary>
public enum MarketCateType
{
    ITT_All = 0,
}
