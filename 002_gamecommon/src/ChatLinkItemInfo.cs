/// <summary>
/// Kinds of chat link (LinkItemInfo.itemType). 1 to 5 are item, equipment, strengthened
/// equipment, suit and holy beast; the kinds here follow them.
/// </summary>
public static class ChatLinkItemInfo
{
    public enum ItemType
    {
        Title = 6,
        FlashTask = 7,
    }
}
