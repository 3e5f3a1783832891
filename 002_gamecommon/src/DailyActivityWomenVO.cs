/*
 * Counts the DailyWomenActivityChallengeTime common-data value, or 0 when that entry is missing.
 */
using game_common.net_msg;

public class DailyActivityWomenVO : DailyActivityVO
{
    protected override int GetActvityCount()
    {
        KeyDataSync inf = CommonDataManager.Get(CommonDataEnum.DailyWomenActivityChallengeTime);
        if (inf != null)
        {
            return inf.int_value;
        }
        return 0;
    }
}
