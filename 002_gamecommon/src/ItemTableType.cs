// Item template Type values; numbered here, nothing in the client confirms it.
public static class ItemTableType
{
    public const int EQUIP = 1;
}
