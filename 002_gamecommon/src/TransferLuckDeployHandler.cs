using UnityEngine;
using System;



public class TransferLuckDeployHandler : BaseDeplyHandler
{
    private DeployItemInfo _info;
    private TaskItemInfo _taskItemInfo;
    public override int Type
    {
        get { return (int)TaskAction.Transport; }
    }

    public override void Handle(DeployItemInfo info)
    {
        _info = info;
        // param must hold a task id that is present in the dictionary, or the indexer throws.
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
