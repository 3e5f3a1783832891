/*
 * Client-side store for the rare-animals activity. Init subscribes three network handlers that
 * keep a rank list and a map of NPCs keyed by npc_uid. Each handler then raises a matching
 * EventManager event, so views such as the count window can re-read the public fields. Entering
 * the dungeon is a plain request; the fields are filled only by server responses.
 */
using System.Collections.Generic;
using game_common.net_msg;

/// <summary>
/// 奇珍异兽Model。
/// </summary>
public class RareAnimalsModel : ModelBase
{
    /// <summary>
    /// Replaced wholesale by each rank response and null until the first one arrives.
    /// </summary>
    public List<RareRank> _rareRankList;

    public Dictionary<uint, RareNpc> _rareNpcMap = new Dictionary<uint, RareNpc>();

    public Dictionary<uint, int> _rareNpcNumList;

    public override void Init()
    {
        base.Init();

        MsgRouter.instance.AddMsgListener<MsgResponseRank>(OnMsgResponseRank);
        MsgRouter.instance.AddMsgListener<MsgResponseNpcInfo>(OnMsgResponseNpcInfo);
        MsgRouter.instance.AddMsgListener<MsgResponseRemoveNpc>(OnMsgResponseRemoveNpc);
    }

    /// <summary> 进入奇珍异兽活动副本 </summary>
    public void RequestEnterDungeon(int dungeonUid)
    {
        NetManager.SendMsg(new MsgRequestEnterRareAnimails()
        {
            dungeon_uid = dungeonUid
        });
    }

    private void OnMsgResponseRank(ProtoBuf.Net.Msg msg, BaseConnector connector)
    {
        var rank = (msg as MsgResponseRank).rank;
        _rareRankList = rank;
        EventManager.Send(EventEnum.onMsgResponseRank, null);
    }

    private void OnMsgResponseNpcInfo(ProtoBuf.Net.Msg msg, BaseConnector connector)
    {
        var rareyNpcList = (msg as MsgResponseNpcInfo).npc;

        for (int i = 0; i < rareyNpcList.Count; i++)
        {
            var rareNpc = rareyNpcList[i];
            uint uid = rareNpc.npc_uid;
            // New uids are stored as received. For a uid already known, only join_num is refreshed
            // and the other fields of the stored entry stay as they were.
            if (!_rareNpcMap.ContainsKey(uid))
            {
                _rareNpcMap.Add(uid, rareNpc);
            }
            else
            {
                _rareNpcMap[uid].join_num = rareNpc.join_num;
            }
        }

        EventManager.Send(EventEnum.onMsgResponseNpcInfo, null);
    }

    private void OnMsgResponseRemoveNpc(ProtoBuf.Net.Msg msg, BaseConnector connector)
    {
        uint npcUid = (msg as MsgResponseRemoveNpc).npc_uid;
        if (!_rareNpcMap.ContainsKey(npcUid))
        {
            // After logging, Dictionary.Remove on the missing key just returns false, and the
            // removal event is still sent.
            Log.LogError("删除不存在的npc: " + npcUid);
        }
        _rareNpcMap.Remove(npcUid);
        EventManager.Send(EventEnum.onMsgResponseRemoveNpc, null);
    }

    public void ClearAllRareNpcInfos()
    {
        _rareNpcMap.Clear();
    }

    public void ClearAllRanks()
    {
        if (_rareRankList != null)
            _rareRankList.Clear();
    }
}
