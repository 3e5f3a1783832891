/// <summary>
/// Currencies BuyUtil.CheckBuy checks.
/// </summary>
public enum RechargeType
{
    Jade = 1,
}
