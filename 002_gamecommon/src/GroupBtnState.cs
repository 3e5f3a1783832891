/// <summary>
/// Group button state: unselected is 0 and selected is 1.
/// </summary>
public enum GroupBtnState
{
    NotSelect,
    Select,
}
