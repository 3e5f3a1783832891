/// <summary>
/// Base bag kinds: the item bag is room 1 (ITEM_ROOM_TYPE.BAG); fashion items are item type 
/// numbers apart from it.
/// </summary>
public enum BaseBagType
{
    ItemBag = ITEM_ROOM_TYPE.BAG,
    FashionBag = 2,
}
