/// <summary>
/// Kinds of purchase that PayModel.GetProductId maps to a product.
/// </summary>
public static class PayEventType
{
    public const int VIP = 1;
}
