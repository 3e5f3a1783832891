/// <summary>
/// Slot areas passed to ItemCell.SetSlot, as BagModel room ids.
/// </summary>
public static class SlotArea
{
    public const int EQUIP = ModelConst.Room_Type_EquipBag;
}
