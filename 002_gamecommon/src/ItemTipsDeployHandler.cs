/*
 * Handles the item-exhibit action: it looks up the item config for the template id in param1 and
 * shows it in the template item tip window, with no item menu.
 */
using UnityEngine;
using System;



public class ItemTipsDeployHandler : BaseDeplyHandler
{
    public override int Type
    {
        get { return (int)TaskAction.ItemExhibit; }
    }
    public override void Handle(DeployItemInfo info)
    {
        int itemTemplateId = info.param1;
        ConfigItemBase itemBase = ConfigManager.GetConfig<ConfigItemBase>(itemTemplateId);
        ViewManager.Get<WndTemplateItemTip>().Show(itemBase, ItemMenuType.None, TipCloseOptions.Out);
    }
}
