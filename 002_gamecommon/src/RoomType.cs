/// <summary>
/// BagModel room ids under the names the windows use; the same ids as ITEM_ROOM_TYPE/ModelConst.
/// The last five rooms are named by no other file: their ids are numbered here after the known ones.
/// </summary>
public static class RoomType
{
    public const int Bag = ITEM_ROOM_TYPE.BAG;
    public const int BAG = Bag;
    public const int Backpack = Bag;
    public const int BackPack = Bag;
    public const int ROOM_TYPE_PACK = Bag;
    public const int Warehouse = ModelConst.Room_Type_Storage;
    public const int Equip = ModelConst.Room_Type_EquipBag;
    public const int ROOM_TYPE_BODY_EQUIP = Equip;
    public const int ROOM_TYPE_HOUSE_EXTEND = ITEM_ROOM_TYPE.HOME_WAREHOUSE;
    public const int HOLYEQUIP = ModelConst.Room_Type_HolyBag;
    public const int GodEquip = ITEM_ROOM_TYPE.GODMARK_ROOM;
    public const int PET_EQUIP = ITEM_ROOM_TYPE.PET_PACKAGE;
    public const int MOUNT_EQUIP = ITEM_ROOM_TYPE.MOUNT_PACKAGE;
    public const int PET_ARMOR = 15;
    public const int GiftItem = 16;
    public const int BAG_ARENA = 17;
    public const int BAG_CHAOS = 18;
}
