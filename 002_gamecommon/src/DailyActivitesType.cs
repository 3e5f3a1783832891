/// <summary>
/// ConfigDailyactivites ids of activities that windows check by id. The id is a config number that
/// nothing in the client confirms.
/// </summary>
public enum DailyActivitesType
{
    NewYearBoss = 1001,
}
