/*
 * Checks a ConfigExchangeitemconfig's item requirements against the player's bag. NeedItems parses
 * NeedItemList into rows of [item id, count]. GetPackOwns sums the bag's stack counts per template
 * id into one static dictionary that every call shares. IsItemEnough and LackItems then walk the
 * rows against that map and return each shortfall as a flat list of id, missing-amount pairs.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

public static class ExchangeUtil
{
    public static List<List<int>> NeedItems(this ConfigExchangeitemconfig cfg)
    {
        string strItem = cfg.NeedItemList;
        List<List<int>> lstItem = StringUtil.FormatStr2Int2D(strItem);
        return lstItem;
    }

    /// <summary>
    /// Every call reuses this one dictionary: GetPackOwns refills it and both checks clear it at
    /// the end, so a returned map must not be kept past the call.
    /// </summary>
    static readonly Dictionary<int, int> s_numOwnMap = new Dictionary<int, int>();

    static Dictionary<int, int> GetPackOwns()
    {
        if (s_numOwnMap.Count > 0)
        {
            s_numOwnMap.Clear();
        }
        BagModel bm = ModelManager.Get<BagModel>();
        for (int i = 0; i < bm.Pack.RoomSize; i++)
        {
            ItemInfo ii = bm.Pack.GetItem(i);
            if (ii != null)
            {
                // Several bag slots can hold the same template id, so their counts add up; stacks
                // of 20 and 15 give 35.
                if (s_numOwnMap.ContainsKey(ii.templateId))
                {
                    s_numOwnMap[ii.templateId] += ii.count;
                }
                else
                {
                    s_numOwnMap[ii.templateId] = ii.count;
                }
            }
        }
        return s_numOwnMap;
    }

    public static List<int> IsItemEnough(this ConfigExchangeitemconfig cfg)
    {
        List<List<int>> needItems = NeedItems(cfg);
        // Returns null rather than an empty list when the config requires nothing, so callers must
        // handle both.
        if (needItems == null || needItems.Count <= 0) return null;

        Dictionary<int, int> map = GetPackOwns();

        List<int> lstItemNeedID = new List<int>();

        for (int i = 0; i < needItems.Count; i++)
        {
            int ownNum = 0;

            // When the id is absent, TryGetValue leaves ownNum at 0, so the full count is reported
            // as missing. A row [1001, 5] with 3 owned appends 1001, 2.
            if (!map.TryGetValue(needItems[i][0], out ownNum) || ownNum < needItems[i][1])
            {
                lstItemNeedID.Add(needItems[i][0]);
                lstItemNeedID.Add(needItems[i][1] - ownNum);
            }
        }
        map.Clear();
        return lstItemNeedID;
    }

    public static List<int> LackItems(this ConfigExchangeitemconfig cfg)
    {
        List<List<int>> needItems = NeedItems(cfg);
        if (needItems == null || needItems.Count <= 0) return null;

        Dictionary<int, int> map = GetPackOwns();

        List<int> lstItemNeedID = new List<int>();

        for (int i = 0; i < needItems.Count; i++)
        {
            int ownNum = 0;

            if (!map.TryGetValue(needItems[i][0], out ownNum) || ownNum < needItems[i][1])
            {
                lstItemNeedID.Add(needItems[i][0]);
                lstItemNeedID.Add(needItems[i][1] - ownNum);
            }
        }
        map.Clear();
        return lstItemNeedID;
    }
}
