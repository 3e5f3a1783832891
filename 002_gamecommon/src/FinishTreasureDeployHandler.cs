/*
 * Completes a treasure task. Handle stores the task id from info.param, looks up the task and
 * walks to its finish NPC; on arrival it plays the finish talk and then requests the task finish
 * with the stored id.
 */
using UnityEngine;

public class FinishTreasureDeployHandler : BaseDeplyHandler
{
    private int _taskId;
    private TaskItemInfo _taskItemInfo;

    public override int Type
    {
        get { return 82; }
    }

    public override void Handle(DeployItemInfo info)
    {
        int param = (int)info.param;
        _taskId = param;
        _taskItemInfo = ModelManager.Get<TaskModel>().taskItemInfoList.tasks[param];
        if (_taskItemInfo != null)
        {
            WalkUtil.WalkToNPC(_taskItemInfo.taskTemplate.FinishNpcId, WalkToFinishNpcToTalk);
        }
    }

    private void WalkToFinishNpcToTalk(object data)
    {
        ConfigNpctalkconfig talkConfig = ConfigManager.GetConfig<ConfigNpctalkconfig>(_taskItemInfo.taskTemplate.FinishTalk);
        // A missing talk config logs a localized error with the talk id and leaves the task
        // unfinished.
        if (talkConfig == null)
        {
            Debug.LogError(LanguageManager.GetWord(1000385) + _taskItemInfo.taskTemplate.FinishTalk);
            return;
        }
        UIManager.Instance.GetWndIntance<WndTaskTalk>().Show(talkConfig.IsSkip, talkConfig.TalkSections, () =>
        {
            ModelManager.Get<TaskModel>().RequestFinishTask(_taskId, 0);
        });
    }

}
