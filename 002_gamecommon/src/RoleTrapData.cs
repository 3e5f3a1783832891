#region Header
/**
 * 功能： 陷阱管理器数据
 **/
#endregion

using game_common.net_msg;
using UnityEngine;
using ProtoBuf.Net;

/// <summary>
/// Holds trap data: the bound sync object seen as Inter (null if it is another type), a radius that
/// starts at 1, and a story id.
/// </summary>
public class RoleTrapData : RoleBaseData
{
   public Inter SyncData
    {
       get
       {
           return _syncData as Inter;
       }
    }
    public override void InitSyncData(ProtoBuf.Net.SyncObject syncData)
    {
        base.InitSyncData(syncData);
    }

    public float Radius = 1f;

    public int StoryId;
}
