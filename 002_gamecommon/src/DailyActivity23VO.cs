/// <summary>
/// Counts the LostSkyRuinNum common-data value, or 0 when that entry is missing.
/// </summary>
public class DailyActivity23VO : DailyActivityVO
{
    protected override int GetActvityCount()
    {
        game_common.net_msg.KeyDataSync inf = CommonDataManager.Get(CommonDataEnum.LostSkyRuinNum);
        return inf == null ? 0 : inf.int_value;
    }
}
