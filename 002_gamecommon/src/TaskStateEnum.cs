// Finish is TaskStateType's finished-not-submitted state; Transfer is numbered after TaskStateType's states.
public enum TaskStateEnum
{
    Finish = TaskStateType.FINISH_NOT_SUBMIT,
    Transfer = TaskStateType.OUTOFDATE + 1,
}
