/// <summary>
/// Kind of button a friend tab entry stands for.
/// </summary>
public enum FriendBtnType
{
}
