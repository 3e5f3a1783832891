/// <summary>
/// Chat link item types: 1 a bag item, 2 an equipped item, titles as ChatLinkItemInfo numbers them.
/// </summary>
public static class BagType
{
    public const int Package = 1;
    public const int Equip = 2;
    public const int Title = (int)ChatLinkItemInfo.ItemType.Title;
}
