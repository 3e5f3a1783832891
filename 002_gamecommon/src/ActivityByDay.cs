/// <summary>
/// Daily-activity category indexes, as DailyActivitesUtil.GetIndexByTypeName numbers them (1..5).
/// </summary>
public enum ActivityByDay
{
    Normal_Limit_Everyday = 3,
    Normal_Grabplacebyguildact_Everyweek = 4,
}
