/*
 * Static helpers for the stone (Stone) and tattoo-stone (Tattoo) inlay systems. They combine
 * config rows from ConfigManager with the per-part hole maps in BagModel's Equip data. A
 * systemType of 1 or 2 selects the hole map, hole count and composition constant. Hole maps are
 * dictionaries keyed by hole index, where a missing key or a StoneInfo with item_id 0 counts as an
 * empty hole in the search and attribute code. Refine rows turn a grid's stone_refine_lvl into an
 * attribute multiplier and the exp needed for the next level.
 */
using System.Collections.Generic;
using UnityEngine;
using game_common.net_msg;


public static class StoneUtil
{
    /// <summary>
    /// Lazily cached composition counts; 0 means not loaded yet, so a config value of 0 is re-read
    /// on every call.
    /// </summary>
    private static int _composeNum = 0;
    private static int _composeNum2 = 0;

    /// <summary>
    /// Values accepted by the systemType parameters below; any other value yields null, 0 or an
    /// empty result.
    /// </summary>
    public static int Stone = 1;   // 玉
    public static int Tattoo = 2;  // 育玉

    /// <summary>
    /// 获取装备支持的玉石类型
    /// </summary>
    /// <param name="equipPart">装备类型</param>
    /// <param name="systemType">玉石系统类型 1.Stone  2.Tattoo</param>
    /// <returns></returns>
    public static List<int> GetSupportStoneTypes(int equipPart, int systemType = 1)
    {
        // Inlay rows are keyed by equipPart + 1, so part 0 reads row 1.
        ConfigStoneinlay cfgStoneInlay = ConfigManager.GetConfig<ConfigStoneinlay>(equipPart + 1);
        if (systemType == Stone)
        {
            return cfgStoneInlay.stoneTypeList;
        }
        else if (systemType == Tattoo)
        {
            return cfgStoneInlay.WenyuTypeList;
        }

        return null;
    }

    /// <summary>
    /// 获取玉石基础配置
    /// </summary>
    /// <param name="stoneInfo"></param>
    /// <returns></returns>
    public static ConfigItemstone StoneTemplate(this StoneInfo stoneInfo)
    {
        ConfigItemstone template = ConfigManager.GetConfig<ConfigItemstone>(stoneInfo.item_id);
        return template;
    }

    /// <summary>
    /// 获取玉石类型
    /// </summary>
    /// <param name="stoneInfo"></param>
    /// <returns></returns>
    public static int StoneType(this StoneInfo stoneInfo)
    {
        // The stone type is the SubType of the item template looked up by item_id.
        ConfigItemstone _template = ConfigManager.GetConfig<ConfigItemstone>(stoneInfo.item_id);
        return _template.SubType;
    }

    /// <summary>
    /// 某种类型的玉石起始编号
    /// </summary>
    /// <param name="stoneType"></param>
    /// <returns></returns>
    public static int GetStartStoneID(int stoneType)
    {
        ConfigStonetype cfgStone = ConfigManager.GetConfig<ConfigStonetype>(stoneType);
        if(cfgStone != null)
        {
            return cfgStone.startStoneID;
        }

        // 0 when the stone type has no config row.
        return 0;
    }

    /// <summary>
    /// 是否达到顶级
    /// </summary>
    /// <returns></returns>
    public static bool IsTopLevel(this ConfigItemstone cfgStone)
    {
        // A NextLevelStoneId of zero or less means no stone to upgrade into.
        return cfgStone.NextLevelStoneId <= 0;
    }

    /// <summary>
    /// 是否达到顶级
    /// </summary>
    /// <returns></returns>
    public static bool GetIsTopLevelStone(int stoneid)
    {
        ConfigItemstone cfgStone = ConfigManager.GetConfig<ConfigItemstone>(stoneid);
        // An id with no config row counts as not top level.
        return cfgStone != null && cfgStone.IsTopLevel();
    }

    /// <summary>
    /// 根据类型计算出玉石当前装备镶嵌的孔索引
    /// </summary>
    /// item_id 1-10  1.头盔 2.披风 3.铠甲 4.靴子  5-10.武器
    public static int GetHoleIndexByStoneType(int equipPart, int stoneType)
    {
        // First pass: if a stone of the same type is already inlaid, its hole is returned, so a
        // stone of that type lands on the existing one. The first match in dictionary enumeration
        // order wins. A null hole map returns hole 1.
        Dictionary<int, StoneInfo> _gridStones = ModelManager.Get<BagModel>().Equip.GetGridStones(equipPart);
        if (_gridStones == null)
            return 1; //服务器端返回的数据应该是有的

        StoneInfo stoneInfo;
        var enumerator = _gridStones.GetEnumerator();
        while (enumerator.MoveNext())
        {
            if (enumerator.Current.Value != null && enumerator.Current.Value.item_id != 0)
            {
                stoneInfo = enumerator.Current.Value;
                if (stoneInfo.StoneType() == stoneType)
                {
                    return stoneInfo.hole_index;
                }
            }
        }

        int holeIndex = -1;
        //找一个空的玉孔
        for (int index = 0; index < StoneUtil.GetMaxHoleNum(); ++index)
        {
            StoneInfo stone = null;
            if ((!_gridStones.TryGetValue(index, out stone)) || (stone != null && stone.item_id == 0))
            {
                holeIndex = index;
                break;
            }
        }

        return holeIndex;
    }

    /// <summary>
    /// 某个玉孔是否镶嵌了玉
    /// </summary>
    /// <param name="equipPart">装备部位</param>
    /// <param name="holdIndex">玉孔部位 base 0</param>
    /// <returns></returns>
    public static bool HasInlayTheHold(int equipPart, int holdIndex)
    {
        Dictionary<int, StoneInfo> _gridStones = ModelManager.Get<BagModel>().Equip.GetGridStones(equipPart);
        if (_gridStones == null)
            return false;

        var enumerator = _gridStones.GetEnumerator();
        StoneInfo stoneInfo;
        // Any non-null entry counts as inlaid, including one whose item_id is 0.
        _gridStones.TryGetValue(holdIndex, out stoneInfo);

        return (stoneInfo != null);
    }

    /// <summary>
    /// 获取某个部位某个玉孔上的玉石信息
    /// </summary>
    /// <param name="equipPart"></param>
    /// <param name="holdIndex"></param>
    /// <returns></returns>
    public static StoneInfo GetStonInfoByHold(int equipPart, int holdIndex)
    {
        StoneInfo stoneInfo = null;
        Dictionary<int, StoneInfo> _gridStones = ModelManager.Get<BagModel>().Equip.GetGridStones(equipPart);
        // Null when the part has no hole map or the hole has no entry.
        if (_gridStones != null)
            _gridStones.TryGetValue(holdIndex, out stoneInfo);
        return stoneInfo;
    }

    /// <summary>
    /// 获取最大镶嵌孔数
    /// </summary>
    /// <param name="type">类型(1.Stone 2.Tattoo)</param>
    public static int GetMaxHoleNum(int type = 1)
    {
        // 6 holes for Stone, 5 for Tattoo, 0 for any other type.
        int holeCount = 0;
        if (type == Stone)
        {
            holeCount = 6;
        }
        else if (type == Tattoo)
        {
            holeCount = 5;
        }
        return holeCount;
    }

    /// <summary>
    /// 获取玉石合成需要的数量
    /// </summary>
    /// <param name="systemType">类型(1.Stone 2.Tattoo)</param>
    /// <returns></returns>
    public static int GetStoneUpgradeMatNum(int systemType = 1)
    {
        if (systemType == Stone)
        {
            // Loaded from constant 719 on first use and cached for later calls.
            if (_composeNum == 0)
            {
                ConfigConstconfig cfgConst = ConfigManager.GetConfig<ConfigConstconfig>(719);
                _composeNum = (int)cfgConst.ConstValue;
            }

            return _composeNum;
        }
        else if (systemType == Tattoo)
        {
            if (_composeNum2 == 0)
            {
                // Tattoo uses constant 742 with its own cache.
                ConfigConstconfig cfgConst = ConfigManager.GetConfig<ConfigConstconfig>(742);
                _composeNum2 = (int)cfgConst.ConstValue;
            }

            return _composeNum2;
        }

        return 0;
    }

    public static int GetStoneRefineConstIdByEquipPart(int equipPart)
    {
        int constId = 0;
        // Returns 0 when the part has no inlay row.
        ConfigStoneinlay cfgStoneInlay = ConfigManager.GetConfig<ConfigStoneinlay>(equipPart + 1);
        if (cfgStoneInlay != null)
        {
            constId = cfgStoneInlay.StoneRefineConstId;
        }

        return constId;
    }

    /// <summary>
    /// Shared result list: every call clears and refills the same instance, so a caller that keeps
    /// the result must copy it before the next call.
    /// </summary>
    static List<List<int>> _attributeList = new List<List<int>>();
    /// <summary>
    /// 获取玉石增加的基础属性
    /// </summary>
    /// <param name="equipPart">装备部位</param>
    /// <param name="systemType">玉石系统类型1.Stone 2.Tattoo</param>
    /// <returns></returns>
    public static List<List<int>> CaculateStoneBaseAttribute(int equipPart, int systemType = 1)
    {
        _attributeList.Clear();

        EquipGridData equipGridData = EquipUtil.GetEquipGridInfo(equipPart);
        if (equipGridData == null)
        {
            // No grid data for the part gives an empty list.
            return _attributeList;
        }

        Dictionary<int, StoneInfo> _gridStones = null;
        if (systemType == Stone)
        {
            _gridStones = ModelManager.Get<BagModel>().Equip.GetGridStones(equipPart);
        }
        else if (systemType == Tattoo)
        {
            _gridStones = ModelManager.Get<BagModel>().Equip.GetGridTattooStones(equipPart);
        }

        if (_gridStones == null)
            return _attributeList;

        // Holes are read from index 0 here, as in the free-hole search above.
        for (int holdIndex = 0; holdIndex < GetMaxHoleNum(systemType); holdIndex++)
        {
            StoneInfo stoneInfo = null;
            _gridStones.TryGetValue(holdIndex, out stoneInfo);
            if (stoneInfo != null && stoneInfo.item_id != 0)
            {
                ConfigItemstone _stoneTemplate = ConfigManager.GetConfig<ConfigItemstone>(stoneInfo.item_id);
                bool isExit = false;
                // Each AttrList entry is [attribute id, value]. Values are truncated to int and
                // summed per id across every filled hole. For example, stones giving [5, 10.0] and
                // [5, 12.5] merge into [5, 22]. New ids are appended in the order first seen.
                for(int n = 0; n < _stoneTemplate.AttrList.Count; n++)
                {
                    List<float> attrInfo = _stoneTemplate.AttrList[n];
                    isExit = false;
                    for (int m = 0; m < _attributeList.Count; m++)
                    {
                        if (_attributeList[m][0] == attrInfo[0])
                        {
                            _attributeList[m][1] += (int)attrInfo[1];
                            isExit = true;
                        }
                    }

                    if(!isExit)
                    {
                        List<int> newAttr = new List<int>() { (int)attrInfo[0], (int)attrInfo[1] };
                        _attributeList.Add(newAttr);
                    }
                }
            }
        }

        return _attributeList;
    }

    /// <summary>
    /// 获取玉石属性加成内容((玉石增加的属性 = 基础属性*(1+精华等级加成百分比)))
    /// </summary>
    /// <param name="isNextLevel">是否获取下一级的精华等级加成</param>
    /// <returns></returns>
    public static float GetStoneAttributeFactor(int equipPart, int isNextLevel = 0)
    {
        float factor = 1;

        EquipGridData equipGridData = EquipUtil.GetEquipGridInfo(equipPart);
        if (equipGridData != null)
        {
            // isNextLevel is added to the refine level to read the following row; pass 1 to
            // preview the next level's factor.
            ConfigStonerefine cfgRefine = ConfigManager.GetConfig<ConfigStonerefine>((int)equipGridData.stone_refine_lvl + isNextLevel);
            if (cfgRefine != null)
            {
                // Factor is 1 + Rate/100, so a Rate of 15 gives 1.15. A missing grid or refine row
                // leaves the factor at 1.
                factor += ((float)(cfgRefine.Rate) / 100);
            }
        }

        return factor;
    }

    /// <summary>
    /// Same factor as GetStoneAttributeFactor, but it takes grid data directly instead of looking
    /// it up by part.
    /// </summary>
    public static float GetStoneAttributeFactorByGridData(EquipGridData gridInfo, int isNextLevel = 0)
    {
        float factor = 1;

        if (gridInfo != null)
        {
            ConfigStonerefine cfgRefine = ConfigManager.GetConfig<ConfigStonerefine>((int)gridInfo.stone_refine_lvl + isNextLevel);
            if (cfgRefine != null)
            {
                factor += ((float)(cfgRefine.Rate) / 100);
            }
        }

        return factor;
    } 

    /// <summary>
    /// 检查装备是否满足精华出驻所需品阶
    /// </summary>
    /// <param name="itemInfo"></param>
    /// <param name="needRank">需求品阶</param>
    /// <returns></returns>
    public static bool IsRightEquipForStoneRefine(ItemInfo itemInfo,out int needRank)
    {
        needRank = 0;
        if(itemInfo == null)
        {
            // needRank stays 0 only when there is no item; otherwise it is always set from
            // constant 731, even when the check fails.
            return false;
        }        

        ConfigItemequip cfgEquip = (itemInfo.template as ConfigItemequip);
        //可使用出驻的最低装备阶数
        ConfigConstconfig canRefineRankConst = ConfigManager.GetConfig<ConfigConstconfig>(731);
        needRank = (int)(canRefineRankConst.ConstValue);
        // Equipment whose Rank is below the constant-731 rank cannot use refining.
        if (cfgEquip.Rank < needRank)
            return false;

        return true;
    }

    /// <summary>
    /// 精华出驻升级需要的经验
    /// </summary>
    /// <param name="equipPart"></param>
    /// <returns></returns>
    public static int GetStoneRefineNextLevelNeedExt(int equipPart)
    {
        int exp = 0;

        EquipGridData equipGridData = EquipUtil.GetEquipGridInfo(equipPart);
        if (equipGridData != null)
        {
            // Reads the row for the next refine level; 0 when there is no grid data or no further
            // row.
            ConfigStonerefine cfgRefine = ConfigManager.GetConfig<ConfigStonerefine>((int)equipGridData.stone_refine_lvl + 1);
            if (cfgRefine != null)
            {
                exp = cfgRefine.NeedExp;
            }
        }

        return exp;
    }

    // Tattoo

    /// <summary>
    /// 某个玉孔是否镶嵌了玉
    /// </summary>
    /// <param name="equipPart">装备部位</param>
    /// <param name="holdIndex">玉孔部位 base 0</param>
    /// <returns></returns>
    public static bool HasInlayTheHold_Tattoo(int equipPart, int holdIndex)
    {
        // Same rule as HasInlayTheHold, but reads the tattoo hole map.
        Dictionary<int, StoneInfo> _gridStones = ModelManager.Get<BagModel>().Equip.GetGridTattooStones(equipPart);
        if (_gridStones == null)
            return false;

        var enumerator = _gridStones.GetEnumerator();
        StoneInfo stoneInfo;
        _gridStones.TryGetValue(holdIndex, out stoneInfo);

        return (stoneInfo != null);
    }

    /// <summary>
    /// 获取某个部位某个玉孔上的玉石信息
    /// </summary>
    /// <param name="equipPart"></param>
    /// <param name="holdIndex"></param>
    /// <returns></returns>
    public static StoneInfo GetStonInfoByHold_Tattoo(int equipPart, int holdIndex)
    {
        StoneInfo stoneInfo = null;
        // Tattoo counterpart of GetStonInfoByHold; null when the part or hole has no entry.
        Dictionary<int, StoneInfo> _gridStones = ModelManager.Get<BagModel>().Equip.GetGridTattooStones(equipPart);
        if (_gridStones != null)
            _gridStones.TryGetValue(holdIndex, out stoneInfo);
        return stoneInfo;
    }
}
