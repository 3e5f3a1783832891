/*
 * Counts the ChaoticAreaCount common-data value, returning 0 when that entry is missing.
 */
using game_common.net_msg;

public class DailyActivity63VO : DailyActivityVO
{
    protected override int GetActvityCount()
    {
        game_common.net_msg.KeyDataSync inf = CommonDataManager.Get(CommonDataEnum.ChaoticAreaCount);
        int return_value = inf == null ? 0 : inf.int_value;
        return return_value;
    }
}
