/// <summary>
/// State of a refine grid (grid.state from the server).
/// </summary>
public enum RefineState
{
    Unknown = -1,
    Empty = 0,
    Wait = 1,
    Progress = 2,
    Done = 3,
}
