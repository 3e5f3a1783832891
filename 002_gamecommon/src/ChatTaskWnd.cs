/*
 * Main-line task tab of the chat extension panel. Its task list property rebuilds the shared
 * _taskInfoList from TaskModel on every read and keeps only tasks whose template DisplayPara is 0.
 * Its type reports the main-line task category as an int.
 */
using System.Collections.Generic;
using game_common;

public class ChatTaskWnd : ChatTaskBaseWnd
{
    public override void InitView(UnityEngine.GameObject go)
    {
        base.InitView(go);
        // Refreshes right after base setup so the list is filled on first open.
        UpdateView();
    }
    public override void UpdateView()
    {
        base.UpdateView();
    }
    protected override int GetType()
    {
        return (int)ProfessionTaskModule.TaskType.主线;
    }
    protected override List<TaskItemInfo> TaskInfoList
    {
        get
        {
            _taskInfoList.Clear();
            foreach (KeyValuePair<int, TaskItemInfo> info in ModelManager.Get<TaskModel>().taskItemInfoList.tasks)
            {
                TaskItemInfo taskInfo = info.Value;
                if (taskInfo.taskTemplate.DisplayPara == 0)
                {
                    _taskInfoList.Add(info.Value);
                }
            }

            return _taskInfoList;
        }
    }
}
