/*
 * Routes moba events to windows. Status updates open the main, matched or prepare window unless a
 * battle scene is active. A battle report is parsed and held until ShowMobaResult displays it
 * once. Real-time scene info is shown on arrival. Init must run first, because it fetches the
 * model and windows that the handlers use.
 */
using game_common.net_msg;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MobaControl : ControlBase
{
    private MobaModel _mod;
    private WndMobaResult _wndResult;
    private WndMobaRealTime _wndRealTime;
    private MobaResultInfo _resultInfo;

    public override void Init()
    {
        base.Init();
        _mod = ModelManager.Get<MobaModel>();
        _wndResult = ViewManager.Get<WndMobaResult>();
        _wndRealTime = ViewManager.Get<WndMobaRealTime>();
        EventManager.Regist(EventEnum.MobaStatusUpdate, OnMobaStatusUpdate);
        EventManager.Regist(EventEnum.MobaResult, OnMobaResult);
        EventManager.Regist(EventEnum.MobaRealTimeInfo, OnMobaRealTime);
    }

    public override void ClearOnChangeRole()
    {
        // Drops a report not yet shown so it cannot appear for the next role.
        _resultInfo = null;
    }

    private void OnMobaStatusUpdate(object obj)
    {
        HandState();
    }

    /// <summary>
    /// -1 means nothing is selected.
    /// </summary>
    public int curSelectItemId = -1;
    public bool  IsSelect
    {
        get
        {
            return curSelectItemId != -1;
        }
    }

    public void ChangeMobaCommendEquip(int grid)
    {
    }

    /// <summary>
    /// Start and Matching hide the result window before the battle-scene check, so it closes even
    /// inside battle; statuses not listed do nothing.
    /// </summary>
    public void HandState()
    {
        switch (_mod.Status)
        {
            case MobaStatus.Start:
            case MobaStatus.Matching:
                if (_wndResult.IsVisible)
                {
                    _wndResult.IsVisible = false;
                }
                if (SceneControl.IsInBattleScene)
                {
                    return;
                }
                ViewManager.Get<WndMobaMain>().IsVisible = true;

                break;
            case MobaStatus.MachedAndWait:
                if (SceneControl.IsInBattleScene)
                {
                    return;
                }
                ViewManager.Get<WndMobaMatched>().IsVisible = true;

                break;
            case MobaStatus.Prepare:
                if (SceneControl.IsInBattleScene)
                {
                    return;
                }
                ViewManager.Get<WndMobaPrepare>().IsVisible = true;

                break;
        }
    }

    private void OnMobaResult(object obj)
    {
        MsgBroadcastMobaBattleReportInfo info = obj as MsgBroadcastMobaBattleReportInfo;
        if (info == null)
        {
            return;
        }
        _resultInfo = MobaResultInfo.Parse(info);
    }

    /// <summary>
    /// Clearing after showing makes each report display once; later calls do nothing until
    /// OnMobaResult stores a new one.
    /// </summary>
    public void ShowMobaResult()
    {
        if (_resultInfo != null)
        {
            ViewManager.Get<WndMobaResult>().Show(_resultInfo);
            _resultInfo = null;
        }
    }

    private void OnMobaRealTime(object obj)
    {
        MsgResponseMobaBattlePlayerSceneInfo info = obj as MsgResponseMobaBattlePlayerSceneInfo;
        if (info == null)
        {
            return;
        }
        _wndRealTime.Show(MobaRealTimeInfo.Prase(info));
    }
}
