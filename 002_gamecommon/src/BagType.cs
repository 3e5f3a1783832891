/// <summary>
/// Bag numbers that the chat link and bag code use: link item types (1 a bag item, 2 an equipped
/// item, titles as ChatLinkItemInfo numbers them) and the rooms of BagModel.GetRoom.
/// </summary>
public static class BagType
{
    public const int Package = ITEM_ROOM_TYPE.BAG;
    public const int Equip = 2;
    public const int Title = (int)ChatLinkItemInfo.ItemType.Title;
    public const int OriginBag = ITEM_ROOM_TYPE.BAG;
    public const int HolyEquip = ITEM_ROOM_TYPE.CHARM_WEAPON;
}
