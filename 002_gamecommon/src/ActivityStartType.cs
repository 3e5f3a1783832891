/// <summary>
/// ConfigDailyactivites.TimeType values: 1 opens on weekdays of OpenDay[0], 2 on month/day dates (see DailyActivitesUtil).
/// </summary>
public enum ActivityStartType
{
    ByWeek = 1,
    ByMonth = 2,
}
