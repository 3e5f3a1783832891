/// <summary>
/// Item config Type values as the pet feeding code reads them (PetNewLogicMain: 1 plain items,
/// 2 equipment).
/// </summary>
public enum BagItemType
{
    item = 1,
    equip = 2,
}
