/*
 * Static pet UI helpers: a quality-to-color-string table with capped indexing, inclusive item-id
 * range tests that sort pet-related items into groups, and two shared static selection values for
 * the equipment parts.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 宠物功能辅助类
/// </summary>
public class PetUtil
{
    /// <summary>
    /// 颜色字符串
    /// </summary>    
    public readonly static string[] ColorString    = new string[6] { "#fefefe", "#fefefe", "#098e2b", "#096df6", "#dd48ea", "#fa7f35" };


    /// <summary>
    /// 选中服饰相关
    /// </summary>
    public static int Select_Pet_Equip_Streng_Part = 0;
    /// <summary>
    /// 选中服饰附魔相关
    /// </summary>
    public static int Select_Pet_Equip_Enchanting_Part = 0;

    /// <summary>
    /// 从一个星级拿到质量Key
    /// </summary>
    /// <param name="level"></param>
    /// <returns></returns>
    public static string GetColorStringFromLevel(int level)
    {
        // Only the upper end is capped: level 9 returns the last entry, while a negative level
        // throws.
        if (level >= ColorString.Length)
        {
            level = ColorString.Length - 1;
        }
        return ColorString[level];
    }


    /// <summary>
    /// 是否是宠物装备打造的物品
    /// </summary>
    /// <returns></returns>
    public static bool IsUseEquipRefreshItem(int itemId)
    {
        // Inclusive range, so both 9501 and 9504 match.
        if (itemId >= 9501 && itemId <= 9504)
        {
            return true;
        }
        return false;
    }


    /// <summary>
    /// 是否装备
    /// </summary>
    /// <returns></returns>
    public static bool IsUsePetEquip(int itemId)
    {
        // The range 470001..470255 also contains the 470201..470255 range tested by
        // IsUsePetZhuDongSkillItem, so those ids pass both checks.
        if (itemId >= 470001 && itemId <= 470255)   //   470001 ~ 470255
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 是否是宠物技能书
    /// </summary>
    /// <param name="itemId"></param>
    /// <returns></returns>
    public static bool IsUseSkillItem(int itemId)
    {
        // Inclusive range, so both 1101 and 2216 match.
        if (itemId >= 1101 && itemId <= 2216)
        {
            return true;
        }
        return false;
    }


    /// <summary>
    /// 是否是宠物重置洗练使用
    /// </summary>
    /// <returns></returns>
    public static bool IsUsePetResetAttriItem(int itemId)
    {
        if (itemId == 9511)
        {
            return true;
        }

        return false;
    }


    /// <summary>
    /// 是否是宠物元宵物品
    /// </summary>
    public static bool IsUsePetYuanXiaoItem(int itemId)
    {
        // Inclusive range, so both 9521 and 9525 match.
        if (itemId >= 9521 && itemId <= 9525)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// 是否为宠物主动技能
    /// </summary>
    /// <param name="itemId"></param>
    /// <returns></returns>
    public static bool IsUsePetZhuDongSkillItem(int itemId)
    {
        if (itemId >= 470201 && itemId <= 470255)
        {
            return true;
        }

        return false;
    }


    /// <summary>
    /// 描边显示
    /// </summary>
    public static void ShowQualityByStar(Image image,int star, bool setNative = false, bool isCommonRes = false)
    {

    }
}
