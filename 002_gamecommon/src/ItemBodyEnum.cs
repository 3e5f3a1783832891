/// <summary>
/// Worn equipment slots; End is the slot count.
/// </summary>
public enum ItemBodyEnum
{
    End = EquipPartEnum.Count,
}
