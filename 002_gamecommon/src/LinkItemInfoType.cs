/// <summary>
/// Chat link kinds (LinkItemInfo.itemType) beyond the item kinds 1-5 and ChatLinkItemInfo.ItemType's
/// title (6) and flash task (7).
/// </summary>
public static class LinkItemInfoType
{
    /// <summary>A map position sent to the guild channel.</summary>
    public const int Position = 8;
}
