/*
 * Keeps the task configs whose TaskType is 99, collected from ConfigManager on Init. It answers
 * two queries over that list: whether a task id belongs to it, and how many listed tasks of a
 * sub-type TaskModel reports as finished. The list survives role changes, because
 * ClearOnChangeRole leaves it alone.
 */
using System.Collections.Generic;

public class GameServerModel : ModelBase
{
   
    private List<ConfigTaskconfig>  _gameServerTaskList = new List<ConfigTaskconfig>();
    /// <summary>
    /// Resolved when the model is constructed, before Init runs.
    /// </summary>
    private TaskModel _taskModel = ModelManager.Get<TaskModel>();

    public override void Init()
    {
        base.Init();
        // Filling the list only while it is empty keeps a repeated Init from adding each task
        // twice.
        if (_gameServerTaskList.Count == 0) {
            List<ConfigBase> taskConfigs = ConfigManager.GetConfigs<ConfigTaskconfig>();
            for (int i = 0; i < taskConfigs.Count; i++) {
                var task = taskConfigs[i] as ConfigTaskconfig;
                if (task.TaskType == 99) { // 游戏服任务
                    _gameServerTaskList.Add(task);
                }
            }
        }
    }

    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();

    }

    // 该任务是否是游戏服任务
    public bool IsGameServerTask(int taskId)
    {
        bool found = false;
        // A linear scan that stops at the first matching ID; an empty list yields false.
        for (int k = 0; k < _gameServerTaskList.Count; k++) {
            if (_gameServerTaskList[k].ID == taskId) {
                found = true;
                break;
            }
        }
        return found;
    }

    // 获取该游戏服任务对应的gameserverId
    public string GetGameServerId(int taskId)
    {
        string gameServerId = string.Empty;
        var taskConfig = ConfigManager.GetConfig<ConfigTaskconfig>(taskId);
        return gameServerId;
    }

    // 获取该游戏服任务对应的gameserverRankId
    public string GetGameServerRankId(int taskId)
    {
        string gameServerId = string.Empty;
        var taskConfig = ConfigManager.GetConfig<ConfigTaskconfig>(taskId);
        return gameServerId;
    }

    /// <summary>
    /// Example: three listed tasks with SubTaskType 2, two of them finished in TaskModel, gives 2;
    /// a sub-type with no listed tasks gives 0.
    /// </summary>
    public int HasFinishGameServerTaskNum(int subType) {
        int count = 0;
        for (int i = 0; i < _gameServerTaskList.Count; i++) {
            var task = _gameServerTaskList[i];
            if (task.SubTaskType == subType) {
                if (_taskModel.IsFinishTask(task.ID)) {
                    count++;
                }
            }
        }
        return count;
    }


}
