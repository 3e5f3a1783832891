/*
 * Accepting asks GuildEliteBattleModel to enter the elite race waiting scene; the count comes from
 * the base class.
 */
using game_common.net_msg;

public class DailyActivity37VO : DailyActivityVO
{
    public override void DoAceptActivity(UnityEngine.Vector3 targetPoint)
    {
        GuildEliteBattleModel grm = ModelManager.Get<GuildEliteBattleModel>();
        grm.RequestEnterEliteRaceWaitScene();
    }
}
