/*
 * Holds one territory's fixed config data (name, level name, icons, two reward tables) together
 * with its live state. Update rewrites that state from a server message. It derives Status from
 * city_state and from the player's guild, and turns owner and fighter strings into coloured rich
 * text for the map item. RewardList picks the local or cross-server table on every read.
 */
using System.Collections.Generic;

using game_common.net_msg;

public class GuildManorCityVo
{
    public readonly int Id;
    public readonly string Name;
    public readonly string ManorLevel;
    public readonly List<string> Icon;
    public string OwnName;
    public string FightInfo;
    readonly List<List<int>> _rewardList;
    readonly List<List<int>> _interServerRewardList;
    public GuildManorCityStatus Status;

    public List<List<int>> RewardList
    {
        // This is decided again on each read, because the cross-server check recomputes the server
        // group from the current time.
        get { return GuildManorModel.IsGuildManorShouldCrossServer() ? _interServerRewardList : _rewardList; }
    }

    public GuildManorCityVo(ConfigGuildlandinfo info)
    {
        Id = info.ID;
        Name = info.Name;
        ManorLevel = info.LevelName;
        // The comma-separated icon list is read by position: the map item uses entry 0 as the
        // castle icon and entry 1, when present, as the flag.
        Icon = StringUtil.FormatStr2List(info.Icon, ',');
        OwnName = "";
        FightInfo = "";
        Status = GuildManorCityStatus.Empty;
        _rewardList = StringUtil.FormatStr2Int2D(info.ItemList);
        _interServerRewardList = StringUtil.FormatStr2Int2D(info.ItemListInterService);
    }

    public void Update(GuildManorCityGame manor)
    {
        // city_state 1 means empty, 2 owned, 3 in battle and 4 locked; any other value leaves
        // every field unchanged.
        if (manor.city_state == 1)
        {
            Status = GuildManorCityStatus.Empty;
        }
        else if (manor.city_state == 2)
        {
            // A player outside any guild always sees an owned city as Others.
            if (!ModelManager.Get<GuildModel>().IsInGuildByGuildId())
            {
                Status = GuildManorCityStatus.Others;
            }
            else
            {
                // Ownership is judged by comparing the raw owner with the player's guild name;
                // OwnName is reassigned on the lines that follow.
                Status = manor.owner.Equals(RoleControl.SelfData.guildName)
                    ? GuildManorCityStatus.Ours
                    : GuildManorCityStatus.Others;
            }

            string ownServer = manor.owner;
            // An owner with at least three '_'-separated parts has part 1 treated as a server id.
            // It is shown as that server's name plus part 2, so "x_12_Foo" becomes "<name of
            // server 12>_Foo". Any further parts are dropped.
            var tmp = manor.owner.Split('_');
            if (tmp.Length >= 3)
            {
                ownServer = string.Format("{0}_{1}", GameConfig.GetServerInfoByID(tmp[1]).name, tmp[2]);
            }
            OwnName = string.Format("<color=#{0}>{1}</color>", Status == GuildManorCityStatus.OurBattle ? "15ff57" : "fefefe", ownServer);
        }
        else if (manor.city_state == 3)
        {
            if (!ModelManager.Get<GuildModel>().IsInGuildByGuildId())
            {
                Status = GuildManorCityStatus.Others;
            }
            else
            {
                // Matching is by exact guild name in fight_list.
                Status = manor.fight_list.Contains(RoleControl.SelfData.guildName)
                    ? GuildManorCityStatus.OurBattle
                    : GuildManorCityStatus.OtherBattle;
            }

            // Both sides are formatted like the owner, so fight_list must hold at least two
            // entries.
            string server1 = manor.fight_list[0];
            var tmp = manor.fight_list[0].Split('_');
            if (tmp.Length >= 3)
            {
                server1 = string.Format("{0}_{1}", GameConfig.GetServerInfoByID(tmp[1]).name, tmp[2]);
            }
            string server2 = manor.fight_list[1];
            var tmp2 = manor.fight_list[1].Split('_');
            if (tmp2.Length >= 3)
            {
                server2 = string.Format("{0}_{1}", GameConfig.GetServerInfoByID(tmp2[1]).name, tmp2[2]);
            }
            // The two sides sit on separate lines inside one colour tag, green when the player's
            // guild is fighting.
            FightInfo = string.Format("<color=#{0}>{1}\n{2}</color>", Status == GuildManorCityStatus.OurBattle ? "15ff57" : "fefefe", server1, server2);
        }
        else if (manor.city_state == 4)
        {
            // Locking leaves OwnName and FightInfo as they were; the map item hides them for this
            // status.
            Status = GuildManorCityStatus.Lock;
        }
    }

}
