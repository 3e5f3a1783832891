// GrowGuideTask is the guide sub task type of TaskConst.SubTaskType.
public enum TaskGuideTypeEnum
{
    GrowGuideTask = TaskConst.SubTaskType.Guide,
}
