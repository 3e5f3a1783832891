/*
 * Reads gift package data from item configs. An item id leads to its item config, and a
 * gift-package-type item's first argument gives the package id. That package config's NormalItems
 * string is parsed into a list of integer lists.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

/// <summary>
/// 道具配置表的工具类
/// </summary>
public static class ConfigItemUtil
{
    /// <summary>
    /// 获取道具对应的礼包ID
    /// </summary>
    /// <param name="itemid"></param>
    /// <returns></returns>
    public static int GetGiftPackID(int itemid)
    {
        ConfigItemBase cfg = ConfigManager.GetConfig<ConfigItemBase>(itemid);
        return GetGiftPackID(cfg);
    }
    public static int GetGiftPackID(ConfigItemBase cfgItem)
    {
        // Zero is returned for a missing config, a type other than gift package, or an empty
        // argument list.
        if (cfgItem == null || (int)(ItemBigType.GiftPackage) != cfgItem.Type)
        {
            return 0;
        }

        if (cfgItem.Args != null && cfgItem.Args.Count > 0)
        {
            return StringUtil.Str2Int(cfgItem.Args[0]);
        }

        return 0;
    }

    /// <summary>
    /// 根据礼包ID返回其包含的内容
    /// </summary>
    /// <param name="giftpackID"></param>
    /// <returns></returns>
    public static List<List<int>> GetItemsOfGiftPack(int giftpackID)
    {
        ConfigGiftpack cfgPack = ConfigManager.GetConfig<ConfigGiftpack>(giftpackID);
        // Returns null when no package config exists for the id.
        if (cfgPack == null)
        {
            return null;
        }

        return StringUtil.FormatStr2Int2D(cfgPack.NormalItems);
    }

    /// <summary>
    /// 根据物品ID返回礼包中的物品列表
    /// </summary>
    /// <param name="itemid"></param>
    /// <returns></returns>
    public static List<List<int>> GetGiftPackContents(int itemid)
    {
        // A non-gift item yields id 0, which is passed on to the pack lookup unchanged.
        int packid = GetGiftPackID(itemid);
        return GetItemsOfGiftPack(packid);
    }
}
