/// <summary>
/// Whether a grow guide entry is selected into the task list.
/// </summary>
public enum GrowGuideState
{
    NotSelected = 0,
    Selected = 1,
}
