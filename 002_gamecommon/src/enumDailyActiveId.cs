/// <summary>
/// Daily activity ids (DailyActivitesModel.DoAceptActivity). The id is a config number that nothing
/// in the client confirms.
/// </summary>
public enum enumDailyActiveId
{
    WnDemonHole = 9401,
}
