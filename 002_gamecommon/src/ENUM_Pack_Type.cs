/// <summary>
/// Item packs of pets and mounts, as ITEM_ROOM_TYPE room ids.
/// </summary>
public enum ENUM_Pack_Type
{
    PET_EQUIP = ITEM_ROOM_TYPE.PET_PACKAGE,
    MOUNT_EQUIP = ITEM_ROOM_TYPE.MOUNT_PACKAGE,
}
