/// <summary>
/// Popup tip window with no background. Each time it is shown, it hides itself after a SetTimeOut
/// of 2, first removing the timer in _timerId if that field holds one.
/// </summary>
public class WndBossArrivalTip : WndBase
{
    int _timerId = -1;

    public override void Init()
    {
        base.Init();
        _uiLayerConfig = UIConfig.UILayer.popup;
        wndType = WndType.NoBg;
    }

    protected override void InitUI()
    {
        base.InitUI();
        
    }


    protected override void OnShow()
    {
        base.OnShow();
        if(_timerId != -1) 
            TimerManager.RemoveTimer(_timerId);

        TimerManager.SetTimeOut(2, t =>
        {
            IsVisible = false;
        });
    }

    protected override void OnHide()
    {
        base.OnHide();
    }

    public override void Dispose()
    {
        base.Dispose();
    }
      


}
