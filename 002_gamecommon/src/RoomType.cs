/// <summary>
/// Rooms that the windows name and no other file numbers: their ids follow ItemRoom's (15-18),
/// apart from ModelConst's (1-14).
/// </summary>
public static class RoomType
{
    public const int PET_ARMOR = 19;
    public const int GiftItem = 20;
    public const int BAG_ARENA = 21;
    public const int BAG_CHAOS = 22;
}
