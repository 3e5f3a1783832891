/// <summary>
/// Selects which friend list category is shown, numbered from zero in order.
/// </summary>
public enum FriendSelectType
{
    All,
    Recently,
    Friend,
    Enemy,
    BlackList
}
