/// <summary>
/// Reports the count straight from the OnNewYearFireChallengeTimes common-data value.
/// </summary>
public class DailyActivity27VO : DailyActivityVO
{
    protected override int GetActvityCount()
    {
        return CommonDataManager.Get(CommonDataEnum.OnNewYearFireChallengeTimes).int_value;
    }
}
