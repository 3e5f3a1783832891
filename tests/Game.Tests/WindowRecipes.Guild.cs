using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using Xunit;

static partial class WindowRecipes
{
    // How the game's callers show these windows (window class name → what to do before/instead of setting visible).
    static partial void AddGuild(Dictionary<string, Action<World>> recipes)
    {
        // The guild window's buttons (activity, bonfire, buildings, gifts): the player is in a guild.
        foreach (string wnd in new[] { "WndGuild", "WndGuildActivation", "WndGuildBonfire", "WndGuildBuilding", "WndGuildGiftCheck", "WndGuildSendGift", "WndGuildSalary", "WndGuildShop" })
            recipes[wnd] = w => { JoinGuild(w); Show(w, wnd); };
        // The guild window's task button, the day's activity counts known (the guild's daily task, 41).
        recipes["WndGuildTask"] = w =>
        {
            JoinGuild(w);
            dynamic cnt = w.Msg("ActivityCnt");
            cnt.activity_id = 41;
            dynamic cnts = w.Msg("MsgResponseActivityCnt");
            cnts.activity_cnt_list.Add(cnt);
            w.Reply(cnts);
            object daily = w.Model("DailyActivitesModel");
            var held = daily.GetType().GetField("_activityListCnts", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            Assert.True(EngineLoop.RunUntil(() => ((System.Collections.IList)held.GetValue(daily)).Count == 1, 10));
            Show(w, "WndGuildTask");
        };
        // GuildMerageModel, on the server's merge notice: both guilds.
        recipes["WndGuildMerageProto"] = w =>
        {
            dynamic notice = w.Msg("MsgNoticeMergeGuild");
            notice.guild_info1 = w.Msg("MergeGuildInfo");
            notice.guild_info2 = w.Msg("MergeGuildInfo");
            w.Reply(notice);
        };
        // GuildBossModel: the server shows the new-year boss; the panel opens on the rank that answers its request,
        // the boss's hp and time left known.
        recipes["WndGuildBossDamage"] = w =>
        {
            dynamic show = w.Msg("MsgShowNewYearBossRankResponse");
            show.status = 1;
            w.Reply(show);
            dynamic hp = w.Msg("MsgNewYearBossHpResponse");
            hp.limit_time = 60;
            w.Reply(hp);
            w.Reply(w.Msg("MsgNewYearBossRankResponse"));
        };
        // The member list's row: the member's menu, shown once the server's details of that player arrive.
        recipes["WndGuildBtnMenu"] = w =>
        {
            JoinGuild(w);
            dynamic member = w.Model("GuildModel").GetAllMembers()[0];
            w.Type("WndGuildBtnMenu").GetMethod("ShowMenuList").Invoke(null, new object[] { member, w.Type("GuildUtil").GetMethod("GetMenuBtns").Invoke(null, new object[] { member }), 0f, 0f });
            dynamic other = w.Msg("MsgOtherPlayerDataResponse");
            other.data = w.Msg("MsgGameCommonPlayerBase");
            other.data.player_id = World.PlayerId;
            w.Reply(other);
        };
        // GuildEliteBattleModel, on the broadcast report: the own team's key, the reports by team, the drops, the
        // fight count and whether time ran out.
        recipes["WndGuildEliteAward"] = w =>
        {
            var reports = Activator.CreateInstance(typeof(Dictionary<,>).MakeGenericType(typeof(string), typeof(List<>).MakeGenericType(w.Type("game_common.net_msg.EliteRaceReportInfo"))));
            ((System.Collections.IDictionary)reports).Add("team", Activator.CreateInstance(typeof(List<>).MakeGenericType(w.Type("game_common.net_msg.EliteRaceReportInfo"))));
            var drops = Activator.CreateInstance(typeof(List<>).MakeGenericType(w.Type("game_common.net_msg.SEliteRaceDropItemInfo")));
            Call(w, "WndGuildEliteAward", "ConfigParams", new object[] { "team", reports, drops, 0, false });
            Show(w, "WndGuildEliteAward");
        };
        // InterGuildManorControl polls every 3 s: while the manor fight is cross-server (the sign-up answer's fight type)
        // and the cross-server manor's activity (68) runs, it shows the quick entrance, otherwise it hides it. Once shown,
        // the fight type is local again: the next poll, 3 s on, hides it.
        recipes["WndInterGuildManorQuickEntrance"] = w =>
        {
            dynamic sign = w.Msg("MsgResponseIsSignManor");
            sign.fight_type = 1;
            w.Reply(sign);
            object wnd = w.View("WndInterGuildManorQuickEntrance");
            Assert.True(EngineLoop.RunUntil(() => w.Game.Visible(wnd) && w.Game.Go(wnd) != null && w.Game.Go(wnd).activeInHierarchy, 5));
            w.Reply(w.Msg("MsgResponseIsSignManor"));
        };
        // The cross-server manor window's reward button (InterGuildManorInfoPanel), the ranking known from the server's
        // answer to that window's request: one guild with fight rights.
        recipes["WndInterGuildManorReward"] = w =>
        {
            dynamic show = w.Msg("MsgResponseInterGuildManorShow");
            dynamic guild = w.Msg("GameInterManorGuild");
            guild.guild_name = "server_1_guild";
            guild.is_have_right = 1;
            show.guild_list.Add(guild);
            w.Reply(show);
            dynamic manor = w.Model("InterGuildManorModel");
            Assert.True(EngineLoop.RunUntil(() => manor.GuildInfoHelper.GuildList.Count == 1, 10));
            Show(w, "WndInterGuildManorReward");
        };
    }

    /// <summary>The player in a guild, as the server tells it: the own player's guild id and name (Player fields 16
    /// and 17, ScenePlayer field 6), then the guild's data answering the guild window's request, the player its
    /// leader (place 1).</summary>
    public static void JoinGuild(World w, int place = 1)
    {
        dynamic guild = w.Model("GuildModel");
        if (guild.IsInGuildByData())
            return;
        w.SyncSelf(Server.Field(6, Server.Cat(Server.Field(16, 5), Server.Field(17, Encoding.UTF8.GetBytes("guild")))));
        dynamic data = w.Msg("MsgResponseGetGuildData");
        data.sync_guild_data = w.Msg("SyncGuildData");
        data.sync_guild_data.guild_id = 5;
        data.sync_guild_data.guild_name = "guild";
        data.sync_guild_data.guild_level = 1;
        data.sync_guild_data.mem_size = 1;
        data.sync_guild_data.self_mem_data = w.Msg("GuildMemberData");
        data.sync_guild_data.self_mem_data.player_id = World.PlayerId;
        data.sync_guild_data.self_mem_data.guild_place = place;
        data.sync_guild_data.self_mem_data.level = 1;
        w.Reply(data);
        // The member list the guild's data makes the game ask for: the player alone, at the given place.
        dynamic members = w.Msg("MsgResponseGetGuildMemList");
        dynamic self = w.Msg("SyncGuildMemData");
        self.player_id = World.PlayerId;
        self.name = "self";
        self.level = 1;
        self.guild_place = place;
        members.sync_mems.Add(self);
        w.Reply(members);
        Assert.True(EngineLoop.RunUntil(() => guild.IsInGuildByData() && guild.IsInGuildByGuildId() && guild.GetAllMembers().Count == 1, 10));
    }
}
