/// <summary>
/// Task module of the chat task window.
/// </summary>
public static class ProfessionTaskModule
{
    /// <summary>
    /// Task kinds, as TaskConst.TaskType values; 主线 is the main story.
    /// </summary>
    public enum TaskType
    {
        主线 = TaskConst.TaskType.StoryTask,
    }
}
