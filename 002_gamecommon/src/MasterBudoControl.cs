/*
 * Reacts to scene and match events for the Master Budo contest, choosing which windows to show and
 * when to ask the server whether the contest is over. Init fetches the shared models and message
 * handler from ModelManager, builds a timer and registers scene listeners. A match start event
 * raised by MasterBudoMsg starts that timer. On each scene change the battle helper's no-player
 * and over flags are reset before the over request goes out, so the reply can set IsOver again.
 */
using BRIBETEC.Base.Utils;
using BRIBETEC.Linq;
using game_common.net_msg;

public class MasterBudoControl : ControlBase
{
    private GuildModel _guildModel;
    private DailyActivitesModel _dailyActivitesModel;
    private MasterBudoMsg _masterBudoMsg;
    private MasterBudoModel _masterBudoModel;
    /// <summary>
    /// Started by the battle start event. Each tick only stops it, once no end time is set or 60 or
    /// fewer remain before BattleEndTime.
    /// </summary>
    private Timer _timer;
    public override void Init()
    {
        base.Init();
        _guildModel = ModelManager.Get<GuildModel>();
        _dailyActivitesModel = ModelManager.Get<DailyActivitesModel>();
        _masterBudoMsg = ModelManager.Get<MasterBudoMsg>();
        _masterBudoModel = ModelManager.Get<MasterBudoModel>();

        // The model creates BattleInfoHelper once and caches it, so this captured reference sees
        // later updates from match notices.
        var battleInfo = _masterBudoModel.BattleInfoHelper;

        _timer = new Timer();
        _timer.Set(1, i =>
        {
            if (battleInfo.BattleEndTime == 0)
            {
                _timer.Stop();
            }
            if (battleInfo.BattleEndTime - Util.GetServerTime() <= 60)
            {
                _timer.Stop();
            }

        });

        InitEvent();
    }

    private void InitEvent()
    {
        EventManager.Regist(EventEnum.firstLoadedScene, ListenSelfCreated);
        EventManager.Regist(EventEnum.onLoadedHideWndLoading, ListenSceneChange);
        EventManager.Regist(EventEnum.onLoadingSceneAsset, ListenLoadingSceneAsset);
        EventManager.Regist(EventEnum.OnMasterBudoBattleStart, ListenMasterBudoBattleStart);
    }

    // ReSharper disable once UnusedParameter.Local
    void ListenSelfCreated(object obj)
    {
        _masterBudoMsg.ReqMasterBudoOver();
    }

    // ReSharper disable once UnusedParameter.Local
    void ListenMasterBudoBattleStart(object obj)
    {
        _timer.Start();
    }

    // ReSharper disable once UnusedParameter.Local
    void ListenLoadingSceneAsset(object obj)
    {
        // Scene loads outside the battle scene and loads by observers get no loading window. Both
        // sides must also carry a nonzero ModelId, which the match notice fills in.
        if (SceneControl.IsInMasterBudoBattleScene && RoleControl.SelfData != null && RoleControl.SelfData.IsObserver == false)
        {
            if (_masterBudoModel.BattleInfoHelper.MatchBlackVo.ModelId != 0 &&
                _masterBudoModel.BattleInfoHelper.MatchWhiteVo.ModelId != 0)
            {
                UIManager.Instance.ShowWnd<WndMasterBudoLoading>();
            }
        }
    }

    // ReSharper disable once UnusedParameter.Local
    void ListenSceneChange(object obj)
    {
        ViewManager.Get<WndMasterBudo>().IsVisible = SceneControl.IsInMasterBudoMatchScene;

        if (SceneControl.IsInMasterBudoBattleScene)
        {
            var battleInfo = _masterBudoModel.BattleInfoHelper;
            // The battle opens later than BattleStartTime by a config offset. For example, start
            // 1000 and offset 10 give 1010, and the waiting window is shown only while server time
            // is below that.
            var realBattleStartTime = battleInfo.BattleStartTime +
                                      (int)ConfigManager.GetConfig<ConfigConstconfig>(180023).ConstValue;
            if (Util.GetServerTime() < realBattleStartTime)
            {
                UIManager.Instance.ShowWnd<WndBattleWaiting>(realBattleStartTime);
            }
            Log.LogNormal(string.Format("##### IsInMasterBudoBattleScene battleStartTime = {0} realStartTime = {1} now = {2}", battleInfo.BattleStartTime, battleInfo.BattleStartTime + (int)ConfigManager.GetConfig<ConfigConstconfig>(180023).ConstValue, Util.GetServerTime()));
        }

        // Cleared before the request, so the over reply decides IsOver from the current time
        // rather than from a previous scene.
        _masterBudoModel.BattleInfoHelper.IsNoPlayerForMatch = false;
        _masterBudoModel.BattleInfoHelper.IsOver = false;
        
        _masterBudoMsg.ReqMasterBudoOver();
        
    }

    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();

    }
    

    /// <summary>
    /// A player outside a guild gets a confirm dialog whose action opens the guild window.
    /// IsChuangong blocks entry with no message. The enter request is sent only when neither
    /// applies.
    /// </summary>
    public void DoEnterMasterBudoBattle()
    {
        if (_guildModel.IsInGuildByGuildId() == false)
        {
            WndCommonConfirm.ShowConfirm(
                LanguageManager.GetWord(1000042),
                LanguageManager.GetWord(1000512),
                delegate { ViewManager.Get<WndGuild>().IsVisible = true; });
            return;
        }

        if (RoleControl.MainRole.RoleBaseData.IsChuangong)
        {
            return;
        }

        _masterBudoMsg.ReqEnterMasterBudo();
    }

}
