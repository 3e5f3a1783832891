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
        EventManager.Regist(EventEnum.firstLoadedScene, ListenFirstEnterScene);
        EventManager.Regist(EventEnum.onSceneLoaded, ListenSceneChanged);
        EventManager.Regist(EventEnum.OnCommonActivityUpdate, ListenCommonActivityInfoUpdate);
        EventManager.Regist(EventEnum.OnCommonActivityDetailUpdate, ListenCommonActivityInfoUpdate);
        EventManager.Regist(EventEnum.OnDungeonIdChange, ListenSceneChanged);

    }

    //1.活动信息更新的时候(活动展示时间和结束时间都刷新)

    private void ListenCommonActivityInfoUpdate(object obj)
    {
        ModelManager.Get<OpenServicesModel>().ChangedRedPointStatus();
        _startTimer.Stop();
        _endTimer.Stop();
        var now = Util.GetServerTime();
        var listLatesteToday = 0;
        foreach (var v in _commonActivityModel.ActivityHelper.GetActivityList(CommonActivityTypeEnum.CombineActivity))
        {
            if (v.ShowTime > now && (listLatesteToday == 0 || v.ShowTime < listLatesteToday))
                listLatesteToday = v.ShowTime;
        }
        int secondsLate = listLatesteToday - Util.GetServerTime();
        if (secondsLate > 0)
        {
            _startTimer.Set(0, (int i) =>
            {
                EventManager.Send(EventEnum.OnCommonActivityUpdate);
            }, true, secondsLate + 5);
            _startTimer.Start();
        }

        var listEarliestStarted = 0;
        foreach (var v in _commonActivityModel.ActivityHelper.GetActivityList(CommonActivityTypeEnum.CombineActivity))
        {
            if (v.HideTime > now && (listEarliestStarted == 0 || v.HideTime < listEarliestStarted))
                listEarliestStarted = v.HideTime;
        }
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

    //2.登录游戏请求所有活动信息
    private void ListenFirstEnterScene(object obj)
    {
        _commonActivityMsg.ReqCommonActivitysInfo();
    }

    private void ListenSceneChanged(object obj)
    {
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
        _endTimer.Stop();
    }
}
