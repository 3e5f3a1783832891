using System;
using System.Collections.Generic;

static partial class WindowRecipes
{
    // How the game's callers show these windows (window class name → what to do before/instead of setting visible).
    static partial void AddSocialAndMarriage(Dictionary<string, Action<World>> recipes)
    {
        // The window's own Show form (nothing else shows it): the mail to read.
        recipes["WndMail"] = w => { w.View("WndMail").Info = w.New("MailItemInfo"); Show(w, "WndMail"); };
        // MomentItem: a moment's photos and the one clicked.
        recipes["WndPhotoShow"] = w =>
        {
            dynamic pics = Activator.CreateInstance(typeof(List<>).MakeGenericType(w.Type("game_common.net_msg.PicData")));
            pics.Add(w.Msg("PicData"));
            w.View("WndPhotoShow").Show(pics, 0);
        };
        // InputControl, on a click over several players: the players under it (the own role standing in for them).
        recipes["WndSelectMultiPlayerView"] = w =>
        {
            dynamic players = Activator.CreateInstance(typeof(List<>).MakeGenericType(w.Type("RolePlayerBase")));
            players.Add((dynamic)w.Static("RoleControl", "MainRole"));
            players.Add((dynamic)w.Static("RoleControl", "MainRole"));
            w.View("WndSelectMultiPlayerView").ShowView(players);
        };
        // MarryMainModel, once the server's fruit rewards are in: the rewards gathered.
        recipes["WndMarryBlessReward"] = w =>
        {
            dynamic fruit = w.Msg("FruitItem");
            fruit.item_id = 20001;
            fruit.num = 1;
            dynamic fruits = Activator.CreateInstance(typeof(List<>).MakeGenericType(fruit.GetType()));
            fruits.Add(fruit);
            w.View("WndMarryBlessReward").Show(fruits);
        };
        // MarryModel, on the lover's proposal: the receiver's form, which names the lover.
        recipes["WndMarryLove"] = w => Engaged(w, "WndMarryLove", () => w.View("WndMarryLove").Show((dynamic)Enum.ToObject(w.Type("OpenMarryLoveType"), 1)));
        // LoveControl, MarryModel: shown on the engagement, with the lover's head.
        recipes["WndMarrySuc"] = w => Engaged(w, "WndMarrySuc", () => Show(w, "WndMarrySuc"));
        // TeamPveWaitingModel, on the server's entry notice to a team of two: both waiting; once it shows, no team.
        recipes["WndTeamPveWaiting"] = w =>
        {
            dynamic info = w.Msg("MsgTeamInfoResponse");
            info.team = w.Msg("TeamInfo");
            info.team.teamid = 4;
            info.team.leaderid = (int)World.PlayerId;
            dynamic notice = w.Msg("NoticeEnterResponse");
            notice.isinit = 1;
            foreach (uint id in new[] { World.PlayerId, 8u })
            {
                dynamic member = w.Msg("TeamPlayer");
                member.playerid = id;
                info.team.playerlist.Add(member);
                dynamic player = w.Msg("NoticePlayer");
                player.playerid = id;
                notice.playerlist.Add(player);
            }
            w.Reply(info);
            UnityEngine.EngineLoop.RunUntil(() => w.Model("TeamModel").teamId == 4, 10);
            w.Reply(notice);
            w.Shown("WndTeamPveWaiting");
            w.Reply(w.Msg("MsgTeamInfoResponse"));
            UnityEngine.EngineLoop.RunUntil(() => w.Model("TeamModel").teamId == 0, 10);
        };
        // WndCommonActivityLimitedTimeOffer's preview button, with the offer running: the next term and the activity.
        recipes["WndPreviewNextTerm"] = w => { SendCommonActivities(w, 13); Call(w, "WndPreviewNextTerm", "ConfigParams", new object[] { new List<int> { 2, 13 }, false }); };
    }

    /// <summary>Shows the window while the player is engaged: the server's friend list holding player 8, then the
    /// player's marriage status, engaged on his proposal; once it shows, single again with no friends.</summary>
    static void Engaged(World w, string wnd, Action show)
    {
        dynamic friends = w.Msg("MsgFriendsResponse");
        dynamic friend = w.Msg("FriendStruct");
        friend.playerid = 8u;
        friends.friends.Add(friend);
        w.Reply(friends);
        dynamic status = w.Msg("MsgCheckMarriageStatusResponse");
        status.status = 2;
        status.engaged_info = w.Msg("EngagedInfo");
        status.engaged_info.propose_id = 8;
        status.engaged_info.receive_id = (int)World.PlayerId;
        w.Reply(status);
        UnityEngine.EngineLoop.RunUntil(() => w.Model("LoveModel").LoverID == 8 && w.Model("FriendModel").friendItemInfoList.GetFriendItemInfoById(8u) != null, 10);
        show();
        w.Shown(wnd);
        status.status = 1;
        w.Reply(status);
        friends.friends.Clear();
        w.Reply(friends);
        UnityEngine.EngineLoop.RunUntil(() => w.Model("LoveModel").LoverID == 0 && w.Model("FriendModel").friendItemInfoList.GetFriendItemInfoById(8u) == null, 10);
    }
}
