// The values are server/config numbers nothing in the client confirms; numbered here in order.
public enum ItemTypeEnum
{
    ITEM_TYPE_STAR,
    ITEM_TYPE_STARS_EQUIP,
}
