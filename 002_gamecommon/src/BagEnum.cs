/// <summary>
/// Bag kinds, as BagModel room ids.
/// </summary>
public static class BagEnum
{
    public const int BTYPE_EQUIP = ModelConst.Room_Type_EquipBag;

    public enum EBAG_TYPE
    {
        EQUIP = ModelConst.Room_Type_EquipBag,
    }
}
