/// <summary>
/// An item's big type, the Type column of the item config tables.
/// </summary>
public enum ItemBigType
{
    Eatable,
    GiftPackage
}
