/*
 * Queues PvP kill notices as tip objects and plays them one at a time. ReceiveMsg turns a notice
 * into the tip subclass that matches its type and appends it to the queue. Each Update call waits
 * while the current tip has not ended, then drops ended or null tips from the front and starts the
 * next one with Deal. Dispose ends every queued tip and empties the queue.
 */
using System.Collections.Generic;
using UnityEngine;
using game_common.net_msg;


public class SyncKillTipsManager
{
    /// <summary>
    /// The queue is first in, first out; the tip that is playing stays at index 0 until it ends.
    /// </summary>
    private List<SyncPvpKillTipsBase> killTipsList = new List<SyncPvpKillTipsBase>();
    private SyncPvpKillTipsBase curTips;

    public void ReceiveMsg(MsgResponsePVPKillNotice msg, GameObject go)
    {
        var tips = createTip(msg, go);
        if (tips == null)
        {
            return;
        }
        killTipsList.Add(tips);
    }

    private SyncPvpKillTipsBase createTip(MsgResponsePVPKillNotice msg, GameObject go)
    {
        // Types that no case matches leave tips null, and ReceiveMsg drops the notice.
        var type = (KillTipsType) msg.type;
        SyncPvpKillTipsBase tips = null;
        switch (type)
        {
            case KillTipsType.First_Blood:
                tips = new SyncPvpKillTipsFirstBlood(go);
                tips.SetData(msg.name1, msg.name2, msg.modelid1, msg.modelid2);
                break;
            case KillTipsType.Kill_Mon:
                tips = new SyncPvpKillTipsKillMon(go);
                tips.SetData(msg.name1, msg.modelid1, msg.monsterid);
                break;
            case KillTipsType.Normal_Combo_Kill:
                tips = new SyncPvpKillTipsNormalKill(go);
                tips.SetData(msg.name1, msg.modelid1, msg.modelid2, msg.num);
                break;
            case KillTipsType.Short_Combo_Kill:
                tips = new SyncPvpKillTipsShortKill(go);
                tips.SetData(msg.name1, msg.name2, msg.modelid1, msg.modelid2, msg.num);
                break;
            case KillTipsType.StopKillByPlayer:
                tips = new SyncPvpKillTipsStopSkillByPlayer(go);
                tips.SetData(msg.name1, msg.name2, msg.modelid1, msg.modelid2);
                break;
            case KillTipsType.StopKillByMonster:
                tips = new SyncPvpKillTipsStopSkillByMonster(go);
                // This case passes only the second name and model id; the other cases pass the
                // fields their SetData overloads take.
                tips.SetData(msg.name2, msg.modelid2);
                break;
        }
        return tips;
    }

    public void Update()
    {
        if (curTips != null)
        {
            if (!curTips.isEnd)
            {
                return;
            }
            // The ended tip is still at the front of the list; the loop below removes it.
            curTips = null;
        }

        while (killTipsList.Count > 0 && (killTipsList[0] == null || killTipsList[0].isEnd))
        {
            killTipsList.RemoveAt(0);
        }

        if (killTipsList.Count > 0)
        {
            curTips = killTipsList[0];
            // Only the head is started, so at most one tip plays at a time.
            curTips.Deal();
        }
    }

    public void Dispose()
    {
        for (int i = 0, length = killTipsList.Count; i < length; i++)
        {
            // This also ends the tip that is playing, because it is still at index 0 of the list;
            // curTips itself is left as it is.
            killTipsList[i].End();
        }

        killTipsList.Clear();
    }
}
