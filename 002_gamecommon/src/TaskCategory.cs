/// <summary>
/// The TaskCategory column of the task config: 1 a team (story) task, 2 a personal (collect) task.
/// </summary>
public static class TaskCategory
{
    public const int Story = 1;
    public const int 队伍 = Story;
    public const int CollectTask = 2;
    public const int 个人 = CollectTask;
}
