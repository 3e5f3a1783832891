/*
 * Groups one store's shop item templates into first-level tabs. AddShopTempalte finds or creates
 * the StoreTab whose tabId equals the template's TabIndex. It fills a new tab's names from the
 * store's ConfigMall entry, passes the template to that tab, and re-sorts the tabs. GetIndex and
 * GetTabById look tabs up by tabId afterward.
 */
using System;
using System.Collections.Generic;

public class Store
{
    /// <summary>
    /// 对应物品表的id
    /// </summary>
    public int storeId;

    /// <summary>
    /// 包含的一级标签
    /// </summary>
    public List<StoreTab> storeTabList = new List<StoreTab>();

    public void AddShopTempalte(ShopItemTemplate template)
    {
        StoreTab tab = storeTabList.Find(obj => {
            return obj.tabId == template.shopCfg.TabIndex;
        });

        // Overwritten on every call, so it holds the StoreId of the last template added.
        storeId = template.shopCfg.StoreId;

        if (tab == null)
        {
            tab = new StoreTab();
            tab.tabId = template.shopCfg.TabIndex;

			ConfigMall mallConfig = ConfigManager.GetConfig<ConfigMall>(template.shopCfg.StoreId);
			if (mallConfig != null)
			{
				if (mallConfig.tabList.ContainsKey (tab.tabId))
                    tab.tabName = mallConfig.tabList[tab.tabId];

                if(mallConfig.shopNameList.ContainsKey(tab.tabId))
                    tab.mallName = mallConfig.shopNameList[tab.tabId];
            }

            storeTabList.Add(tab);
        }    

        tab.AddShopTempalte(template);
        // Sorts by score, highest first, where tab 4 scores -10 and so lands last: tabIds
        // 1,2,3,4,5 end up as 5,3,2,1,4.
        storeTabList.Sort((a, b) =>{
            int bScore = b.tabId == 4 ? -10 : b.tabId;
            int aScore = a.tabId == 4 ? -10 : a.tabId;
            return (bScore).CompareTo(aScore);
        });
    }

    public int GetIndex(int tabId)
    {
        int index = storeTabList.FindIndex(obj =>
        {
            return obj.tabId == tabId;
        });

        // FindIndex gives -1 when no tab matches, so a missing tabId returns 0, the same as the
        // first tab.
        if (index <= 0)
        {
            return 0;
        }
        else
        {
            return index;
        }
    }

    public StoreTab GetTabById(int tabId)
    {
        StoreTab storeTab = storeTabList.Find(obj =>
        {
            return obj.tabId == tabId;
        });

        return storeTab;
    }
}
