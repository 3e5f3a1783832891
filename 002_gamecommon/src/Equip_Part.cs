// Slot indexes (EquipEnum value - 1) of EquipModel; Max is the slot count.
public enum Equip_Part
{
    Equip_Ring_Left = EquipEnum.LeftHandBracelet - 1,
    Equip_Ring_Right = EquipEnum.RightHandBracelet - 1,
    Equip_Part_Max = EquipPart.PartSize,
}
