/// <summary>
/// Task kinds that the task list records as the current or last operated task type, as
/// TaskConst.SubTaskType values.
/// </summary>
public enum TaskType
{
    SnowMountainOld = (int)TaskConst.SubTaskType.WeekTaskLink,
    HERO_PRIEST_COMPETITION = (int)TaskConst.SubTaskType.HeroBattleFieldTask,
    TASK_TYPE_GUILD_WANTED_TASK = (int)TaskConst.SubTaskType.GuildWanted,
}
