/// <summary>
/// ConfigDailyactivites ids of activities the controls check by id. The id is a config number that
/// nothing in the client confirms.
/// </summary>
public enum DailyActivitiesId
{
    ANSWER = 1,
}
