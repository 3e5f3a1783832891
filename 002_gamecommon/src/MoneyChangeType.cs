/// <summary>
/// Two money change kinds, Recharge (0) and SilverExchange (1).
/// </summary>
public enum MoneyChangeType
{
    Recharge,
    SilverExchange
}
