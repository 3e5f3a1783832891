/// <summary>
/// Item room ids of BagModel.GetRoom; the backpack is the main bag room.
/// </summary>
public enum ItemSlotType
{
    Backpack = ITEM_ROOM_TYPE.BAG,
}
