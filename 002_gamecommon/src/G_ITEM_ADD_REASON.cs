// The values are server/config numbers nothing in the client confirms; numbered here in order.
public enum G_ITEM_ADD_REASON
{
    ITEM_CHAOS_AREA_ADD,
}
