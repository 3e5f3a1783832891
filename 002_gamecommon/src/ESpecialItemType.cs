/// <summary>
/// Special item ids.
/// </summary>
public enum ESpecialItemType
{
    Star = 20,
}
