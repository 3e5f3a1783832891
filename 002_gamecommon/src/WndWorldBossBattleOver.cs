/*
 * Shows how long remains until the world boss dungeon closes, as minutes and seconds in a
 * localized text refreshed every second. The timer built in InitUI is started in OnShow, stopped
 * in OnHide and disposed in Dispose.
 */
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;

public class WndWorldBossBattleOver : WndBase
{
    private WorldBossModel _worldBossModel;

    private Timer _timer;

    // 初始化
    public override void Init()
    {
        base.Init();
    }

    protected override void InitUI()
    {
        base.InitUI();

        _worldBossModel = ModelManager.Get<WorldBossModel>();

        var txtTime = _go.Search<Text>("time");

        _timer = new Timer();
        _timer.Set(1f, i =>
        {
            var nowTime = Util.GetServerTime();
            // Once server time passes the close time, the timer stops itself and the last shown
            // value stays.
            if (_worldBossModel.WorldBossDungeonCloseTime < nowTime)
            {
                _timer.Stop();
                return;
            }
            txtTime.text = string.Format(LanguageManager.GetWord(1002301), Util.FormatTime(_worldBossModel.WorldBossDungeonCloseTime - nowTime, TimeFormatType.Min_Sec, "{0}:{1}"));
        });
    }

    protected override void RegistEvents()
    {
    }

    protected override void OnShow()
    {
        base.OnShow();
        _timer.Start(false);
    }

    protected override void OnHide()
    {
        base.OnHide();
        _timer.Stop();
    }

    public override void Dispose()
    {
        base.Dispose();
        _timer.Dispose();
    }
}
