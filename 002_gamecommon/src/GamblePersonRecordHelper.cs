/*
 * Keeps the player's own draw records for each draw type, each list ordered newest first by
 * get_time. An update replaces the stored list for that type rather than merging into it.
 */
using game_common.net_msg;
using System.Collections.Generic;
using BRIBETEC.Linq;

public class GamblePersonRecordHelper
{
    public Dictionary<int, List<RecordInfo>> PersonRecordMap { get; private set; }

    public GamblePersonRecordHelper()
    {
        PersonRecordMap = new Dictionary<int, List<RecordInfo>>();
    }

    /// <summary>
    /// Both branches store the same sorted list, so a repeated update for a type drops any earlier
    /// records it held.
    /// </summary>
    public void UpdatePersonRecordList(int gambleType, List<RecordInfo> list)
    {
        if (PersonRecordMap.ContainsKey(gambleType))
        {
            PersonRecordMap[gambleType] = list.OrderByDescending(v => v.get_time).ToList();
        } else {
            PersonRecordMap.Add(gambleType, list.OrderByDescending(v => v.get_time).ToList());
        }
    }
}
