/*
 * Both members look up the first common activity whose Info.Type is 20. The activity counts as
 * over or unopened unless one exists and is inside its activity time. Accepting requests entry
 * with that activity's Id and sends nothing when none is found.
 */
using BRIBETEC.Linq;

public class DailyActivity91VO : DailyActivityVO
{
    public override bool IsOverOrNotOpen()
    {
        CommonActivityVo activityVo = ModelManager.Get<CommonActivityModel>().ActivityHelper.GetActivityList(CommonActivityTypeEnum.All).FirstOrDefault(v => v.Info.Type == 20);
        if (activityVo == null)
            return true;

        return !activityVo.IsInActivityTime();
    }

    public override void DoAceptActivity(UnityEngine.Vector3 targetPoint)
    {
        CommonActivityVo activityVo = ModelManager.Get<CommonActivityModel>().ActivityHelper.GetActivityList(CommonActivityTypeEnum.All).FirstOrDefault(v => v.Info.Type == 20);
        if (activityVo != null)
        {
            ModelManager.Get<CommonActivityMsg>().ReqEnterActivityType20(activityVo.Id);
        }
    }
}
