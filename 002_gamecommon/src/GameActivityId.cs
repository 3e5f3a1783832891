/// <summary>
/// Ids of timed game activities (ConfigGameactivity.ActivityId) that GameActivityManager opens and
/// closes. Sing is 35, the id the sing windows check directly. The New Year ids are only server
/// and config numbers that nothing in the client confirms; they are numbered here from 201.
/// </summary>
public enum GameActivityId
{
    Sing = 35,
    NewYear = 201,
    NewYearAdv = 202,
}
