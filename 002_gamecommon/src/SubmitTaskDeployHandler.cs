/*
 * Handles the task-take action by asking TaskModel to finish the task whose id is param1, with 0
 * as the second argument.
 */
using UnityEngine;
using System;



public class SubmitTaskDeployHandler : BaseDeplyHandler
{
    public override int Type
    {
        get { return (int)TaskAction.TaskTake; }
    }
    public override void Handle(DeployItemInfo info)
    {
        int TaskId = info.param1;
        ModelManager.Get<TaskModel>().RequestFinishTask(TaskId, 0);
    }
}
