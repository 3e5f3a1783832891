/*
 * Static helpers for the forge screens: they filter and sort equipment configs, list the owned
 * pack items, and choose a recipe's cost list. Equipment is ordered by SortId and then by its
 * index in defSortParts. Recipe costs are the base CostList plus alternatives parsed from a string
 * field. GetFormulasCost checks these against the bag and picks the one with the fewest shortages.
 */
using System.Collections.Generic;
using DG.Tweening;
using Pathfinding;
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.Events;
using game_common.net_msg;

public static class ForgeUtil
{
    static List<int> _defSortParts;
    /// <summary>
    /// Lazily built default part order: main, head, chest, shoes, hands, pants, ring, amulet.
    /// </summary>
    public static List<int> defSortParts
    {
        get
        {
            if (_defSortParts == null)
            {
                _defSortParts = new List<int>(new int[] { (int)PartType.P_Main, (int)PartType.P_Head, (int)PartType.P_Chest, (int)PartType.P_Shoes, (int)PartType.P_Hands, (int)PartType.P_Pants, (int)PartType.P_Ring, (int)PartType.P_Amulet });
            }
            return _defSortParts;
        }
    }

    /// <summary>
    /// Career 0 or below on a config means any career. With onlyEqual the level must equal lev,
    /// otherwise it must be at most lev. Sex matches if either side is -1 or the two values are
    /// equal.
    /// </summary>
    public static List<ConfigItemequip> GetEquips(int career, int lev, int sex, bool onlyEqual = true)
    {
        var list = ConfigManager.GetConfigs<ConfigItemequip>();
        var result = new List<ConfigItemequip>();
        if (list != null)
        {
            for (int i = 0; i < list.Count; i++)
            {
                ConfigItemequip temp = list[i] as ConfigItemequip;
                if (temp.Career <= 0 || temp.Career == career)
                {
                    {
                        if (!onlyEqual || temp.Level == lev)
                        {
                            if (temp.Level <= lev)
                            {
                                if (temp.Sex == sex || temp.Sex == -1 || sex == -1)
                                {
                                    result.Add(temp);
                                }
                            }
                        }
                    }
                }
            }
        }
        return result;
    }

    public static void SortByPart(List<ConfigItemequip> list, List<int> partList)
    {
        if (list == null || partList == null) return;
        // The order comes from EquipCompare and defSortParts; partList is only checked for null.
        list.Sort(EquipCompare);
    }
    /// <summary>
    /// Ascending SortId first. On a tie, the part index in defSortParts decides and unlisted parts
    /// go last. Example: P_Main at index 0 against P_Ring at index 6 gives -6, so Main comes first.
    /// </summary>
    public static int EquipCompare(ConfigItemequip a,ConfigItemequip b)
    {
        var sofrPart = defSortParts;
        if (a.SortId == b.SortId)
        {
            if (a.PartType == b.PartType)
            {
                return 0;
            }
            int idex1 = sofrPart.IndexOf(a.PartType);
            int idex2 = sofrPart.IndexOf(b.PartType);
            if (idex1 == idex2)
                return 0;
            if (-1 == idex2)
                return -1;
            if (-1 == idex1)
                return 1;
            return idex1 - idex2;
        }
        return a.SortId - b.SortId;
    }
    public static int EquipCompare(int a, int b)
    {
        // Looks up both template ids and compares the configs.
        var p1 = ConfigManager.GetConfig<ConfigItemequip>(a);
        var p2 = ConfigManager.GetConfig<ConfigItemequip>(b);
        return EquipCompare(p1, p2);
    }
    public static void SortByPart(List<ItemEquipInfo> list, List<int> partList, bool sortByRoomType = true)
    {
        if (list == null || partList == null) return;

        // When sortByRoomType is set, items from the equip bag come first. Within each group, the
        // order is the part index in partList, with parts not in the list last.
        list.Sort((itemA, itemB) =>
        {
            if (sortByRoomType && itemA.roomType != itemB.roomType)
            {
                if (ModelConst.Room_Type_EquipBag == itemA.roomType)
                    return -1;
                if (ModelConst.Room_Type_EquipBag == itemB.roomType)
                    return 1;
            }

            var p1 = itemA.template as ConfigItemequip;
            var p2 = itemB.template as ConfigItemequip;
            if (p1.PartType == p2.PartType)
            {
                return 0;
            }
            int idex1 = partList.IndexOf(p1.PartType);
            int idex2 = partList.IndexOf(p2.PartType);
            if (idex1 == idex2)
                return 0;
            if (-1 == idex2)
                return -1;
            if (-1 == idex1)
                return 1;
            return idex1 - idex2;

        });
    }

    /// <summary>
    /// 取得当前原料获得方式
    /// </summary>
    public static List<List<List<int>>> GetFormulasAllCostList(ConfigFormulasconfig cfg)
    {
        // Entry 0 is always cfg.CostList. Each group parsed from BackCostList is appended as a
        // further alternative, with its string values converted to ints.
        List<List<List<int>>> resultList = new List<List<List<int>>>() { cfg.CostList };

        if (!string.IsNullOrEmpty(cfg.BackCostList))
        {
            //装备背包物品表result_list
            List<List<List<string>>> cost2List = StringUtil.GetStr3D(cfg.BackCostList);
            for (int i = 0; i < cost2List.Count; i++)
            {
                List<List<int>> costList = new List<List<int>>();
                resultList.Add(costList);
                for (int j = 0; j < cost2List[i].Count; j++)
                {
                    List<int> arr = new List<int>();
                    List<string> strArr = cost2List[i][j];
                    for (int k = 0; k < strArr.Count; k++)
                    {
                        arr.Add(StringUtil.Str2Int(strArr[k]));
                    }
                    costList.Add(arr);
                }
            }
        }

        return resultList;
    }

    /// <summary>
    /// 玩家拥有的道具
    /// </summary>
    public static Dictionary<int, int> GetPackOwns()
    {
        // Sums item counts per templateId over every pack slot, so stacks in several slots add up.
        Dictionary<int, int> dic = new Dictionary<int, int>();

        var bag = ModelManager.Get<BagModel>();
        for (int i = 0; i < bag.Pack.RoomSize; i++)
        {
            var item = bag.Pack.GetItem(i);
            if (item != null)
            {
                if (dic.ContainsKey(item.templateId))
                    dic[item.templateId] += item.count;
                else
                {
                    dic[item.templateId] = item.count;
                }
            }
        }

        return dic;
    }

    public static List<List<int>> GetFormulasCost(ConfigFormulasconfig cfg)
    {
        // The list is never empty, because CostList is always its first entry, so miniIndex is set
        // on the first pass.
        var has = GetFormulasAllCostList(cfg);

        int miniCount = int.MaxValue;
        int miniIndex = -1;
        for (int i = 0; i < has.Count; i++)
        {
            var one = has[i];
            int count = 0;
            //------Equip能否制造，也将包袱数量纳入判别
            foreach (var item in one)
            {
                int id = item[0];
                int needNum = item[1];
                // Entries are [id, need] with an optional third value for binding, which defaults
                // to 0.
                int bind = item.Count > 2 ? item[2] : 0;
                if (BagModel.NumOwn(id, true, bind) < needNum)
                {
                    count++;
                }
            }
            // A strict less-than keeps the earliest alternative on ties. Example: shortages of 2,
            // 0 and 0 select index 1.
            if (miniIndex < 0 || count < miniCount)
            {
                miniIndex = i;
                miniCount = count;
            }
        }
        return has[miniIndex];
    }

}
