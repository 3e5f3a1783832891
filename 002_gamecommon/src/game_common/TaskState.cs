namespace game_common
{
    /// <summary>
    /// Task states as the server sends them (TaskItemInfo.TaskState).
    /// </summary>
    public enum TaskState
    {
        // Every target is done and the task waits to be handed in.
        TASK_STATE_COMPLETION = TaskItemInfo.CAN_COMPLETE,
    }
}
