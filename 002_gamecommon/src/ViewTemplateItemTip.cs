/*
 * Item tip for a config template. The storage-to-bag or compose-grid option is shown alone;
 * otherwise a gain-way option appears when the template lists gain ways.
 */
using UnityEngine;
using UnityEngine.UI;

public class ViewTemplateItemTip : ViewItemtipWithMenu
{
    protected override void ShowMenus()
    {
        if (menuOption == ItemMenuType.GambleStorageToBag)
        {
            AddMenuOption(menuOption);
            return;
        }

        if (menuOption == ItemMenuType.PutToComposeGrid)
        {
            AddMenuOption(menuOption);
            return;
        }

        if (_template.gainWays != null && _template.gainWays.Count > 0)
        {
            AddMenuOption(ItemMenuType.GainWay);
        }

    }

    public void SetTemplate(ConfigItemBase cfg)
    {
        // Sets the template that ShowMenus checks for gain ways.
        this._template = cfg;
    }

    protected override void ConfigMenu(ItemMenu menu, ItemMenuType type)
    {
        menu.Config(template, type, OnMenu);
    }
}
