/*
 * Holds the boss ranking list that the damage window reads for its top five entries.
 */
using BRIBETEC;
using System.Collections.Generic;
using UnityEngine;
using game_common.net_msg;

public class GuildBossRankData
{
    public List<BossRank> rankList;
}
