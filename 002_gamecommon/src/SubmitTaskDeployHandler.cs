using UnityEngine;
using game.main;
using System;
using Attr = ArithmeticUtil.AttributeEnum;
using fogs.proto.config;
using fogs.proto.msg;
using ArithmeticUtil;



/// <summary>
/// Finishes the task whose id is in param1; the second argument is always 0 here.
/// </summary>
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
