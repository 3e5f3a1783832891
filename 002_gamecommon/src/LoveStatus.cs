/// <summary>
/// Love status as the server sends it; the order counts (a status below HadPropose has no lover).
/// </summary>
public enum LoveStatus
{
    None,
    LoveStatus_Not = None,
    Single,
    HadPropose,
    Coupled,
    Married,
}
