using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Jobs 6-13 from the entered world: chat, friends and moments, mail, team, guild core, guild boss, guild siege,
// guild manor. The test plays the game server (World).
public class SocialAndGuildJobsTests
{
    [Fact]
    public void ChatPushFillsItsChannel()
    {
        using (var world = new World())
        {
            dynamic push = world.Msg("MsgPushChatResponse");
            push.type = 2;
            push.playerid = 8;
            push.name = "other";
            push.context = "hello";
            world.Reply(push);
            dynamic chat = world.Model("ChatModel");
            Assert.True(EngineLoop.RunUntil(() => chat.GetChatResposeInfoQueue(2).Count == 1, 10));
        }
    }

    [Fact]
    public void FriendListAndMomentsPushReachTheFriendModels()
    {
        using (var world = new World())
        {
            dynamic list = world.Msg("MsgFriendsResponse");
            dynamic friend = world.Msg("FriendStruct");
            friend.playerid = 8u;
            friend.name = "friend";
            list.friends.Add(friend);
            world.Reply(list);
            dynamic friends = world.Model("FriendModel");
            Assert.True(EngineLoop.RunUntil(() => friends.friendItemInfoList.SortedFriendItemInfoList.Count == 1, 10));

            // A friend's new moment while the moments view is closed raises the friend-circle dot.
            world.Reply(world.Msg("MsgResponseNoticeFriendMomentsUpdate"));
            dynamic moments = world.Model("MomentModel");
            Assert.True(EngineLoop.RunUntil(() => moments.HasNewFriendCircle, 10));
        }
    }

    [Fact]
    public void MailListFillsTheMailModel()
    {
        using (var world = new World())
        {
            dynamic list = world.Msg("MsgMailListResponse");
            dynamic mail = world.Msg("MailStruct");
            mail.uid = 5;
            mail.mailid = 1;
            list.mails.Add(mail);
            world.Reply(list);
            dynamic model = world.Model("MailModel");
            Assert.True(EngineLoop.RunUntil(() => model.mailItemInfoLit.mailItemInfoList.ContainsKey(5), 10));
        }
    }

    [Fact]
    public void TeamListFillsTheTeamModel()
    {
        using (var world = new World())
        {
            dynamic list = world.Msg("MsgTeamListResponse");
            dynamic team = world.Msg("TeamMatchInfo");
            team.teamid = 3;
            team.leadername = "leader";
            list.teamlist.Add(team);
            world.Reply(list);
            dynamic model = world.Model("TeamModel");
            Assert.True(EngineLoop.RunUntil(() => model.allMatchingTeamList.Count == 1, 10));
        }
    }

    [Fact]
    public void GuildBonfireFillsTheGuildModel()
    {
        using (var world = new World())
        {
            dynamic bonfire = world.Msg("MsgGuildBonfire");
            bonfire.add_exp = 120ul;
            bonfire.wood_cnt = 4;
            world.Reply(bonfire);
            dynamic model = world.Model("GuildModel");
            Assert.True(EngineLoop.RunUntil(() => model.BonfireHelper.Exp == 120, 10));
        }
    }

    [Fact]
    public void GuildBossRankFillsTheBossModel()
    {
        using (var world = new World())
        {
            dynamic rank = world.Msg("MsgResponseBossRank");
            dynamic entry = world.Msg("BossRank");
            entry.player_name = "hitter";
            entry.hurt = 50;
            rank.rank_list.Add(entry);
            world.Reply(rank);
            dynamic model = world.Model("GuildBossModel");
            Assert.True(EngineLoop.RunUntil(() => model.RankData != null && model.RankData.rankList.Count == 1, 10));
        }
    }

    [Fact]
    public void GuildSiegeDataFillsTheSiegeModel()
    {
        using (var world = new World())
        {
            dynamic data = world.Msg("MsgResponseGetSiegeWarData");
            data.result = 1;
            world.Reply(data);
            dynamic model = world.Model("GuildSiegeModel");
            Assert.True(EngineLoop.RunUntil(() => model.HasMatch, 10));
        }
    }

    [Fact]
    public void GuildManorCitiesFillTheManorModel()
    {
        using (var world = new World())
        {
            dynamic cities = world.Msg("MsgResponseManorCity");
            dynamic city = world.Msg("GuildManorCityGame");
            city.id = 1;
            city.city_state = 2;
            city.owner = "owners";
            cities.city_list.Add(city);
            world.Reply(cities);
            dynamic model = world.Model("GuildManorModel");
            Assert.True(EngineLoop.RunUntil(() => model.CityStatusHelper.ManorVoList[0].OwnName.Contains("owners"), 10));
        }
    }
}
