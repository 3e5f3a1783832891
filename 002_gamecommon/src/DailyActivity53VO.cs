using game_common.net_msg;

public class DailyActivity53VO : DailyActivityVO
{
    protected override int GetActvityCount()
    {
        game_common.net_msg.KeyDataSync inf = CommonDataManager.Get(CommonDataEnum.DesertNum);
        int return_value = inf == null ? 0 : inf.int_value;
        return return_value;
    }
}
