/// <summary>
/// Reports the count straight from the OnNewYearRedPackageTimes common-data value.
/// </summary>
public class DailyActivity26VO : DailyActivityVO
{
    protected override int GetActvityCount()
    {
        return CommonDataManager.Get(CommonDataEnum.OnNewYearRedPackageTimes).int_value;
    }
}
