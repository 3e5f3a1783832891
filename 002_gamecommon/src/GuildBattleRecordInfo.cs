/*
 * Caches the latest guild battle scene broadcast, recomputes each side's total score from its
 * per-player sequence, and sorts both sequences by score, highest first. It then looks for the
 * local player in the blue list and then in the red list to record their entry, 1-based rank and
 * side. selfInfo is reset to null on every update, but selfRank and selfSide keep their earlier
 * values when the player is in neither list.
 */
using game_common.net_msg;
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 公会战场村战的信息缓存
/// </summary>
public class GuildBattleRecordInfo
{
    public MsgBroadcastGuildCptSceneInfo data;
    public GuildCptPersonScoreInfo selfInfo;    //自己的信息
    public int selfRank;    //自己的名次
    public GuildBattlePlayerSide selfSide;  //我是哪方

    public void UpdateData(MsgBroadcastGuildCptSceneInfo info)
    {
        this.data = info;
        // The total is written inside each loop, so an empty sequence leaves the side's score
        // exactly as it arrived in the message.
        int total = 0;
        for (int i = 0, count = data.blue_score_seq.Count; i < count; i++)
        {
            total += data.blue_score_seq[i].score;
            this.data.blue_score = total;
        }
        total = 0;
        for (int i = 0, count = data.red_score_seq.Count; i < count; i++)
        {
            total += data.red_score_seq[i].score;
            this.data.red_score = total;
        }
        // Sorting happens after the totals and before the lookup, so a list index plus one is the
        // player's rank.
        this.data.blue_score_seq.Sort(sort);
        this.data.red_score_seq.Sort(sort);
        this.GetSelfInfo();
    }

    private void GetSelfInfo()
    {
        this.selfInfo = null;
        List<GuildCptPersonScoreInfo> list = this.data.blue_score_seq;
        for (int i = 0, count = list.Count; i < count; i++)
        {
            if (list[i].player_id == RoleModel.PlayerId)
            {
                this.selfRank = i + 1;
                this.selfInfo = list[i];
                this.selfSide = GuildBattlePlayerSide.Blue;
                break;
            }
        }
        if (this.selfInfo != null) return;
        List<GuildCptPersonScoreInfo> list_other = this.data.red_score_seq;
        for (int i = 0, count = list_other.Count; i < count; i++)
        {
            if (list_other[i].player_id == RoleModel.PlayerId)
            {
                this.selfRank = i + 1;
                this.selfInfo = list_other[i];
                this.selfSide = GuildBattlePlayerSide.Red;
                return;
            }
        }
    }

    /// <summary>
    /// Descending order: for scores 5 and 9, b.CompareTo(a) places 9 first.
    /// </summary>
    private int sort(GuildCptPersonScoreInfo a, GuildCptPersonScoreInfo b)
    {
        return b.score.CompareTo(a.score);
    }    
}
