/// <summary>
/// ConfigTaskItem IsSelected: whether the submitted item must be chosen by the player.
/// </summary>
public enum ItemSubmit
{
    Free = 0,
    Select = 1,
}
