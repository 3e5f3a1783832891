/// <summary>
/// The operation task type sent with OnGetNewAutoTask, as the task list compares it.
/// </summary>
public enum OperationTaskType
{
    CatchGhost = TaskConst.CATCH_GHOST,
}
