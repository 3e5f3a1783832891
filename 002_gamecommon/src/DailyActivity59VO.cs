/*
 * Accepting requests task 2625 and closes the activity window. The count reads UseTreasure, or 0
 * when it is absent.
 */
using game_common.net_msg;

public class DailyActivity59VO : DailyActivityVO
{
    public override void DoAceptActivity(UnityEngine.Vector3 targetPoint)
    {
        TaskModel tm = ModelManager.Get<TaskModel>();
        // If task 2625 is already in the task list, a tip is shown and no second accept request is
        // sent.
        if(tm.taskItemInfoList.tasks.ContainsKey(2625))
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000553));
        }
        else
        {
            tm.RequestAcceptsTask(2625);
        }
        UIManager.Instance.HideWnd<WndDailyActivites>();
    }

    protected override int GetActvityCount()
    {
        game_common.net_msg.KeyDataSync inf = CommonDataManager.Get(CommonDataEnum.UseTreasure);
        return inf == null ? 0 : inf.int_value;
    }
}
