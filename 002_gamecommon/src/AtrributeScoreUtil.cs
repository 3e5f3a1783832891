/*
 * Scores an equipment piece's attributes and gems. Every overload ends in the (equip, attributeID,
 * attributeValue) form, which gives 0 for a null equip and otherwise uses the equip's own
 * GetScore. Collection overloads add up float scores and truncate to int once, after the loop. A
 * null collection or a null element at any level counts as 0 and does not throw. Gem overloads
 * score each stone through its template's attribute list, so those totals are truncated once per
 * stone and again at the end.
 */
using System.Collections.Generic;
using game_common.net_msg;

/// <summary>
/// 属性评分
/// </summary>
public static class AtrributeScoreUtil
{
    /// <summary>
    /// 获得装备的属性评分
    /// </summary>
    public static float GetScore(ItemEquipInfo equip, int attributeID, float attributeValue)
    {
        // A null equip scores 0, so every overload that funnels down here also yields 0 for a
        // missing equip, even when it is given attributes.
        if (equip != null)
        {
            return equip.GetScore(attributeID, attributeValue);
        }
        return 0f;
    }

    /// <summary>
    /// 获得装备的属性评分. 注意: 只考虑attrInfo的attr_id和attr_value字段，其他字段一律无效.
    /// </summary>
    public static float GetScore(ItemEquipInfo equip, AttrInfo attrInfo)
    {
        if (attrInfo == null)
        {
            return 0;
        }
        // Only attr_id and attr_value are forwarded; every other field on attrInfo is ignored.
        return GetScore(equip, attrInfo.attr_id, attrInfo.attr_value);
    }

    /// <summary>
    /// 获得装备的属性评分
    /// </summary>
    public static int GetScore(ItemEquipInfo equip, List<AttrInfo> attrInfoList)
    {
        if (attrInfoList == null)
        {
            return 0;
        }
        // The running sum stays float and is truncated once at the end: three attributes scoring
        // 0.4 each give (int)1.2 = 1, where truncating each one would give 0.
        float sum = 0f;
        for (int i = 0; i < attrInfoList.Count; ++i)
        {
            sum += GetScore(equip, attrInfoList[i]);
        }
        return (int)sum;
    }
    
    /// <summary>
    /// 获得装备的属性评分
    /// </summary>
    public static int GetScore(ItemEquipInfo equip, Dictionary<int, AttrInfo> attrInfoDict)
    {
        if (attrInfoDict == null)
        {
            return 0;
        }

        float sum = 0f;
        // Dictionary order does not matter here because the values are only summed; the keys are
        // never read.
        var enrt = attrInfoDict.GetEnumerator();
        for (; enrt.MoveNext(); )
        {
            sum += GetScore(equip, enrt.Current.Value);
        }
        return (int)sum;
    }

    /// <summary>
    /// 获取装备的附加属性分数.注意:此方法会通过enchantLevel实时计算附魔属性,没有缓存，不要在频繁调用的地方使用
    /// </summary>
    public static int GetEquipExtendScore(ItemEquipInfo equip)
    {
        // A null equip or a missing extend map scores 0.
        if (equip == null || equip.extendAttrMap == null)
        {
            return 0;
        }
        float sum = 0f;
        var enrt = equip.extendAttrMap.GetEnumerator();
        for (; enrt.MoveNext(); )
        {
            var attrInfo = enrt.Current.Value;
            sum += GetScore(equip, attrInfo.attr_id, attrInfo.attr_value);
        }
        return (int)sum;
    }

    /// <summary>
    /// 获取装备基础属性评分.注意:此方法会通过enchantLevel,star  实时计算基础属性,没有缓存，不要在频繁调用的地方使用
    /// </summary>
    public static int GetEquipBaseScore(ItemEquipInfo equip)
    {
        // Same summation as the extend score, but over the base attribute map.
        if (equip == null || equip.baseAttrMap == null)
        {
            return 0;
        }
        float sum = 0f;
        var enrt = equip.baseAttrMap.GetEnumerator();
        for (; enrt.MoveNext(); )
        {
            var attrInfo = enrt.Current.Value;
            sum += GetScore(equip, attrInfo.attr_id, attrInfo.attr_value);
        }
        return (int)sum;
    }

    /// <summary>
    /// 获得宝石的属性评分
    /// </summary>
    public static float GetScore(ItemEquipInfo equip, StoneInfo stone)
    {
        if (stone == null)
        {
            return 0f;
        }
        // The stone's score is the score of its template's attribute list; a stone whose template
        // cannot be resolved contributes 0.
        var template = StoneUtil.StoneTemplate(stone);
        if (template != null)
        {
            // This calls the List<AttrInfo> overload, which already truncates, so each stone adds
            // a whole number: two stones worth 1.5 each sum to 1 + 1 = 2, not 3.
            return  GetScore(equip, template.AttrList);
        }
        return 0f;
    }

    static int _lastFrame = -1;
    static Dictionary<SkillSubType, int> _maxLevelDict = new Dictionary<SkillSubType, int>();
    /// <summary>
    /// 获得宝石的属性评分
    /// </summary>
    public static int GetScore(ItemEquipInfo equip, List<StoneInfo> stoneList)
    {
        if (stoneList == null)
        {
            return 0;
        }
        float sum = 0f;
        for (int i = 0; i < stoneList.Count; ++i)
        {
            // Each stone adds its own already-truncated score.
            sum += GetScore(equip, stoneList[i]);
        }
        return (int)sum;
    }
    
    /// <summary>
    /// 获得宝石的属性评分
    /// </summary>
    public static int GetScore(ItemEquipInfo equip, Dictionary<int, StoneInfo> stoneDict)
    {
        if (stoneDict == null)
        {
            return 0;
        }

        float sum = 0f;
        var enrt = stoneDict.GetEnumerator();
        for (; enrt.MoveNext(); )
        {
            sum += GetScore(equip, enrt.Current.Value);
        }
        return (int)sum;
    }

    /// <summary>
    /// 获得属性评分. KV[i][0]:属性id KV[i][1]:属性数值
    /// </summary>
    public static int GetScore(ItemEquipInfo equip, List<List<float>> scoreKV)
    {
        if (scoreKV == null)
        {
            return 0;
        }

        float sum = 0f;
        for (int i = 0; i < scoreKV.Count; ++i)
        {
            // Rows that are null or have fewer than two entries are skipped; the first entry is
            // cast to int as the attribute id, so a row [3.0, 12.5] scores attribute 3 with value
            // 12.5.
            if (scoreKV[i] != null && scoreKV[i].Count >= 2)
            {
                sum += GetScore(equip, (int)scoreKV[i][0], scoreKV[i][1]);
            }
        }
        return (int)sum;
    }

    /// <summary>
    /// 获取装备上的所有宝石属性分数.注意:此方法会通过宝石id和等级实时遍历属性表，没有缓存，不要在频繁调用的地方使用
    /// </summary>
    public static int GetStoneScore(ItemEquipInfo equip)
    {
        // Needs a non-null equip, because equip.stones is read directly; a null stones collection
        // scores 0 in the overload it resolves to.
        return GetScore(equip, equip.stones);
    }
}
