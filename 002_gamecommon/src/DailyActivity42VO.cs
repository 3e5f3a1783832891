/*
 * Accepting requests the kill-multiple-monster task from TaskModel, and the count comes from the
 * DailyActivity_42_comm_34 value.
 */
using game_common.net_msg;

public class DailyActivity42VO : DailyActivityVO
{
    public override void DoAceptActivity(UnityEngine.Vector3 targetPoint)
    {
        ModelManager.Get<TaskModel>().RequestGetKillMulMonster();
    }

    protected override int GetActvityCount()
    {
        game_common.net_msg.KeyDataSync inf = CommonDataManager.Get(CommonDataEnum.DailyActivity_42_comm_34);
        int return_value = inf == null ? 0 : inf.int_value;

        if (return_value > 0)
        {
            bool _isKillMulIng = ModelManager.Get<TaskModel>().IsKillMulIng();
            // A run that is still in progress is not counted, so 3 with IsKillMulIng true reports
            // 2; a count of 0 is never reduced.
            return_value = _isKillMulIng ? (return_value - 1) : return_value;

        }

        return return_value;
    }
}
