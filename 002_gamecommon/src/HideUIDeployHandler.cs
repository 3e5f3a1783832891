/// <summary>
/// Hides the window named by info.descript by clearing IsVisible. An unknown name shows a localized
/// tip ending with that name.
/// </summary>
public class HideUIDeployHandler : BaseDeplyHandler
{
    public override int Type
    {
        get { return 21; }
    }

    public override void Handle(DeployItemInfo info)
    {
        WndBase wnd=ViewManager.Get(info.descript) as WndBase;
        if (wnd == null)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000386)+ info.descript);
            return;
        }
        wnd.IsVisible = false;
    }
}
