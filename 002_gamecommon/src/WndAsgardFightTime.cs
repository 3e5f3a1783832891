/*
 * Shows the time left on the Asgard dungeon clock in minutes and seconds. OnShow reads the end
 * time from AsgardModel.ClockCount and starts a one-second timer that redraws the label until the
 * time runs out. Boss info events only record the boss id.
 */
using UnityEngine;
using BRIBETEC;
using UnityEngine.UI;
using System;

public class WndAsgardFightTime : WndBase
{
    #region 变量

    /// <summary>
    /// End moment copied from the model's ClockCount. Each tick compares it against
    /// Util.GetServerTime.
    /// </summary>
    private int _totalTime;

    private BRIBETEC.Base.Utils.Timer _timer;


    private Text _clock;

    private int _bossId;


    #endregion

    #region public方法

    #endregion
    /// <summary>
    ///在创建该窗口时调用
    /// </summary>
    public override void Init()
    {
        base.Init();
        wndType = WndType.NoBg;
    }

    /// <summary>
    /// 在显示该窗口时调用 
    /// </summary>
    /// <remarks>
    /// 当执行Show然后调用
    /// </remarks>
    protected override void InitUI()
    {
        base.InitUI();
        _clock = BRIBETEC.Base.Utils.UnityUtils.Search<Text>(_go, new string[] { "TimeRemaind/lblTime" });
        _clock.text = "00:00";
        _timer = new BRIBETEC.Base.Utils.Timer();
    }

    protected override void RegistEvents()
    {
        base.RegistEvents();
        RegistEvent(EventEnum.OnMonsterDead, OnBossDeadHandler);
        RegistEvent(EventEnum.OnUpdateAsgardBossInfo, OnUpdateBossInfoHandler);
    }

    private void OnBossDeadHandler(object obj)
    {
    }

    /// <summary>
    /// Keeps the CId from boss info events and ignores any other payload type.
    /// </summary>
    private void OnUpdateBossInfoHandler(object obj)
    {
        AsgardBossInfo item = obj as AsgardBossInfo;
        if (item == null)
        {
            return;
        }
        _bossId = item.CId;
    }

    protected override void OnShow()
    {
        base.OnShow();
        _totalTime = ModelManager.Get<AsgardModel>().ClockCount;
        BeginTimer();
    }

    protected override void OnHide()
    {
        base.OnHide();
    }

    /// <summary>
    /// Stops any running schedule, then sets a repeating one-second callback. Each tick shows the
    /// remaining seconds: for example, an end of 1000 with a server time of 940 shows 60 seconds as
    /// minutes and seconds. At zero or below the timer stops and the label keeps its last value.
    /// </summary>
    private void BeginTimer()
    {
        _timer.Stop();
        _timer.Set(1, new Action<int>((int t) =>
        {
            int delay = _totalTime - Util.GetServerTime();
            if (delay > 0)
            {
                _clock.text = string.Format("{0}", Util.FormatTime(delay, TimeFormatType.Min_Sec));
            }
            else
            {
                EndTimer();
            }
        }), true);
        _timer.Start(false);
    }

    private void EndTimer()
    {
        _timer.Stop();
        _totalTime = 0;
    }

    public override void Dispose()
    {
        base.Dispose();
    }

}
