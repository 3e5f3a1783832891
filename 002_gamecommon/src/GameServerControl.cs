/*
 * Reacts to finished task submissions: when the finished task is one of the game-server tasks
 * cached by GameServerModel, it unlocks the matching achievement and submits a fixed rank score
 * through the SDK. Init registers the event handlers and fetches the model that the task handler
 * reads.
 */
using UnityEngine;

public class GameServerControl : ControlBase
{

    private GameServerModel _gameServerModel;
   
    public override void Init()
    {
        base.Init();
        InitEvent();
        _gameServerModel = ModelManager.Get<GameServerModel>();
        EventManager.Regist(EventEnum.selfPlayerCreated, SelfPlayerCreated);
    }

    // 初始化事件监听
    private void InitEvent()
    {
        EventManager.Regist(EventEnum.OnTaskSubmitFinish, OnTaskFinish);
    }

    private void SelfPlayerCreated(object obj)
    {
        var baseData = RoleControl.MainRole.RoleBaseData;
    }

    private void OnTaskFinish(object obj)
    {
        // The event payload must be a boxed int task id; any other payload makes this cast throw.
        var taskId = (int)obj;
        LogUtil.Log("####OnTaskFinish taskId = " + taskId);
        var taskConfig = ConfigManager.GetConfig<ConfigTaskconfig>(taskId);
        // Tasks outside the cached list are only logged; no SDK call is made for them.
        if (_gameServerModel.IsGameServerTask(taskId)) {
            string serverId = _gameServerModel.GetGameServerId(taskId);
            SDK.HW_UnLockAchievement(serverId);

            string gameServerRankId = _gameServerModel.GetGameServerRankId(taskId);
            // Every qualifying task submits the same score of 5, sent to the SDK as a string.
            int score = 5;
            SDK.HW_SubmitGameServerRank(gameServerRankId, score.ToString());
            Log.LogError("####HW_UnLockAchievement, HW_SubmitGameServerRankserverId=" + serverId + "gameServerRankId=" + gameServerRankId + "scor=e"+score);
            LogUtil.Log("####HW_UnLockAchievement, HW_SubmitGameServerRankserverId=" + serverId + "gameServerRankId=" + gameServerRankId + "score" + score);
        }
    }

    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();

    }
}
