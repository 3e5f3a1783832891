/// <summary>
/// State of an item on the market (realtime state from the server).
/// </summary>
public enum MarketItemState
{
    None = 0,
    Normal = 1,
    CantBuy = 2,
}
