/// <summary>
/// Cell sizes for ItemCell.SetSlot.
/// </summary>
public enum ITEM_SIZE_TYPE
{
    BAG = 0,
    STAR_MAT = 1,
}
