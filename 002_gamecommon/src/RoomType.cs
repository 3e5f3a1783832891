/// <summary>
/// Rooms that the windows name and no other file numbers: their ids follow ItemRoom's (15-18),
/// apart from ModelConst's (1-14). Gift items (the red packets) come in the bag, the one room the
/// server's sync fills that holds them.
/// </summary>
public static class RoomType
{
    public const int PET_ARMOR = 19;
    public const int GiftItem = ModelConst.Room_Type_Bag;
    public const int BAG_ARENA = 21;
    public const int BAG_CHAOS = 22;
}
