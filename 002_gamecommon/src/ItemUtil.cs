/*
 * Shared item helpers. They give type and equipment-part names from language words and test
 * equipment kinds by config class. They keep a static flag store keyed by ItemFlag and check
 * career, sex, level and section/star wearing conditions against the local player. They also check
 * bag and currency sufficiency and apply sex-change and lover-gift rules read from const configs.
 * Several const values are cached lazily in static fields on first use.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

//物品类型
public enum ItemFlag
{
    ShowShopBigType = 1,            //在商城提示中是否显示物品的大类型

    All = 100,                      //所有         
    Bag = 101,                      //背包物品
    ShopAll = 102,                  //商城里所有物品
}

/// <summary>
/// 物品之间的通用接口
/// 例如：物品的详细信息，获得物品途径等
/// </summary>
public static class ItemUtil
{
    /// <summary>
    /// Flag store shared by SetValue, GetValue, Remove, Clear and ShowShopBigType; entries stay
    /// until removed or cleared.
    /// </summary>
    private static readonly Dictionary<ItemFlag, object> s_kvDic = new Dictionary<ItemFlag, object>();

    /// <summary>
    /// Zero means not loaded yet; IsChangeSexLevelOk reads const 744 while it is zero, so a
    /// configured zero is read again on every call.
    /// </summary>
    private static int _changeSexLimitLevel = 0;                //转性别限制的角色等级
    /// <summary>
    /// Same lazy rule as the level limit, loaded from const 745 by IsChangeSexRankOk.
    /// </summary>
    private static int _changeSexLimitRank = 0;                 //转性别限制的装备阶数
    /// <summary>
    /// Loaded from const 800002 by IsCanSendLover while empty, so an empty configured list is read
    /// again on every call.
    /// </summary>
    private static List<int> _loverGiftList = new List<int>();  //可以赠送爱人的礼物物品Id

    /// <summary>
    /// 获取物品类型名称
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public static string GetTypeName(int type)
    {
        // Only All, Equip and Other have their own words; any other value gets word 1000192.
        ItemEnum cate = (ItemEnum) type;
        switch (cate)
        {
            case ItemEnum.All:
                return LanguageManager.GetWord(1000189);
            case ItemEnum.Equip:
                return LanguageManager.GetWord(1000190);
            case ItemEnum.Other:
                return LanguageManager.GetWord(1000191);
            default:
                return LanguageManager.GetWord(1000192);
        }
    }

    /// <summary>
    /// 检查是否是装备
    /// </summary>
    /// <param name="itemId"></param>
    /// <returns></returns>
    public static bool CheckIsEquip(int itemId, ItemEnum filter = ItemEnum.All)
    {
        // The result depends on the config's runtime class, so a missing config matches no class
        // and gives false.
        ConfigItemBase itemBase = ConfigManager.GetConfig<ConfigItemBase>(itemId);
        // All accepts any of the listed equipment classes. Each other filter accepts one class,
        // and filters not handled here return false.
        if (filter == ItemEnum.All)
        {
            if (itemBase is ConfigItemequip ||
                itemBase is ConfigItemstarsequip ||
                itemBase is ConfigItemholyequip ||
                itemBase is ConfigItempetequip ||
                itemBase is ConfigItemgodmark ||
                itemBase is ConfigItempetequip ||
                itemBase is ConfigItemmountequip)   //坐骑装备
            {
                return true;
            }
        }
        else if (filter == ItemEnum.Equip)
        {
            if (itemBase is ConfigItemequip)
            {
                return true;
            }
        }
        else if (filter == ItemEnum.BigDiggerEquip)
        {
            if (itemBase is ConfigItemstarsequip)
            {
                return true;
            }
        }
        else if (filter == ItemEnum.HolyEquip)
        {
            if (itemBase is ConfigItemholyequip)
            {
                return true;
            }
        }
        else if (filter == ItemEnum.GodMarkEquip)
        {
            if (itemBase is ConfigItemgodmark)
            {
                return true;
            }
        }
        else if (filter == ItemEnum.PetEquip)
        {
            if (itemBase is ConfigItempetequip)
            {
                return true;
            }
        }
        else if (filter == ItemEnum.MountEquip) //坐骑装备
        {
            if (itemBase is ConfigItemmountequip)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// 设置相应的标识位
    /// </summary>
    /// <param name="key"></param>
    /// <param name="value"></param>
    public static void SetValue(ItemFlag key, object value)
    {
        // Overwrites any earlier value stored for the key.
        s_kvDic[key] = value;
    }

    /// <summary>
    /// 获取相应的值
    /// </summary>
    /// <param name="key"></param>
    /// <param name="value"></param>
    /// <returns></returns>
    public static bool GetValue(ItemFlag key, out object value)
    {
        return s_kvDic.TryGetValue(key, out value);
    }
    /// <summary>
    /// 删除相应的标识位
    /// </summary>
    /// <param name="key"></param>
    public static void Remove(ItemFlag key)
    {
        s_kvDic.Remove(key);
    }

    /// <summary>
    /// 清除所有标识
    /// </summary>
    public static void Clear()
    {
        s_kvDic.Clear();
    }

    /// <summary>
    /// 是否显示商城里小的分类
    /// </summary>
    /// <returns></returns>
    public static bool ShowShopBigType
    {
        get
        {
            // Only the key's presence counts and the stored value is ignored. So SetValue with any
            // value, even false, turns this on, and Remove turns it off.
            return s_kvDic.ContainsKey(ItemFlag.ShowShopBigType);
        }
    }

    //判断是否是食物
    public static bool IsHomeFoodMaterial(this ConfigItemBase cfg)
    {
        // Eatable type with the FoodMaterial subtype; IsHomeFood below accepts the EasyFood and
        // BeautifulFood subtypes instead.
        if(cfg.Type == (int)ItemBigType.Eatable && cfg.SubType == (int)EatableSubType.FoodMaterial)
        {
            return true;
        }
        return false;
    }
    //判断物品子类型是否是食物
    public static bool IsHomeFood(this ConfigItemBase cfg)
    {
        if (cfg.Type == (int)ItemBigType.Eatable && (cfg.SubType == (int)EatableSubType.EasyFood || cfg.SubType == (int)EatableSubType.BeautifulFood))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 获取装备部位的名称
    /// </summary>
    /// <param name="equipEnum"></param>
    /// <returns></returns>
    public static string GetEquipPartName(EquipEnum equipEnum)
    {
        // Begin through Paper have their own words; any other part gets word 1000201.
        switch (equipEnum)
        {
            case EquipEnum.Begin:
                return LanguageManager.GetWord(1000193);
            case EquipEnum.Necklace:
                return LanguageManager.GetWord(1000194);
            case EquipEnum.Weapon:
                return LanguageManager.GetWord(1000195);
            case EquipEnum.Cloth:
                return LanguageManager.GetWord(1000196);
            case EquipEnum.Belt:
                return LanguageManager.GetWord(1000197);
            case EquipEnum.Shoe:
                return LanguageManager.GetWord(1000198);
            case EquipEnum.Ring:
                return LanguageManager.GetWord(1000199);
            case EquipEnum.Paper:
                return LanguageManager.GetWord(1000200);
            default:
                return LanguageManager.GetWord(1000201);
        }
    }

    /// <summary>
    /// 坐骑装备部位
    /// </summary>
    /// <param name="configPart"></param>
    /// <returns></returns>
    public static string GetMountEquipPartName(int configPart)
    {
        string partName = "undefine";
        // Const 1806's ConstList is parsed into rows: first cell is the part number as text,
        // second is the name. The first matching row wins, and "undefine" is returned when none
        // matches. Example: part 2 matches the row starting with "2".
        ConfigConstconfig constConfig = ConfigManager.GetConfig<ConfigConstconfig>(1806);
        List<List<string>> configList = StringUtil.FormatStr22DList(constConfig.ConstList);
        for (int i = 0; i < configList.Count; i++)
        {
            if (configList[i][0] == configPart.ToString())
            {
                partName = configList[i][1];
                break;
            }
        }
        return partName;
    }

    /// <summary>
    /// 获取灵装部位名称
    /// </summary>
    /// <param name="configPart"></param>
    /// <returns></returns>
    public static string GetPetEquipPartName(int configPart)
    {
        string partName = "undefine";
        // Same row lookup as GetMountEquipPartName, read from const 857.
        ConfigConstconfig constConfig = ConfigManager.GetConfig<ConfigConstconfig>(857);
        List<List<string>> configList = StringUtil.FormatStr22DList(constConfig.ConstList);
        for (int i = 0; i < configList.Count; i++)
        {
            if (configList[i][0] == configPart.ToString())
            {
                partName = configList[i][1];
                break;
            }
        }
        return partName;
    }

    /// <summary>
    /// 是否拥有足够的物品
    /// </summary>
    /// <param name="itemCountList"></param>
    /// <returns></returns>
    public static bool ItemsEnougth(List<List<int>> itemCountList)
    {
        // A null list counts as enough. Each entry is [id, count], and the first shortfall
        // reported by MoneyUtil.CheckIsEnough returns false. A call with only a list binds to this
        // overload, not the bag-type one below, because C# prefers the candidate that needs no
        // default arguments.
        if (itemCountList == null)
        {
            return true;
        }

        BagModel model = ModelManager.Get<BagModel>();
        for (int i = 0; i < itemCountList.Count; i++)
        {
            List<int> eachItemCount = itemCountList[i];
            int id = eachItemCount[0];
            int count = eachItemCount[1];

            bool result = MoneyUtil.CheckIsEnough(id, count);
            if (result == false)
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// 道具在背包的数量是否足够
    /// </summary>
    /// <param name="itemCountList"></param>
    /// <param name="bagType"></param>
    /// <returns></returns>
    public static bool ItemsEnougth(List<List<int>> itemCountList, int bagType = 1)
    {
        // Counts only the bag room chosen by bagType, and any [id, count] entry with fewer owned
        // than needed returns false. Example: [[id, 5]] with 3 in the room gives false.
        if (itemCountList == null)
        {
            return true;
        }

        BagModel model = ModelManager.Get<BagModel>();
        for (int i = 0; i < itemCountList.Count; ++i)
        {
            List<int> eachItemCount = itemCountList[i];
            int id = eachItemCount[0];
            int count = eachItemCount[1];

            int hasItemCount = model.GetRoom(bagType).NumOf(id);
            if (hasItemCount < count)
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// 职业是否相符
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    public static bool IsCareerOK(ConfigItemBase data)
    {
        bool isCareerOk = false;
        //只有在消耗品表内或者装备表内的道具才有职业限制
        if ((data is ConfigItemconsume) || (data is ConfigItemequip))
        {
            int curCareer = RoleControl.SelfData.SyncData.career;
            // Career 0 means no career limit; otherwise it must equal the local player's career.
            if (data.Career == 0 || data.Career == curCareer)
            {
                isCareerOk = true;
            }
        }
        else
        {
            isCareerOk = true;
        }
        return isCareerOk;
    }

    /// <summary>
    /// 性别是否相符
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    public static bool IsSexOK(ConfigItemBase data)
    {
        bool isSexOk = false;
        //只有在消耗品表内或者装备表内的道具才有性别限制
        if ((data is ConfigItemconsume) || (data is ConfigItemequip))
        {
            int curSex = RoleControl.SelfData.SyncData.sex;
            // Sex -1 means no sex limit; otherwise it must equal the local player's sex.
            if (data.Sex == -1 || data.Sex == curSex)
            {
                isSexOk = true;
            }
        }
        else
        {
            isSexOk = true;
        }
        return isSexOk;
    }

    /// <summary>
    /// 基本属性 条件：等级是否符合
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    public static bool IsLevelOK(ConfigItemBase data)
    {
        bool isLevelOk = false;
        int curLevel = RoleControl.SelfData._level;
        // Inclusive: a player exactly at UseLevel passes.
        if (curLevel >= data.UseLevel)
        {
            isLevelOk = true;
        }
        return isLevelOk;
    }

    /// <summary>
    /// 灵宠条件：是否满足达成条件
    /// </summary>
    /// <returns></returns>
    public static bool IsSectionStarOk(ConfigItempetequip data)
    {
        bool isSectionStarOk = false;

        //灵宠等级
        PetNewLogicMain model = ModelManager.Get<PetNewLogicMain>();
        // Compares (section, star) in order against DressCondition[0] and [1]: a higher section
        // passes regardless of star, and an equal section needs star at least DressCondition[1].
        // Example: condition [2, 6] accepts section 3 star 0 and section 2 star 6, but not section
        // 2 star 5.
        if ((model.petInfo.section > data.DressCondition[0]) || ((model.petInfo.section == data.DressCondition[0]) && (model.petInfo.star >= data.DressCondition[1])))
        {
            isSectionStarOk = true;
        }

        return isSectionStarOk;
    }

    /// <summary>
    /// 坐骑前置条件：是否都大于设置值
    /// </summary>
    /// <returns></returns>
    public static bool IsSectionStarOk(ConfigItemmountequip data)
    {
        bool isSectionStarOk = false;

        int curSection = RoleControl.SelfPlayerData.mount_sync_data.section;
        int curStar = RoleControl.SelfPlayerData.mount_sync_data.star;
        // Same ordering rule as the pet overload, using the local player's mount section and star.
        if ((curSection > data.DressCondition[0]) || ((curSection == data.DressCondition[0]) && (curStar >= data.DressCondition[1])))
        {
            isSectionStarOk = true;
        }
        return isSectionStarOk;
    }

    /// <summary>
    /// 是否转性别的等级达到解锁条件
    /// </summary>
    /// <param name="needLevel"></param>
    /// <returns></returns>
    public static bool IsChangeSexLevelOk(ref int needLevel)
    {
        // A missing SelfData counts as level 0. needLevel receives the limit even when the check
        // fails, so callers can show it.
        int playerLevel = RoleControl.SelfData != null ? RoleControl.SelfData._level : 0;
        if (_changeSexLimitLevel == 0)
        {
            ConfigConstconfig constConfig = ConfigManager.GetConfig<ConfigConstconfig>(744);
            _changeSexLimitLevel = (int)constConfig.ConstValue;
        }
        needLevel = _changeSexLimitLevel;
        return playerLevel >= _changeSexLimitLevel;
    }

    /// <summary>
    /// 转性别的装备阶数是否达到解锁条件
    /// </summary>
    /// <param name="itemId"></param>
    /// <returns></returns>
    public static bool IsChangeSexRankOk(int itemId)
    {
        bool ok = true;
        if (_changeSexLimitRank == 0)
        {
            ConfigConstconfig constConfig = ConfigManager.GetConfig<ConfigConstconfig>(745);
            _changeSexLimitRank = (int)constConfig.ConstValue;
        }
        // Items without an equipment config pass; equipment passes when its Rank reaches the
        // limit.
        ConfigItemequip configEquip = ConfigManager.GetConfig<ConfigItemequip>(itemId);
        if (configEquip != null)
        {
            ok = configEquip.Rank >= _changeSexLimitRank;
        }
        return ok;
    }

    /// <summary>
    /// 该物品是否可以赠送爱人
    /// </summary>
    /// <param name="itemId"></param>
    /// <returns></returns>
    public static bool IsCanSendLover(int itemId)
    {
        if (_loverGiftList.Count == 0)
        {
            ConfigConstconfig constConfig = ConfigManager.GetConfig<ConfigConstconfig>(800002);
            List<int> list = StringUtil.FormatStr2IntList(constConfig.ConstList);
            _loverGiftList = list;
        }
        // Exact id match against the cached list.
        return _loverGiftList.Contains(itemId);

    }

}
