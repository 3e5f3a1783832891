// The values are server/config numbers nothing in the client confirms; numbered here in order.
public enum BuyShopItemError
{
    error_param,
    no_money,
    item_full,
    overlimit,
}
