/*
 * Keeps the server-wide draw records for each draw type, each list ordered newest first by
 * get_time. An update replaces the stored list for that type rather than merging into it.
 */
using game_common.net_msg;
using System.Collections.Generic;
using BRIBETEC.Linq;

public class GambleServerRecordHelper
{
    public Dictionary<int, List<OneRecord>> ServerRecordMap { get; private set; }

    public GambleServerRecordHelper()
    {
        ServerRecordMap = new Dictionary<int, List<OneRecord>>();
    }

    /// <summary>
    /// Both branches store the same sorted list, so a repeated update for a type drops any earlier
    /// records it held.
    /// </summary>
    public void UpdateServerRecordList(int gambleType, List<OneRecord> list)
    {
        if (ServerRecordMap.ContainsKey(gambleType))
        {
            ServerRecordMap[gambleType] = list.OrderByDescending(v => v.get_time).ToList();
        } else {
            ServerRecordMap.Add(gambleType, list.OrderByDescending(v => v.get_time).ToList());
        }
    }
}
