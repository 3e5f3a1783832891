// MainTask is the story task type of TaskConst.TaskType.
public enum TaskMainType
{
    MainTask = (int)TaskConst.TaskType.StoryTask,
}
