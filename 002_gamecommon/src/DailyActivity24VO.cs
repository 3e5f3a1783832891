/// <summary>
/// Reports the count straight from the OnNewYearBossChallengeTimes common-data value.
/// </summary>
public class DailyActivity24VO : DailyActivityVO
{
    protected override int GetActvityCount()
    {
        return CommonDataManager.Get(CommonDataEnum.OnNewYearBossChallengeTimes).int_value;
    }
}
