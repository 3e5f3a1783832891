/// <summary>
/// Base bag kinds: fashion items are an item type number.
/// </summary>
public enum BaseBagType
{
    FashionBag = 2,
}
