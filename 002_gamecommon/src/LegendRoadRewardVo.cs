/*
 * Holds one reward level's data from config and computes its claim state live from shared game
 * state on every read.
 */
using game_common.net_msg;
using BRIBETEC.Linq;

public class LegendRoadRewardVo
{
    public readonly int Level;
    public readonly int ItemId;
    public readonly int Condition;
    public readonly int Num;
    public readonly string Icon;
    public readonly ConfigItemBase ItemConfig;

    private LegendRoadStageHelper _helper;

    public bool IsGettable
    {
        get
        {
            // A reward is claimable once the stage helper's reward sum reaches Condition, whether
            // or not it has already been taken.
            return _helper.RewardSum >= Condition;
        }
    }

    public bool IsRewardTook
    {
        get
        {
            ScenePlayer scenePlayer = ModelManager.Get<RoleModel>().SelfScenePlayer;
            // A reward counts as taken when exprewards has an entry under its Level; before the
            // player's sync data exists, the chain returns false.
            return scenePlayer != null && scenePlayer.syncselfset != null && scenePlayer.syncselfset.task_sync_data != null && scenePlayer.syncselfset.task_sync_data.exprewards != null && scenePlayer.syncselfset.task_sync_data.exprewards.GetValue(Level) != null;
        }
    }

    public LegendRoadRewardVo(int level, int itemId, int condition, int num)
    {
        Level = level;
        ItemId = itemId;
        Condition = condition;
        Num = num;
        ItemConfig = ConfigManager.GetConfig<ConfigItemBase>(itemId);
        Icon = ItemConfig.Icon;

        _helper = ModelManager.Get<LegendRoadModel>().StageHelper;
    }
}
