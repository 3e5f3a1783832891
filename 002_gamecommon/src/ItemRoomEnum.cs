/// <summary>
/// BagModel room ids: the item bag and the worn equipment.
/// </summary>
public static class ItemRoomEnum
{
    public const int BAG_GOOD = ModelConst.Room_Type_Bag;
    public const int EQUIPED = ModelConst.Room_Type_EquipBag;
}
