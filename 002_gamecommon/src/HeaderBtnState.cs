/// <summary>
/// Fold state of a task type header in WndTask.
/// </summary>
public enum HeaderBtnState
{
    Hide = 0,
    Show = 1,
    Display = 2,
}
