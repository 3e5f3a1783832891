/// <summary>
/// Task states as the task sync carries them.
/// </summary>
public enum TaskSyncTaskState
{
    TASK_ACCEPT = 1,
    TASK_COMPLETE = 2,
}
