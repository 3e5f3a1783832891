/*
 * Watches the open-services stages on a timer, sends stage-ending system messages and red-point
 * refreshes, and offers a bulk reward claim when the event is out of date. Init builds the timer
 * callback and registers for the self-player-created event. That event first runs the reward check
 * and then starts the timer, and a role change stops it. Each tick reads the shared
 * OpenServicesModel stage list and clears per-stage notice flags, so most notices fire only once.
 */
using BRIBETEC;
using BRIBETEC.Base.Utils;
using BRIBETEC.Linq;
using UnityEngine.Events;
using game_common.net_msg;

public class OpenServicesControl : ControlBase
{
    private OpenServicesModel _openServicesModel;
    private Timer _checkTimer;

	public override void Init()
	{
		base.Init();

	    InitEvent();

		_openServicesModel = ModelManager.Get<OpenServicesModel>();
        _checkTimer = new Timer();
        // The timer is only configured here; it does nothing until ListenSelfPlayerCreated starts
        // it.
        _checkTimer.Set(5f, i =>
                        {
                            var now = Util.GetServerTime();
                            // 判断结束阶段
                            var stage = _openServicesModel.StageHelper.StageVoList.FirstOrDefault(v =>
                                v.ShouldNoticePlayerStageEnd && !v.IsEnd() && v.EndTime - now < 3600);
                            // The flag is cleared before the message is sent so the same stage
                            // never triggers it again. Only the first matching stage is handled
                            // per tick; later ticks pick up the others.
                            if (stage != null)
                            {
                                stage.ShouldNoticePlayerStageEnd = false;
                                var msg = new MsgSystemResponse
                                {
                                    msgid = 33030,
                                    param1 = stage.Info.Name
                                };
                                EventManager.Send(EventEnum.OnSendSystemMessage, msg);
                            }

                            // 判断开启阶段
                            stage = _openServicesModel.StageHelper.StageVoList.FirstOrDefault(v =>
                                v.ShouldNoticePlayerStageStart && v.IsOpened() && !v.IsEnd());
                            // This branch does not clear ShouldNoticePlayerStageStart, so the red
                            // point is refreshed on every tick while the stage is active and the
                            // window is hidden. Ended stages are cleared by the check below.
                            if (stage != null && !ViewManager.Get<WndOpenServices>().IsVisible)
                            {
                                _openServicesModel.ChangedRedPointStatus();
                            }

                            // 判断开启阶段, 但是为结束状态
                            stage = _openServicesModel.StageHelper.StageVoList.FirstOrDefault(v =>
                                v.ShouldNoticePlayerStageStart && v.IsEnd());
                            if (stage != null)
                            {
                                stage.ShouldNoticePlayerStageStart = false;
                                _openServicesModel.ChangedRedPointStatus();
                            }
                        }, true);
    }

    private void InitEvent()
    {
        EventManager.Regist(EventEnum.selfPlayerCreated, ListenSelfPlayerCreated);
    }

    private void CheckOpenServiceRewardTake()
    {
        if (_openServicesModel.IsOutOfDate)
        {
            // Flattens every stage's rewards, keeping those whose status, judged against that
            // stage's gettable reward id, is Gettable.
            var availableList =
                _openServicesModel.StageHelper.StageVoList.SelectMany(
                    v => v.RewardList.Where(vv => vv.GetStatus(v.GetGettableRewardId()) == OpenServiceRewardStatus.Gettable))
                    .ToList();
            if (availableList.Count > 0)
            {
                UIManager.Instance.GetWndIntance<WndAlert>().Show(
                    LanguageManager.GetWord(390007),
                    LanguageManager.GetWord(1000040),
                    LanguageManager.GetWord(1000041),
                    null,
                    obj =>
                    {
                        var msg = ModelManager.Get<OpenServicesMsg>();
                        // One take request is sent per collected reward, keyed by its RankID.
                        availableList.Foreach(v =>
                        {
                            msg.ReqTakeOpenServicesReward(v.Info.RankID);
                        });
                    });
            }
        }
    }

    private void ListenSelfPlayerCreated(object obj)
    {
        CheckOpenServiceRewardTake();
        // The reward check runs once before the periodic checks begin.
        _checkTimer.Start();
    }

    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
        _checkTimer.Stop();
    }
}
