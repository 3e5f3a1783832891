/// <summary>
/// Holds the live state of one growth-guide entry: its config row, the backing task record, and the
/// progress and total counts read from that task. It listens to the task's own TaskUpdate event and
/// to the global task-submit and task-info-update events. On each update it recomputes progress
/// through SetProgress and marks the entry finished once progress reaches total. It then sends
/// GrowGuideUpdate on its own evt so that a bound view can refresh. isGetAward is set when a
/// submit-finish event arrives for this task.
/// </summary>
public class GrowGuideItemInfo
{
    public ConfigGrowguide growGuideConfig;
    public int total = 0;
    public int progress = 0;
    public int taskState = -1;
    /// <summary>
    /// Starts from the config's defaultConfig flag, where 1 means listed. The view's checkbox and
    /// the list's removal handler change it later.
    /// </summary>
    public bool isInTaskList = false;

    public bool isGetAward = false;

    public TaskItemInfo taskItemInfo;

    /// <summary>
    /// Written by SetProgress, which can also set it back to false when progress falls below total,
    /// and by SetTaskProgress.
    /// </summary>
    private bool _isFinish = false;
    public InsideEventManager evt;
    public GrowGuideItemInfo(ConfigGrowguide growGuideConfig,TaskItemInfo taskinfo)
	{
        this.growGuideConfig = growGuideConfig;
        this.taskItemInfo = taskinfo;
        this.isInTaskList = growGuideConfig.defaultConfig == 1 ? true :false;
        // Created before any handler can fire, so SetTaskProgress always has a channel for
        // GrowGuideUpdate.
        evt = new InsideEventManager();
        // taskinfo must not be null, because its evt is read immediately.
        this.taskItemInfo.evt.RegistEvent(InsideEventType.TaskUpdate, TaskUpdate);
        EventManager.Regist(EventEnum.OnTaskSubmitFinish, GrowGuideTaskFinishHandler);
        EventManager.Regist(EventEnum.OnTaskItemInfoUpdate, TaskProgressUpdate);
        // Seeds progress, total and Finish from the task record as it is at construction.
        SetProgress();
	}

    private void GrowGuideTaskFinishHandler(object data)
    {
        // The payload is cast to int, so a payload that is not a boxed int throws here.
        int id = (int)data;
        if (id == taskItemInfo.taskId)
        {
            isGetAward = true;
        }
    }

    void TaskProgressUpdate(object data)
    {
        int taskid = (int)data;
        if (taskItemInfo != null && taskid == taskItemInfo.taskId)
        {
            TaskModel taskmodel = ModelManager.Get<TaskModel>();
            if (taskmodel.taskItemInfoList.tasks.ContainsKey(taskid))
            {
                // Takes the model's current record for this id so that later reads use its
                // dictionaries. If the id is absent, the held record stays.
                taskItemInfo = taskmodel.taskItemInfoList.tasks[taskid];
            }
            SetTaskProgress();
        }
    }

    private void TaskUpdate(object data)
    {
        SetTaskProgress();
    }

    private void SetTaskProgress()
    {
        SetProgress();
        // OnFinishGuide is broadcast on every update that finds progress at or above total, not
        // only on the first crossing.
        if (progress >= total)
        {
            Finish = true;
            EventManager.Send(EventEnum.OnFinishGuide,null);
        }
        evt.Send(InsideEventType.GrowGuideUpdate, null);
    }


    public bool Finish
    {
        get
        {
            return _isFinish;
        }
        set
        {
                this._isFinish = value;
        }
    }

    /// <summary>
    /// 进度
    /// </summary>
    public string Content
    {
        get
        {
            // Reading Content clamps the stored progress to total as a side effect. For example,
            // progress 7 with total 5 is both shown and kept as 5.
            if (progress >= total)
            {
                progress = total;
            }
            // growGuideConfig.content is a format string, and its {0} receives the clamped
            // progress.
            return string.Format(growGuideConfig.content, progress);
        }
    }

    private void SetProgress()
    {
        if (taskItemInfo != null)
        {
            // Only tasks with exactly one command id are read. With zero or several ids, progress,
            // total and Finish keep their previous values.
            if (taskItemInfo.taskCommandIdList.Count == 1)
            {
                int id = taskItemInfo.taskCommandIdList[0];
                if (taskItemInfo.progressDic.ContainsKey(id))
                {
                    progress = taskItemInfo.progressDic[id];
                }
                if (taskItemInfo.totalTaskDic.ContainsKey(id))
                {
                    total = taskItemInfo.totalTaskDic[id];
                }
                // If neither dictionary has the id, both counts stay at their defaults of 0, and 0
                // >= 0 marks the entry finished.
                if (progress >= total)
                {
                    Finish = true;
                }
                else
                {
                    Finish = false;
                }
            }
           
        }
    }
    
}
