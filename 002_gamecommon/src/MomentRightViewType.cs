/// <summary>
/// Twelve right view kinds numbered 0 to 11, None first and Publish last.
/// </summary>
public enum MomentRightViewType
{
    None,
    All,
    Personal,
    FriendCricle,
    Attention,
    Find,
    City,
    SingleNotice,
    Notices,
    Idols,
    Fans,
    Publish
}
