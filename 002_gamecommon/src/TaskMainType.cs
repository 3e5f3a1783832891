// MainTask is the story task type of TaskConst.TaskType.
public enum TaskMainType
{
    MainTask = TaskConst.TaskType.StoryTask,
}
