/*
 * Holds one guild's side of a guild siege: the server's siege record plus a lookup of member
 * battle history keyed by player id. Assigning SiegeData is the entry point; it reorders the
 * territory list by arena cup rank and rebuilds the member lookup from that record. Later
 * broadcasts patch the stored record in place. UpdateTerritoryData swaps one territory entry,
 * UpdateGuildSiegeInfo overwrites the totals, and UpdateHistoryAttackData upserts one member
 * entry.
 */
using UnityEngine;
using game_common.net_msg;
using System.Collections.Generic;


public class GuildSiegeData 
{
    /// <summary>
    /// Starts as an empty record so the update methods can run before the first server reply.
    /// </summary>
    private GuildSiegeWarData _siegeData = new GuildSiegeWarData();

    /// <summary>
    /// Built from SiegeData.member_siege_war_datas and then patched by UpdateHistoryAttackData; the
    /// member list inside SiegeData is not changed by those patches.
    /// </summary>
    private Dictionary<uint, GuildMemberSiegeWarData> _historyAttackDic = new Dictionary<uint, GuildMemberSiegeWarData>();
   
    public int TotalTerritoryCount
    {
        get
        {
            if(_siegeData == null)
            {
                return 0;
            }
            int count = _siegeData.territorys.Count;
            // The count is capped at GuildSiegeModel.TotalPerson. For example, 120 territories
            // with a cap of 100 report 100.
            if( count> GuildSiegeModel.TotalPerson)
            {
                return GuildSiegeModel.TotalPerson;
            }
            return count;
        }
    }

    public bool  IsSelfGuild
    {
        get
        {
            // Compares guild names, not ids, against the main role's synced guild name.
            return SiegeData.guild_name == RoleControl.MainRole.RoleBaseData.SyncData.player.guild_name;
        }
    }

    public GuildMemberSiegeWarData GetGuildMemberSiegeData(uint playerId)
    {
        if(_historyAttackDic.ContainsKey(playerId))
        {
            return _historyAttackDic[playerId];
        }
        return null;
    }

    public GuildTerritoryData GetGuildTerritoryData(uint playerId)
    {
        List<GuildTerritoryData> list = _siegeData.territorys;
        
        // Linear scan that returns the first territory whose occupier matches; a player who
        // occupies nothing yields null.
        for (int i = 0, l = list.Count; i < l; i++)
        {
            if(list[i].occupier_id == playerId)
            {
                return list[i];
            }
        }
        return null;
    }

    public void UpdateGuildSiegeInfo(MsgSiegeWarSingleInfo info)
    {
        _siegeData.guild_name = info.guild_name;
        _siegeData.total_attack_times = info.attack_times;
        _siegeData.total_score = info.total_score;
    }

    public void UpdateTerritoryData(GuildTerritoryData data)
    {
        if (_siegeData == null)
        {
            return;
        }
        if (data == null)
        {
            return;
        }
        List<GuildTerritoryData> temp = _siegeData.territorys;
        
        // Replaces every entry with the same territory_id at its current position without
        // re-sorting, and adds nothing when no entry matches.
        for (int i = 0, l = temp.Count; i < l; i++)
        {
            if(temp[i].territory_id == data.territory_id)
            {
                temp[i] = data;
            }
        }
    }

    public GuildTerritoryData GetTerritoryDataByIndex(int index)
    {
        // The index refers to the cup-rank order set by SiegeData; an index outside that range
        // gives null instead of throwing.
        if(index < 0 || index >= _siegeData.territorys.Count)
        {
            return null;
        }
        return _siegeData.territorys[index];
    }

    /// <summary>
    /// Setting sorts territories by ascending arena cup rank in place and rebuilds the member
    /// dictionary; assigning null leaves the member dictionary empty.
    /// </summary>
    public GuildSiegeWarData SiegeData
    {
        get
        {
            return _siegeData;
        }
        set
        {
            _siegeData = value;
            if (_siegeData != null)
            {
                // List.Sort is not stable, so territories with equal arena_cup_rank may come out
                // in any relative order.
                _siegeData.territorys.Sort(SortByCupRank);
            }
            InitHistoryAttackData();
        }
    }

    public void UpdateHistoryAttackData(GuildMemberSiegeWarData data)
    {
        // Upsert keyed by player_id, so a repeated update replaces the earlier entry for that
        // player.
        if(_historyAttackDic.ContainsKey(data.player_id))
        {
            _historyAttackDic[data.player_id] = data;    
        }
        else
        {
            _historyAttackDic.Add(data.player_id, data);
        }
    }

    private void InitHistoryAttackData()
    {
        // 清历史战斗数据
        _historyAttackDic.Clear();

        if (_siegeData == null)
        {
            return;
        }
        List<GuildMemberSiegeWarData> records = _siegeData.member_siege_war_datas;
        for (int i = 0, l = records.Count; i < l; i++)
        {
            // When player ids repeat, the first record is kept and later ones are only logged.
            if (_historyAttackDic.ContainsKey(records[i].player_id))
            {
                Log.LogError("帮派攻城战成员历史战斗数据有重复！");
            }
            else
            {
                _historyAttackDic.Add(records[i].player_id, records[i]);
            }
        }
    }

    private int SortByCupRank(GuildTerritoryData data1, GuildTerritoryData data2)
    {
        // Ascending order: rank 1 sorts before rank 2.
        return data1.arena_cup_rank.CompareTo(data2.arena_cup_rank);
    }
}
