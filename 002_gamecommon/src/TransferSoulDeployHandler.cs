using UnityEngine;
using System;



public class TransferSoulDeployHandler : BaseDeplyHandler
{
    private DeployItemInfo _info;
    private TaskItemInfo _taskItemInfo;
    public override int Type
    {
        get { return (int)TaskAction.IndirectTransfer; }
    }

    public override void Handle(DeployItemInfo info)
    {
        _info = info;
        // The indexer is used with no presence check, so the id must already be in the task list.
        _taskItemInfo = ModelManager.Get<TaskModel>().taskItemInfoList.tasks[(int)_info.param];
        if (_taskItemInfo != null && _taskItemInfo.taskTemplate != null)
        {
            if (_taskItemInfo.IsFinish == false && _taskItemInfo.taskTemplate.defaultOprate != string.Empty)
            {
                GotoDoSomethingUtil.ToDo(_taskItemInfo.taskTemplate.defaultOprate);
            }
        }
    }
}
