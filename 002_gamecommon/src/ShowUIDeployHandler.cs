/// <summary>
/// Shows the window named by info.descript, and an unknown name gives a localized tip. Puzzle and
/// find-fault windows are left alone here, and the role window opens through its own Show with
/// param1.
/// </summary>
public class ShowUIDeployHandler : BaseDeplyHandler
{
    public override int Type
    {
        get { return 20; }
    }

    public override void Handle(DeployItemInfo info)
    {
        WndBase wnd = ViewManager.Get(info.descript) as WndBase;
        if (wnd == null)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000386) + info.descript);
            return;
        }
        if (wnd is WndPuzzle)
        {
            //小游戏视图不使用部署来显示
            return;
        }
        if (wnd is WndFindFault)
        {
            //小游戏视图不使用部署来显示
            return;
        }
        if (wnd is WndRole)
        {
            ViewManager.Get<WndRole>().Show(info.param1);
            return;
        }
        // Any other window is only made visible, with no arguments passed.
        wnd.IsVisible = true;
    }
}
