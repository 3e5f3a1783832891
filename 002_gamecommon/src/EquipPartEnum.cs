/// <summary>
/// Equipment grid slots. A slot index is the part's EquipEnum value - 1, so the parts up to
/// EquipEnum.End (18) fill 18 slots.
/// </summary>
public enum EquipPartEnum
{
    Count = 18,
}
