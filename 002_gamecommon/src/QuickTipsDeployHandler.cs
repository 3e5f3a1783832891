/*
 * Shows the deploy's descript text as a message in the QuickTips window.
 */
using UnityEngine;
class QuickTipsDeployHandler : BaseDeplyHandler
{
    public override int Type
    {
        get { return 12; }
    }

    public override void Handle(DeployItemInfo info)
    {
        string str = info.descript;
        UIManager.Instance.ShowWnd<QuickTips>()
            .ShowMessage(str);
    }
}
