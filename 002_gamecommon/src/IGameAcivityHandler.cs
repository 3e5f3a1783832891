using game_common.net_msg;

/// <summary>
/// A model that runs a timed game activity: GameActivityManager calls it when the activity opens
/// and closes.
/// </summary>
public interface IGameAcivityHandler
{
    void OnEnableAcivityPlay(ConfigGameactivity cfgActivity, ActivityInfo actyinfo);

    void OnDisableAcivityPlay(ConfigGameactivity cfgActivity);
}
