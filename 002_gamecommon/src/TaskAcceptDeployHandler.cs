/*
 * Handles the task-accept action by asking TaskModel to accept the task whose id is param1.
 */
using UnityEngine;
using System;



public class TaskAcceptDeployHandler : BaseDeplyHandler
{
    public override int Type
    {
        get { return (int)TaskAction.TaskAccept; }
    }
    public override void Handle(DeployItemInfo info)
    {
        ModelManager.Get<TaskModel>().RequestAcceptsTask(info.param1);
    }
}
