/*
 * Maps server ids to the server ids they were merged into, using one table keyed by int and one
 * keyed by string; any id with no entry is returned unchanged.
 */
using System.Collections.Generic;

/// <summary>
/// 合服映射数据
/// </summary>
public class MergerServerModel : ModelBase {

    /// <summary>
    /// { 原服务器ID【key】    ->     合服后目标服务器ID【Value】}
    /// </summary>
    private Dictionary<int, int> _mergerServerMap = new Dictionary<int, int>();

    /// <summary>
    ///  针对于NativePlatformIdentity
    /// </summary>
    private Dictionary<string, string> _mergerServerMapInString = new Dictionary<string,string>();
    
    public override void Init() {
        //无需实现
    }


    /// <summary>
    /// Example: with an entry 5→2, an argument of 5 returns 2, while an argument of 7 returns 7
    /// because it has no entry.
    /// </summary>
    public int              GetTargetServerID(int serverID)
    {
        int targetServerID = 0;
        if (_mergerServerMap.TryGetValue(serverID,out targetServerID))
        {
            return targetServerID;
        }
        return serverID;
    }

    /// <summary>
    /// Same lookup over the string table; an unmapped string comes back as passed.
    /// </summary>
    public string           GetTargetServerID(string serverID)
    {
        string targetServerID = string.Empty;
        if (_mergerServerMapInString.TryGetValue(serverID, out targetServerID))
        {
            return targetServerID;
        }
        return serverID;
    }
}
