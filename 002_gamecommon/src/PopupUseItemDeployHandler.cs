/*
 * Opens the common item window for the item in param1, shown as a virtual display item with no
 * callback.
 */
using System;
class PopupUseItemDeployHandler : BaseDeplyHandler
{
    public override int Type
    {
        get { return 14; }
    }

    public override void Handle(DeployItemInfo info)
    {
        UIManager.Instance.GetWndIntance<WndCommonWithItem>().Show(info.param1, DisplayItemType.Virtural, null);
    }
}
