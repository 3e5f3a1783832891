/// <summary>
/// Task kinds that the task list records as the current or last operated task type (TaskConst's
/// operation codes), and the hero-priest sub task type.
/// </summary>
public enum TaskType
{
    SnowMountainOld = TaskConst.WEEK_TASK_LINK,
    HERO_PRIEST_COMPETITION = TaskConst.SubTaskType.HeroBattleFieldTask,
    TASK_TYPE_GUILD_WANTED_TASK = TaskConst.GUILD_WANTED,
}
