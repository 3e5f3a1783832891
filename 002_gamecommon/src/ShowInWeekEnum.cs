/// <summary>
/// ConfigDailyactivites.ShowInWeek: whether the activity shows in the week calendar.
/// </summary>
public enum ShowInWeekEnum
{
    show = 1,
}
