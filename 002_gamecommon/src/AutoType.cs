/// <summary>
/// The operation task type sent with OnGetNewAutoTask, as the task list compares it.
/// </summary>
public enum AutoType
{
    GuildTask = TaskConst.GUILD_DAILY_TASK,
}
