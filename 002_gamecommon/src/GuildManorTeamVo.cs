/*
 * Holds one camp's battle state; the camp is fixed at construction, while score, name and players
 * are replaced on each Update.
 */
using BRIBETEC.Linq;
using System.Collections.Generic;

public class GuildManorTeamVo
{
    public int Camp { get; private set; }
    public int Score { get; private set; }
    public string GuildName { get; private set; }
    public List<GuildManorPlayerVo> PlayerList { get; private set; }

    public GuildManorTeamVo(int camp)
    {
        Camp = camp;
        PlayerList = new List<GuildManorPlayerVo>();
        GuildName = "";
    }

    public void Update(game_common.net_msg.ManorFightGuild info)
    {
        Score = info.guild_score;
        var guildList = InterGuildManorModel.GetParsedGuildName(info.guild_name);
        // With three or more parsed parts, the third part is shown; otherwise the raw server name
        // is shown.
        GuildName = guildList.Count >= 3 ? guildList[2] : info.guild_name;
        // The player list is rebuilt and sorted from highest score down.
        PlayerList = info.player_list.Select(v => new GuildManorPlayerVo(v)).OrderByDescending(v => v.Score).ToList();
    }
}
