/// <summary>
/// What is reported; sent as the type of the report request, where 0 means unset.
/// </summary>
public enum ReportType
{
    Sing = 1,
    Beauty = 2,
    Moment = 3
}
