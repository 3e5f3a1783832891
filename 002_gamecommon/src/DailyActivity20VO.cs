/*
 * Handles the weekly task-link activity. TaskModel's weekTaskLinkFlag and weekTaskLinkRing decide
 * both what accepting does and what count is reported. Players outside a guild get the join-guild
 * confirm instead.
 */
using game_common.net_msg;

public class DailyActivity20VO : DailyActivityVO
{
    public override void DoAceptActivity(UnityEngine.Vector3 targetPoint)
    {
        if (!ModelManager.Get<GuildModel>().IsInGuildByGuildId())
        {
            WndCommonConfirm.ShowConfirm(LanguageManager.GetWord(1000042), LanguageManager.GetWord(1000512), delegate
            {
                ViewManager.Get<WndGuild>().IsVisible = true;
            });
        }
        else
        {
            TaskModel taskModel = ModelManager.Get<TaskModel>();
            // Flag 0 walks to data.NpcId. Any other flag shows a tip, sets curOperationTaskType to
            // 215 and calls AutoNextTask.
            if (taskModel.weekTaskLinkFlag == 0)
            {
                GotoDoSomethingUtil.ToDo("WalkNpc:" + data.NpcId);
            }
            else
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1000548));
                taskModel.taskItemInfoList.curOperationTaskType = 215;
                taskModel.taskItemInfoList.AutoNextTask(1f);
            }
            UIManager.Instance.HideWnd<WndDailyActivites>();
        }
    }

    protected override int GetActvityCount()
    {
        TaskModel taskModel = ModelManager.Get<TaskModel>();
        int weekTaskLinkFlag = taskModel.weekTaskLinkFlag;
        int weekTaskLinkRing = taskModel.weekTaskLinkRing;
        if (weekTaskLinkFlag == 0)
            return 0;
        if (weekTaskLinkFlag == 2)
            return weekTaskLinkRing;

        // For flags other than 0 and 2 the count is ring minus one, so ring 4 gives 3, while ring
        // 0 stays 0 instead of -1. Flag 2 reports the ring itself.
        int v = weekTaskLinkRing - 1;

        if (v < 0)
            return weekTaskLinkRing;

        return v;
    }
}
