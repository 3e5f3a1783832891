/*
 * Watches for the daily rollover at TomorrowHour; each time server time passes it, this re-checks
 * unclaimed legend road rewards and broadcasts TomorrowIsComing. Init registers the listeners and
 * prepares a timer, but only TickingTomorrow starts that timer. TickingTomorrow runs when the
 * first scene loads and on role change. _tomorrowUtcTime is the shared target: TickingTomorrow
 * sets it, and the timer callback compares server time against it and moves it one day ahead once
 * it is reached.
 */
using UnityEngine;
using System;
using BRIBETEC.Base.Utils;

/// <summary>
/// 传奇之路
/// </summary>
public class LegendRoadControl : ControlBase
{
    public static int TomorrowHour;

    private LegendRoadModel _legendRoadModel;
    private Timer _tickingTimer;
    private ulong _tomorrowUtcTime;

    public override void Init()
    {
        base.Init();

        InitEvent();

        _legendRoadModel = ModelManager.Get<LegendRoadModel>();
        _tickingTimer = new Timer();
        _tickingTimer.Set(1,
            (i) =>
            {
                // ServerTime.seconds is scaled by 0.001 before the compare with the seconds-based
                // target; until the target is reached the tick does nothing.
                if (ServerTime.seconds * 0.001 < _tomorrowUtcTime)
                {
                    return;
                }

                _tomorrowUtcTime = (ulong)Util.GetUtcTimeByDateAndHourAndMin(Util.GetServerDataTime(), TomorrowHour, 0, 0);
                // Adding 86400 moves the target to the same hour on the next day, so the rollover
                // work runs once per day; e.g. with TomorrowHour 5, a tick just after 05:00 sets
                // the next target to 05:00 tomorrow.
                _tomorrowUtcTime += 86400;
                CheckLegendRoadRewardTake();
                EventManager.Send(EventEnum.TomorrowIsComing, null);
            });
    }

    private void InitEvent()
    {
        EventManager.Regist(EventEnum.firstLoadedScene, ListenSceneFirstLoaded);
        EventManager.Regist(EventEnum.OnLegendRoadStageTaskUpdate, ListenLegendRoadTaskUpdate);
        EventManager.Regist(EventEnum.OnLegendRoadStageRewardUpdate, ListenLegendRoadTaskUpdate);
    }

    /// <summary>
    /// 明日是否到来
    /// </summary>
    private void TickingTomorrow()
    {
        _tomorrowUtcTime = (ulong)Util.GetUtcTimeByDateAndHourAndMin(Util.GetServerDataTime(), TomorrowHour, 0, 0);
        // If today's rollover hour is already behind server time, the target becomes tomorrow's;
        // e.g. at 10:00 with TomorrowHour 5, 05:00 today has passed, so 86400 is added.
        if (_tomorrowUtcTime < (ulong)(ServerTime.seconds * 0.001))
        {
            _tomorrowUtcTime += 86400;
        }
        _tickingTimer.Start(false);
    }

    /// <summary>
    /// 检查传奇之路任务奖励是否超时
    /// </summary>
    private void CheckLegendRoadRewardTake()
    {
        if (_legendRoadModel.StageHelper.IsOutOfDate)
        {
            var list = _legendRoadModel.StageHelper.GetRewardGettableList();
            if (list.Count > 0)
            {
                Log.LogNormal(string.Format("LegendRoad StartTime = {0}, OpenDays = {1}, GettableTaskCount = {2}",
                         _legendRoadModel.StageHelper.StartTime, _legendRoadModel.StageHelper.OpenDays, list.Count));

                // The confirm callback captures this list, so the claim request sends the task ids
                // gathered at check time.
                ViewManager.Get<WndNotEnoughCommonConfirm>()
                    .SetInfo("", LanguageManager.GetError(670002),
                        LanguageManager.GetWord(1000041),
                        () =>
                        {
                            var model = ModelManager.Get<LegendRoadMsg>();
                            if (list.Count > 0)
                            {
                                model.ReqGetAllLegendRoadTask(list);
                            }
                        });
            }
        }
    }

    private void ListenSceneFirstLoaded(object obj)
    {
        TickingTomorrow();
        CheckLegendRoadRewardTake();
    }

    private void ListenLegendRoadTaskUpdate(object obj)
    {
        ModelManager.Get<OpenServicesModel>().ChangedRedPointStatus();
    }

    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
        // A role change recomputes the rollover target and restarts the timer for the new role.
        TickingTomorrow();
    }
}
