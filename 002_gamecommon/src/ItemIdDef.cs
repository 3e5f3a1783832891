/// <summary>
/// Item ids the store shows the count of.
/// </summary>
public enum ItemIdDef
{
    Ream = 30,
}
