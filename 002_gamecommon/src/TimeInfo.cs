/// <summary>
/// A span of time in milliseconds, shown as a countdown.
/// </summary>
public class TimeInfo
{
    public long totalMs;

    public TimeInfo(long ms)
    {
        totalMs = ms;
    }

    /// <summary>Whole seconds, e.g. 3725000 ms shows as "01:02:05".</summary>
    public override string ToString()
    {
        return Util.FormatTime(totalMs / 1000, TimeFormatType.Hour_Min_Sec_EX, "{0}:{1}:{2}");
    }

    /// <summary>Hours, minutes and seconds in the language's words; hours are left out when 0.</summary>
    public string ToTimeString()
    {
        return Util.FormatTime(totalMs / 1000, TimeFormatType.Hour_Min_Sec_Single);
    }
}
