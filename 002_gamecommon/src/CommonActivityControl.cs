/*
 * Keeps the combined-activity countdowns in step with the server clock and adjusts activity
 * windows when the scene changes. Init fetches the model and message objects and must run before
 * any registered event fires, since the handlers use the two timers it creates. On the first scene
 * load the full activity list is requested. Each activity update rebuilds two one-shot countdowns:
 * one for the nearest show time and one for the nearest hide time. When either countdown fires it
 * sends the same update event again, so the handler runs once more and schedules the next
 * boundary.
 */
using UnityEngine;
using BRIBETEC.Base.Utils;
using BRIBETEC.Linq;

public class CommonActivityControl : ControlBase
{
    private CommonActivityModel _commonActivityModel;
    private CommonActivityMsg _commonActivityMsg;
    private Timer _startTimer;
    private Timer _endTimer;

    public override void Init()
    {
        base.Init();
        InitEvent();
        _commonActivityModel = ModelManager.Get<CommonActivityModel>();
        _commonActivityMsg = ModelManager.Get<CommonActivityMsg>();
        _endTimer = new Timer();
        _startTimer = new Timer();
    }

    private void InitEvent()
    {
        // Dungeon-id changes share the scene handler, so a dungeon switch inside one scene also
        // re-checks the type-20 battle window.
        EventManager.Regist(EventEnum.firstLoadedScene, ListenFirstEnterScene);
        EventManager.Regist(EventEnum.onSceneLoaded, ListenSceneChanged);
        EventManager.Regist(EventEnum.OnCommonActivityUpdate, ListenCommonActivityInfoUpdate);
        EventManager.Regist(EventEnum.OnCommonActivityDetailUpdate, ListenCommonActivityInfoUpdate);
        EventManager.Regist(EventEnum.OnDungeonIdChange, ListenSceneChanged);

    }

    //1.活动信息更新的时候(活动展示时间和结束时间都刷新)

    private void ListenCommonActivityInfoUpdate(object obj)
    {
        // Both timers are stopped first so an earlier deadline cannot fire after the list has
        // changed.
        ModelManager.Get<OpenServicesModel>().ChangedRedPointStatus();
        _startTimer.Stop();
        _endTimer.Stop();
        var listLatesteToday = EarliestToCome(v => v.ShowTime);
        // EarliestToCome returns 0 when no show time lies ahead, which makes secondsLate negative,
        // so no start timer is set.
        int secondsLate = listLatesteToday - Util.GetServerTime();
        if (secondsLate > 0)
        {
            _startTimer.Set(0, (int i) =>
            {
                EventManager.Send(EventEnum.OnCommonActivityUpdate);
            }, true, secondsLate + 5);
            _startTimer.Start();
        }

        var listEarliestStarted = EarliestToCome(v => v.HideTime);
        secondsLate = listEarliestStarted - Util.GetServerTime();
        if (secondsLate > 0)
        {
            _endTimer.Set(0, (int i) =>
            {
                EventManager.Send(EventEnum.OnCommonActivityUpdate);
            }, true, secondsLate);
            _endTimer.Start();
        }
    }

    /// <summary>
    /// The earliest of the combine activities' times that is still to come, or 0 when none is.
    /// </summary>
    private int EarliestToCome(System.Func<CommonActivityVo, int> time)
    {
        var now = Util.GetServerTime();
        var earliest = 0;
        foreach (var v in _commonActivityModel.ActivityHelper.GetActivityList(CommonActivityTypeEnum.CombineActivity))
        {
            // Only times strictly after now count, and 0 means none found yet. For example, with
            // now = 1000 and times 900, 1500 and 1200, the result is 1200.
            if (time(v) > now && (earliest == 0 || time(v) < earliest))
                earliest = time(v);
        }
        return earliest;
    }

    //2.登录游戏请求所有活动信息
    private void ListenFirstEnterScene(object obj)
    {
        _commonActivityMsg.ReqCommonActivitysInfo();
    }

    private void ListenSceneChanged(object obj)
    {
        // The in-battle type-20 window is shown exactly when the check is true, and the general
        // activity window is hidden then.
        bool inCommonActivityType20BattleScene = CommonActivityModel.IsInCommonActivityType20BattleScene();
        ViewManager.Get<WndCommonActivityType20InBattle>().IsVisible = inCommonActivityType20BattleScene;
        if (inCommonActivityType20BattleScene)
        {
            UIManager.Instance.HideWnd<WndCommonActivity>();
        }
    }

    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
        // Only the end timer is stopped here.
        _endTimer.Stop();
    }
}
