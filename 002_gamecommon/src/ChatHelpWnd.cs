/*
 * A task-grid variant that lists only the tasks whose template has CanHelp equal to 1. It also
 * reports the help type, which the base class passes to each page's grid view.
 */
using System.Collections.Generic;
using UnityEngine;

public class ChatHelpWnd : ChatTaskBaseWnd
{
    public override void InitView (GameObject go)
    {
        base.InitView (go);
        this.UpdateView();
    }

    public override void UpdateView ()
    {
        base.UpdateView ();
    }


    protected override int GetType()
    {
        return Help_Task;
    }

    protected override List<TaskItemInfo> TaskInfoList
    {
        get{
            // Clears and refills the shared list on every read, so each access reflects the task
            // model at that moment.
            _taskInfoList.Clear();
            foreach (KeyValuePair<int, TaskItemInfo> pair in ModelManager.Get<TaskModel>().taskItemInfoList.tasks){
                TaskItemInfo taskItemInfo = pair.Value;
                if(taskItemInfo.taskTemplate.CanHelp == 1)
                    _taskInfoList.Add(pair.Value);
            }
            return _taskInfoList;
        }
    }
}
