/// <summary>
/// BagModel room ids of the packs that hold unworn items of each kind.
/// </summary>
public static class ERoom
{
    public const int PackRoom = ITEM_ROOM_TYPE.BAG;
    public const int HolyEquipRoom = ModelConst.Room_Type_HolyBag;
    public const int GodMarkRoom = ITEM_ROOM_TYPE.GODMARK_ROOM;
    public const int PetEquipRoom = ITEM_ROOM_TYPE.PET_PACKAGE;
    public const int MountEquipRoom = ITEM_ROOM_TYPE.MOUNT_PACKAGE;
}
