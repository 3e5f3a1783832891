/// <summary>
/// Room ids of BagModel's rooms (ItemRoom.RoomType), each matched to one synced inventory field.
/// Each id must be distinct.
/// </summary>
public static class ModelConst
{
    public const int Room_Type_Bag = 1;
    public const int Room_Type_Storage = 2;
    public const int Room_Type_EquipBag = 3;
    public const int Room_Type_ManorStorage = 4;
    public const int Room_Type_Temp = 5;
    public const int Room_Type_HolyBag = 6;
    public const int Room_Type_HolyEquipBag = 7;
    public const int Room_Type_HandbookBag = 8;
    public const int Room_Type_ShenyinBag = 9;
    public const int Room_Type_ShenyinEquipBag = 10;
    public const int Room_Type_Pet = 11;
    public const int Room_Type_PetEquipBag = 12;
    public const int Room_Type_Mount = 13;
    public const int Room_Type_MountEquipBag = 14;
}
