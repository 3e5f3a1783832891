/// <summary>
/// Item room ids (the keys of BagModel's rooms; 2 and 3 are written as numbers there, 3 being
/// the worn equipment). Each id must be distinct.
/// </summary>
public static class ITEM_ROOM_TYPE
{
    public const int BAG = 1;
    public const int HOME_WAREHOUSE = 4;
    public const int TEMP_WAREHOUSE = 5;
    public const int MAIN_WEAPON = 6;
    public const int CHARM_WEAPON = 7;
    public const int HANDBOOK = 8;
    public const int GODMARK_ROOM = 9;
    public const int GODMARK_EQUIP = 10;
    public const int PET_EQUIP = 11;
    public const int PET_PACKAGE = 12;
    public const int MOUNT_EQUIP = 13;
    public const int MOUNT_PACKAGE = 14;
}
