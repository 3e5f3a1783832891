/// <summary>
/// Room ids of BagModel's rooms (ItemRoom.RoomType), each matched to one synced inventory field.
/// </summary>
public static class ModelConst
{
    public const int Room_Type_Bag = ITEM_ROOM_TYPE.BAG;
    public const int Room_Type_Storage = 2;
    public const int Room_Type_EquipBag = 3;
    public const int Room_Type_ManorStorage = ITEM_ROOM_TYPE.HOME_WAREHOUSE;
    public const int Room_Type_Temp = ITEM_ROOM_TYPE.TEMP_WAREHOUSE;
    public const int Room_Type_HolyBag = ITEM_ROOM_TYPE.MAIN_WEAPON;
    public const int Room_Type_HolyEquipBag = ITEM_ROOM_TYPE.CHARM_WEAPON;
    public const int Room_Type_HandbookBag = ITEM_ROOM_TYPE.HANDBOOK;
    public const int Room_Type_ShenyinBag = ITEM_ROOM_TYPE.GODMARK_ROOM;
    public const int Room_Type_ShenyinEquipBag = ITEM_ROOM_TYPE.GODMARK_EQUIP;
    public const int Room_Type_Pet = ITEM_ROOM_TYPE.PET_EQUIP;
    public const int Room_Type_PetEquipBag = ITEM_ROOM_TYPE.PET_PACKAGE;
    public const int Room_Type_Mount = ITEM_ROOM_TYPE.MOUNT_EQUIP;
    public const int Room_Type_MountEquipBag = ITEM_ROOM_TYPE.MOUNT_PACKAGE;
}
