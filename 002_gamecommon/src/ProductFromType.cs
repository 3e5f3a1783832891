/// <summary>
/// Four product sources, Other, Store, Market and Stall, numbered 0 to 3.
/// </summary>
public enum ProductFromType
{
    Other,
    Store,
    Market,
    Stall,
}
