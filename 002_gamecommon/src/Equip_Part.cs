// Slot indexes (EquipEnum value - 1) of EquipModel; Max is the slot count.
public enum Equip_Part
{
    Equip_Ring_Left = (int)EquipEnum.LeftHandBracelet - 1,
    Equip_Ring_Right = (int)EquipEnum.RightHandBracelet - 1,
    Equip_Part_Max = (int)EquipPart.PartSize,
}
