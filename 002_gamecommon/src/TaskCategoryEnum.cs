// CollectItem is TaskCategory's collect task.
public enum TaskCategoryEnum
{
    CollectItem = TaskCategory.CollectTask,
}
