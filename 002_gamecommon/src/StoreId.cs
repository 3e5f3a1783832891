// Shop ids of ConfigShopconfig.StoreId; numbered here, nothing in the client confirms them.
public enum StoreId
{
    PERSONAL_SHOP = 1,
}
