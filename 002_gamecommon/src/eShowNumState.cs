/// <summary>
/// How an owned/needed count is shown: normal when enough is owned, as a warning otherwise.
/// </summary>
public enum eShowNumState
{
    Normal = 0,
    Warming = 1,
}
