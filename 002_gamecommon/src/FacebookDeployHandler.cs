using System;


public class FacebookDeployHandler : BaseDeplyHandler
{
    private DeployItemInfo _info;
    private TaskItemInfo _taskItemInfo;
    public override int Type
    {
        get { return 209; }
    }

    public override void Handle(DeployItemInfo info)
    {
        _info = info;

        // param holds the task id and is used as a direct index, so the task must already be in
        // the list.
        _taskItemInfo = ModelManager.Get<TaskModel>().taskItemInfoList.tasks[(int)_info.param];
        // Only a task whose template carries a default operation is forwarded to it; otherwise
        // this step does nothing.
        if (_taskItemInfo != null && _taskItemInfo.taskTemplate != null && _taskItemInfo.taskTemplate.defaultOprate != string.Empty)
        {
            GotoDoSomethingUtil.ToDo(_taskItemInfo.taskTemplate.defaultOprate);
            return;
        }

    }
}
