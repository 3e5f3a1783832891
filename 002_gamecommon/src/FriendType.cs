/// <summary>
/// The list a player belongs to. MyFriend, NotFriend and BlackItemInfoList are the names some
/// callers give to Friend, Stranger and BlackList.
/// </summary>
public enum FriendType
{
    Friend,
    BlackList,
    Enemy,
    Stranger,
    System,
    RecentlyTeamer,
    RecentlyHelper,
    Max,
    MyFriend = Friend,
    NotFriend = Stranger,
    BlackItemInfoList = BlackList
}
