using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Row of the recent-contacts list: a friend row whose red point shows unread messages.
/// </summary>
public class RecentlyConnectMsgItemView : FriendItemView
{
    public RecentlyConnectMsgItemView(GameObject go, ScrollRect scrollRect = null) : base(go, scrollRect)
    {
    }
}
