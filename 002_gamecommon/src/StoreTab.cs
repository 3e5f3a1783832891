/*
 * Groups shop item templates into sub-tabs under one store tab, and works out each item's price
 * and purchase limit from its shop config. AddShopTempalte creates a sub-tab the first time a
 * template's SubTabIndex appears, names it from the ConfigMall of the template's StoreId, and
 * keeps subTabList in ascending id order. GetIndex and GetSubTabById then look sub-tabs up by id.
 * ShopItemTemplate wraps one shop config entry, resolves its item config when constructed, and
 * lowers the price while the linked activity is open.
 */
using System.Collections.Generic;
using ProtoBuf;
using game_common.net_msg;
using UnityEngine;

/// <summary>
/// 页签类型
/// </summary>
public class StoreTab
{
    /// <summary>
    /// 页签ID
    /// </summary>
    public int tabId;

    /// <summary>
    /// 页签名字
    /// </summary>
    public string tabName;

    /// <summary>
    /// 商城名称
    /// </summary>
    public string mallName;

    /// <summary>
    /// 子页签
    /// </summary>
    public List<StoreSubTab> subTabList = new List<StoreSubTab>();

    /// <summary>
    /// 添加道具模板
    /// </summary>
    /// <param name="template"></param>
    public void AddShopTempalte(ShopItemTemplate template)
    {
        // The template itself is not stored; this only makes sure a sub-tab exists for its
        // SubTabIndex.
        var subTab = subTabList.Find((obj) =>
        {
            return obj.subTabId == template.shopCfg.SubTabIndex;
        });

        if (subTab == null)
        {
            subTab = new StoreSubTab();
            subTab.subTabId = template.shopCfg.SubTabIndex;
            ConfigMall subTabConfig = ConfigManager.GetConfig<ConfigMall>(template.shopCfg.StoreId);
            // If the mall config or its name entry is missing, the sub-tab is still added, with a
            // null tabName.
            if (subTabConfig != null && subTabConfig.typeList != null && subTabConfig.typeList.ContainsKey(subTab.subTabId))
            {
                subTab.tabName = subTabConfig.typeList[subTab.subTabId];
            }
            subTabList.Add(subTab);
        }

        // The list is re-sorted on every call, even when nothing was added, so list positions
        // always follow ascending sub-tab id.
        subTabList.Sort((a, b) =>
        {
            return a.subTabId.CompareTo(b.subTabId);
        });
    }

    /// <summary>
    /// 获取位置索引
    /// </summary>
    /// <param name="tabId"></param>
    /// <returns></returns>
    public int GetIndex(int tabId)
    {
        var index = subTabList.FindIndex((obj) =>
        {
            return obj.subTabId == tabId;
        });

        // A missing id (-1) and the first position (0) both return 0, so an unknown id selects the
        // first sub-tab.
        if (index <= 0)
        {
            index = 0;
        }

        return index;
    }
    public StoreSubTab GetSubTabById(int subTabId)
    {
        return subTabList.Find((obj) =>
        {
            return obj.subTabId == subTabId;
        });
    }
}

public class StoreSubTab
{
    /// <summary>
    /// 页签ID
    /// </summary>
    public int subTabId;

    /// <summary>
    /// 页签名字
    /// </summary>
    public string tabName;
}

public class ShopItemTemplate
{
    public ConfigShopconfig shopCfg;
    public ConfigItemBase itemCfg;
    public int limitNum;
    public bool isLimit()
    {
        // An item counts as limited only when LimitItemNum is positive; limitNum is not set
        // anywhere in this class.
        return (shopCfg != null && shopCfg.LimitItemNum > 0);
    }

    public ShopItemTemplate(ConfigShopconfig cfg)
    {
        this.shopCfg = cfg;
        // If the item config is missing, the error is logged but the template is still built with
        // a null itemCfg.
        this.itemCfg = ConfigManager.GetConfig<ConfigItemBase>(cfg.ItemID);

        if (itemCfg == null)
        {
            Log.LogError("找不到物品ID:" + cfg.ItemID);
        }
    }

    public int Price
    {
        get
        {
            if (!IsInActivityDiscount)
            {
                return shopCfg.Price;
            }
            List<int> tmp = shopCfg.ActivityDiscount;
            // The second entry is a ratio out of 10000, and the cast truncates; for example, a
            // ratio of 8000 on a price of 55 gives 0.8 * 55 = 44.
            return (int)((float)tmp[1] / 10000 * shopCfg.Price);
        }
    }

    public bool IsInActivityDiscount
    {
        get
        {
            // Needs at least two entries: [0] is the activity id checked with GameActivityManager,
            // and [1] is the ratio used by Price.
            return shopCfg != null && shopCfg.ActivityDiscount != null && shopCfg.ActivityDiscount.Count >= 2 &&
                   GameActivityManager.IsOpen(shopCfg.ActivityDiscount[0]);
        }
    }
}
