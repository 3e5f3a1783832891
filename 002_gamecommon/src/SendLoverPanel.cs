/// <summary>
/// The partner tab of WndSendGift: sends bag items like SendItemPanel, while the window limits the
/// friend list to the partner (FriendListPanel.showType 1) and shows the tab only to married players
/// with enough intimacy.
/// </summary>
public class SendLoverPanel : SendItemPanel
{
}
