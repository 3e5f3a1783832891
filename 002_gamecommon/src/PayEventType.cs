/// <summary>
/// Kinds of purchase that PayModel.GetProductId maps to a product.
/// </summary>
public static class PayEventType
{
    public const int VIP = 1;
    // No use gives the growth fund's product type; it is numbered after VIP (1) and the month card (2).
    public const int GrowthFund = 3;
}
