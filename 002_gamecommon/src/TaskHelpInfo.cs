/// <summary>
/// Flattened copy of a task-info chat reply, passed to the help handlers.
/// </summary>
public class TaskHelpInfo
{
    public int helpType;
    public string uid;
    public int result;
    public int reason;
    public int chatChannel;
    public int teamId;
}
