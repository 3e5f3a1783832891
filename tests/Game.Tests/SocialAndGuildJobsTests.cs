using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

// The jobs from the entered world: chat, friends and moments, mail, team, guild core, guild boss, guild siege,
// guild manor. The test plays the game server (World).
public class SocialAndGuildJobsTests
{
    static GameObject Child(Transform root, string path)
    {
        Transform child = root.Find(path);
        Assert.True(child != null, path);
        return child.gameObject;
    }

    /// <summary>Whether an active text under root shows the given text.</summary>
    static bool Shows(Transform root, string text) => root.GetComponentsInChildren<Text>().Any(t => t.text != null && t.text.Contains(text));

    /// <summary>The first active row of the grid that shows all the given texts, or null.</summary>
    static Transform Row(Transform grid, params string[] texts) => grid.Cast<Transform>().FirstOrDefault(t => t.gameObject.activeSelf && texts.All(text => Shows(t, text)));

    static void Click(Transform root, string path) => Assert.NotNull(UIInput.Click(Child(root, path)));

    [Fact]
    public void ChatPushShowsInTheSmallChatAndTheChatWindowSendsOnItsChannel()
    {
        using (var world = new World())
        {
            // A world-channel line from another player: kept in its channel, shown in the main city's small chat.
            Transform small = world.Shown("WndSmallChat");
            dynamic push = world.Msg("MsgPushChatResponse");
            push.type = 2;
            push.playerid = 8;
            push.name = "other";
            push.context = "hello";
            world.Reply(push);
            dynamic chat = world.Model("ChatModel");
            Assert.True(World.Until(() => chat.GetChatResposeInfoQueue(2).Count == 1));
            Assert.True(World.Until(() => Shows(small, "hello")));

            // His voice line: the recording waits on the voice server (the URL map points the voice host at the
            // stand-in); a tap on the line's voice bubble downloads it by name through HttpManager and plays it.
            using (var voice = new VoiceServer())
            {
                EngineSettings.UrlMap["http://203.0.113.54:8081/"] = voice.Url;
                voice.Files["1001wavaudio.amr"] = new byte[] { 1, 2, 3 };
                dynamic said = world.Msg("ChatVoice");
                said.voiceid = "1001";
                said.voicetime = 1f;
                push.voicecontent = said;
                world.Reply(push);
                Transform bubble = null;
                Assert.True(World.Until(() => (bubble = small.GetComponentsInChildren<Transform>().FirstOrDefault(t => t.name == "voiceBg" && t.gameObject.activeInHierarchy)) != null));
                Assert.NotNull(UIInput.Click(bubble.gameObject));
                string heard = Application.persistentDataPath + "/UnityVoice/Receive/1001wavaudio.amr";
                Assert.True(World.Until(() => System.IO.File.Exists(heard)));
                Assert.Equal(new byte[] { 1, 2, 3 }, System.IO.File.ReadAllBytes(heard));
                Assert.Equal("1001", world.Static("GlobalDefine", "playingVoiceID"));
                Assert.True(World.Until(() => (string)world.Static("GlobalDefine", "playingVoiceID") == ""));
                push.voicecontent = null;

                // A voice post from the moments window's publish view: the talk button, held for seven seconds, records
                // from the microphone; released, the recording is saved and handed to the device to compress (the test
                // plays the device: it writes the compressed file and answers as the device does). The send button
                // uploads it to the voice host, and the post carries the name it is stored under.
                WindowRecipes.OpenThroughUi(world, "WndFriend");
                Transform moments = world.Shown("WndFriend");
                Click(moments, "monmentView/Button");
                GameObject talk = Child(moments, "monmentView/monmentSendView/talkBtn");
                Assert.True(World.Until(() => talk.activeInHierarchy));
                var press = new PointerEventData(EventSystem.current);
                int calls = AndroidJavaObject.Calls.Count;
                ExecuteEvents.Execute(talk, press, ExecuteEvents.pointerDownHandler);
                world.Shown("WndRecordCanceler");
                EngineLoop.Run(7);
                ExecuteEvents.Execute(talk, press, ExecuteEvents.pointerUpHandler);
                object[] compress = null;
                Assert.True(World.Until(() =>
                {
                    lock (AndroidJavaObject.Calls)
                        compress = AndroidJavaObject.Calls.Skip(calls).Where(c => c.Key.EndsWith(".saveAndCompressAudio")).Select(c => c.Value).FirstOrDefault();
                    return compress != null;
                }));
                Assert.True(new System.IO.FileInfo((string)compress[0]).Length > 44);
                System.IO.File.Copy((string)compress[0], (string)compress[1], true);
                Component sdk = GameObject.Find("sdkManager").GetComponent("SDKListenerAndroid");
                ((System.Action<string>)System.Delegate.CreateDelegate(typeof(System.Action<string>), sdk, sdk.GetType().GetMethod("OnRecordSaved",
                    System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)))((string)compress[1]);
                Assert.True(World.Until(() => Child(moments, "monmentView/monmentSendView/voiceBtn").activeSelf));
                Child(moments, "monmentView/monmentSendView/InputField").GetComponent<InputField>().text = "my voice";
                Click(moments, "monmentView/monmentSendView/sendBtn");
                dynamic post = world.Read("MsgRequestSendMoments");
                Assert.Equal("my voice", post.contents);
                Assert.True(post.voice_data.voicetime >= 5);
                Assert.Equal(System.IO.File.ReadAllBytes((string)compress[1]), voice.Files[(string)post.voice_data.voiceid + ".amr"]);

                // Sent, the window turns to the friend circle and asks for it; the server's list holds the post, whose
                // feed item shows it with its voice button. A tap downloads the stored voice by name and plays it.
                world.Read("MsgRequestMomentsInFriends");
                dynamic feed = world.Msg("MsgResponseMomentsByType");
                feed.resp_type = 1u;
                dynamic mine = world.Msg("MomentsPerData");
                mine.player_id = World.PlayerId;
                mine.uid = "m1";
                mine.contents = post.contents;
                mine.voice_data = post.voice_data;
                feed.moment_list.Add(mine);
                world.Reply(feed);
                Transform item = null;
                Assert.True(World.Until(() => (item = Row(Child(moments, "monmentView/monmentScrollView/scrollView/grid").transform, "my voice")) != null));
                string sing = (string)world.Static("SingUtil", "SingDownloadDir") + post.voice_data.voiceid + ".amr";
                Assert.False(System.IO.File.Exists(sing) || (bool)world.Static("SingModel", "IsSingPlaying"));
                Click(item, "monmentInfoGo/timeInfo/voiceBtn");
                Assert.True(World.Until(() => System.IO.File.Exists(sing) && (bool)world.Static("SingModel", "IsSingPlaying")));
                Assert.Equal(voice.Files[(string)post.voice_data.voiceid + ".amr"], System.IO.File.ReadAllBytes(sing));
                Assert.True(World.Until(() => !(bool)world.Static("SingModel", "IsSingPlaying")));
                World.SetVisible(world.View("WndFriend"), false);
            }

            // Another world line; the small chat's button opens the chat window on the world channel, which lists its lines.
            push.context = "hi all";
            world.Reply(push);
            Assert.True(World.Until(() => chat.GetChatResposeInfoQueue(2).Count == 3));
            Click(small, "container/rightBtnGroup/openChatWnd/bg");
            Transform wnd = world.Shown("WndChat");
            Transform lines = Child(wnd, "container/chatScroll/grid").transform;
            System.Func<string, bool> listed = text => Row(lines, text) != null;
            Assert.True(listed("hello") && listed("hi all"));

            // Its camp tab sends what the input holds.
            Click(wnd, "container/tabs/camp");
            Child(wnd, "container/bottom/InputField").GetComponent<InputField>().text = "to all";
            Click(wnd, "container/bottom/sendBtn");
            Assert.Equal("to all", world.Read("MsgCampChatRequest").context);

            // The server's echo lands in the camp channel and shows in the small chat.
            push.type = 18;
            push.playerid = World.PlayerId;
            push.context = "to all";
            world.Reply(push);
            Assert.True(World.Until(() => chat.GetChatResposeInfoQueue(18).Count == 1));
            Assert.True(World.Until(() => Shows(small, "to all") && listed("to all")));
            Assert.False(listed("hi all"));

            // With a big loudspeaker in the bag (grid 0), the loudspeaker button of the friend window's chat with a
            // friend opens the loudspeaker window, which shouts what its input holds.
            GearAndGrowthJobsTests.BagGrid(world, 0, 502002, 1);
            Assert.True(World.Until(() => world.Model("BagModel").Pack.NumOf(502002) == 1));
            dynamic list = world.Msg("MsgFriendsResponse");
            dynamic friend = world.Msg("FriendStruct");
            friend.playerid = 8u;
            friend.name = "other";
            list.friends.Add(friend);
            world.Reply(list);
            Assert.True(World.Until(() => world.Model("FriendModel").friendItemInfoList.SortedFriendItemInfoList.Count == 1));
            Click(small, "container/rightBtnGroup/friendWndIcon");
            Transform friends = world.Shown("WndFriendNew");
            Click(friends, "LeftPanel/TopToggleList/Toggle1");
            Transform grid = Child(friends, "LeftPanel/OptionList/FriendView/ScrollRect/Grid").transform;
            Assert.True(World.Until(() => Row(grid, "other") != null));
            Assert.NotNull(UIInput.Click(Row(grid, "other").gameObject));
            // His private lines, one with a caret in its text, show whole in the open chat.
            push.type = 10;
            push.playerid = 8;
            foreach (var said in new[] { "nice ^_^ one", "see you" })
            {
                push.context = said;
                world.Reply(push);
            }
            Transform chatGrid = Child(friends, "RightPanel/ChatView/chatSrcollView/scrollView/grid").transform;
            Assert.True(World.Until(() => Row(chatGrid, "nice ^_^ one") != null && Row(chatGrid, "see you") != null));
            Click(friends, "RightPanel/ChatView/inputGo/bigLoudSpeakerBtn");
            Transform speaker = world.Shown("WndLoudSpeakerSend");
            Child(speaker, "inputText").GetComponent<InputField>().text = "shout";
            Click(speaker, "sendBtn");
            Assert.Equal("shout", world.Read("MsgBigLoudspeakerChatRequest").context);
            // The server's shout lands in the loudspeaker channel.
            push.type = 16;
            push.context = "shout";
            world.Reply(push);
            Assert.True(World.Until(() => chat.GetChatResposeInfoQueue(16).Count == 1));

            // The chat's report bar opens the report window on the friend; a reason and the words report him.
            Click(friends, "RightPanel/ChatView/chatSrcollView/reportWarm/txtReport");
            Transform report = world.Shown("WndReportII");
            Assert.NotNull(UIInput.Click(Child(report, "grid").transform.Cast<Transform>().First(t => t.gameObject.activeSelf).Find("checkBox1").gameObject));
            Child(report, "InputField").GetComponent<InputField>().text = "spam in the chat";
            Click(report, "sureBtn");
            dynamic accuse = world.Read("MsgRequestReportPlayer");
            Assert.Equal(8, accuse.player_id);
            Assert.Equal(1, accuse.reason_type);
            Assert.Equal("spam in the chat", accuse.reason_content);
            Assert.True(chat.reportTime.ContainsKey(8));
        }
    }

    [Fact]
    public void FriendListShowsInTheFriendWindowWhoseAddWindowAsksForRecommendations()
    {
        using (var world = new World())
        {
            dynamic list = world.Msg("MsgFriendsResponse");
            dynamic friend = world.Msg("FriendStruct");
            friend.playerid = 8u;
            friend.name = "friend";
            list.friends.Add(friend);
            dynamic mate = world.Msg("FriendStruct");
            mate.playerid = 10u;
            mate.name = "mate";
            list.friends.Add(mate);
            world.Reply(list);
            dynamic friends = world.Model("FriendModel");
            Assert.True(World.Until(() => friends.friendItemInfoList.SortedFriendItemInfoList.Count == 2));

            // A friend's new moment while the moments view is closed raises the friend-circle dot.
            world.Reply(world.Msg("MsgResponseNoticeFriendMomentsUpdate"));
            dynamic moments = world.Model("MomentModel");
            Assert.True(World.Until(() => moments.HasNewFriendCircle));

            // The function icon's module opens the moments window on the friend circle, which clears the dot; a
            // notices push while it shows puts the count on its notices button.
            WindowRecipes.OpenThroughUi(world, "WndFriend");
            Transform circle = world.Shown("WndFriend");
            Assert.True(World.Until(() => !moments.HasNewFriendCircle));
            // The friend circle it asks for: two posts, both listed.
            world.Read("MsgRequestMomentsInFriends");
            dynamic feed = world.Msg("MsgResponseMomentsByType");
            feed.resp_type = 1u;
            foreach (var said in new[] { "first post", "second post" })
            {
                dynamic post = world.Msg("MomentsPerData");
                post.player_id = 8u;
                post.uid = said;
                post.contents = said;
                feed.moment_list.Add(post);
            }
            world.Reply(feed);
            Transform posts = Child(circle, "monmentView/monmentScrollView/scrollView/grid").transform;
            Assert.True(World.Until(() => new[] { "first post", "second post" }.All(said => Row(posts, said) != null)));
            dynamic notices = world.Msg("MsgResponseNoticeMomentsUpdate");
            notices.num = 3u;
            world.Reply(notices);
            Assert.True(World.Until(() => Child(circle, "buttons/btn1/tipIcon").activeSelf));
            Assert.Equal("3", Child(circle, "buttons/btn1/tipIcon/num").GetComponent<Text>().text);
            World.SetVisible(world.View("WndFriend"), false);

            // The small chat's friend button opens the friend window; its friend list shows the friend.
            Click(world.Shown("WndSmallChat"), "container/rightBtnGroup/friendWndIcon");
            Transform wnd = world.Shown("WndFriendNew");
            Click(wnd, "LeftPanel/TopToggleList/Toggle1");
            Assert.True(World.Until(() => Shows(wnd, "friend")));

            // Its present button opens the gift window, whose friend list shows both friends.
            Click(wnd, "LeftPanel/OptionList/FriendView/FunctionList/BtnPresent");
            Transform gift = world.Shown("WndSendGift");
            Transform rows = Child(gift, "left/friendList/grid").transform;
            Assert.True(World.Until(() => new[] { "friend", "mate" }.All(name => Row(rows, name) != null)));
            Click(gift, "CommonCloseBtn");

            // The add-friend window asks for recommendations when built and again on its change button.
            Click(wnd, "LeftPanel/OptionList/FriendView/FunctionList/BtnAddFriend");
            Transform add = world.Shown("WndAddFriend");
            world.Read("MsgRecommendedRequset");
            Click(add, "changeBtn");
            world.Read("MsgRecommendedRequset");
            dynamic answer = world.Msg("MsgRecommendedResponse");
            dynamic player = world.Msg("MsgFriendTempData");
            player.data = world.Msg("MsgGameCommonPlayerBase");
            player.data.player_id = 9u;
            player.data.player_name = "stranger";
            answer.players.Add(player);
            world.Reply(answer);
            Assert.True(World.Until(() => Shows(add, "stranger")));
            Assert.Equal("stranger", friends.friendItemInfoList.RecommendFriendItemInfoList[0].name);

            // At level 100, where friends can be added, the stranger's add button asks to add him; the server's added
            // friend joins the model's friends and his row shows him added.
            GearAndGrowthJobsTests.Sync(world, "player.level", 100);
            Assert.True(World.Until(() => (int)((dynamic)world.Static("RoleControl", "SelfData"))._level == 100));
            Transform row = Row(Child(add, "friendList/grid").transform, "stranger");
            Button addButton = row.GetComponentsInChildren<Button>().First(b => b.name == "addBtn");
            Assert.NotNull(UIInput.Click(addButton.gameObject));
            Assert.Equal(9u, world.Read("MsgAddFriendRequest").playerid);
            dynamic added = world.Msg("MsgFriendsResponse");
            added.op = 2;
            friend.playerid = 9u;
            friend.name = "stranger";
            added.friends.Add(friend);
            world.Reply(added);
            Assert.True(World.Until(() => friends.friendItemInfoList.SortedFriendItemInfoList.Count == 3));
            Assert.True(World.Until(() => !addButton.gameObject.activeSelf));
        }
    }

    [Fact]
    public void MailListShowsInTheFriendWindowsMailTabWhereOpeningAMailReadsItAndItsAttachmentIsTaken()
    {
        using (var world = new World())
        {
            // Two mails: 5, unread, with two attachments (counts 2 and 3), sent on 1970-1-11; 6, read, sent on 1970-2-10.
            dynamic list = world.Msg("MsgMailListResponse");
            dynamic mail = world.Msg("MailStruct");
            mail.uid = 5;
            mail.mailid = 1;
            mail.sendtime = 10 * 86400 + 43200;
            mail.param1 = "qualityid_8";   // a gray quality in the mail's text
            foreach (var item in new[] { (502002, 2), (502001, 3) })
            {
                dynamic attach = world.Msg("MailAttach");
                attach.itemid = item.Item1;
                attach.num = item.Item2;
                mail.attachs.Add(attach);
            }
            list.mails.Add(mail);
            dynamic other = world.Msg("MailStruct");
            other.uid = 6;
            other.mailid = 1;
            other.isread = 1;
            other.sendtime = 40 * 86400 + 43200;
            list.mails.Add(other);
            world.Reply(list);
            dynamic model = world.Model("MailModel");
            Assert.True(World.Until(() => model.mailItemInfoLit.mailItemInfoList.Count == 2));

            // The friend window's mail tab lists both mails and opens the first unread one, which asks to read it.
            Click(world.Shown("WndSmallChat"), "container/rightBtnGroup/friendWndIcon");
            Transform wnd = world.Shown("WndFriendNew");
            Click(wnd, "tabBtns/tab2");
            Transform grid = Child(wnd, "LeftPanel/OptionList/MailView/ScrollRect/Grid").transform;
            Assert.True(World.Until(() => new[] { "1970-1-11", "1970-2-10" }.All(date => Row(grid, date) != null)));
            Assert.Equal(5, world.Read("MsgReadMailRequest").mailid);
            // The open mail shows both attachments with their counts.
            Transform attachs = Child(wnd, "RightPanel/MailReadView/mailAttachs/attach/content/grid").transform;
            Assert.True(World.Until(() => Shows(attachs, "2") && Shows(attachs, "3")));

            // The server marks it read.
            dynamic update = world.Msg("MsgMailListResponse");
            update.op = 1;
            mail.isread = 1;
            update.mails.Add(mail);
            world.Reply(update);
            Assert.True(World.Until(() => model.mailItemInfoLit.GetNotReadMail().Count == 0));

            // The open mail's get button asks for its attachment; the server's update marks it taken: the button goes
            // and the mail's row in the list shows it read.
            Button get = wnd.GetComponentsInChildren<Button>().First(b => b.name == "normalGetBtn");
            Assert.NotNull(UIInput.Click(get.gameObject));
            Assert.Equal(5, world.Read("MsgGetAttachRequest").mailid);
            mail.isgetattach = 1;
            world.Reply(update);
            Assert.True(World.Until(() => model.mailItemInfoLit.mailItemInfoList[5].mailStruct.isgetattach == 1));
            Assert.True(World.Until(() => !get.gameObject.activeSelf));
            Transform row = Row(grid, "1970-1-11");
            Assert.True(row.Find("hasReadMailIcon").gameObject.activeSelf);
        }
    }

    [Fact]
    public void TheTeamWindowsLobbyShowsTheTeamsAndCreatesOneThatTheTeamWindowShows()
    {
        using (var world = new World())
        {
            // The main city's team tab, with no team, opens the team window, whose second tab is the lobby; the
            // lobby asks for the teams of its target; the server's list fills the model and the lobby.
            Transform taskTeam = world.Shown("WndTaskTeam");
            Click(taskTeam, "toggleGroup/team");
            Click(taskTeam, "TeamMainUIMembersView/noTeamView");
            Transform panel = world.Shown("WndTeamPanel");
            Click(panel, "CommonTabBtns/btn2");
            Transform wnd = world.Shown("WndTeamMatchLobby");
            world.Read("MsgRequestMatchTeamList");
            dynamic list = world.Msg("MsgResponseMatchTeamList");
            foreach (var t in new[] { (3, "leader", 30), (5, "second", 40) })
            {
                dynamic team = world.Msg("TeamMatchInfo");
                team.teamid = t.Item1;
                team.curnum = 2;
                team.leadername = t.Item2;
                team.leaderlvl = t.Item3;
                list.teamlist.Add(team);
            }
            list.target_id = 1u;
            world.Reply(list);
            dynamic model = world.Model("TeamModel");
            Assert.True(World.Until(() => model._matchList.Count == 2));
            Transform teams = Child(wnd, "joinTeamView/teamListView/scrollView/grid").transform;
            Assert.True(World.Until(() => new[] { ("leader", "30"), ("second", "40") }.All(t => Row(teams, t.Item1, t.Item2) != null)));

            // The button's caption, which its handler goes by, is set from the model each frame.
            Text caption = Child(wnd, "joinTeamView/createTeamBtn/Text").GetComponent<Text>();
            Assert.True(World.Until(() => caption.text != ""));
            string create = caption.text;
            Click(wnd, "joinTeamView/createTeamBtn");
            world.Read("MsgCreateTeamRequest");

            // The server's team, led by the player: the model holds it, the button turns to leaving, and the team
            // window's first tab shows the player in the team.
            dynamic info = world.Msg("MsgTeamInfoResponse");
            info.team = world.Msg("TeamInfo");
            info.team.teamid = 4;
            info.team.leaderid = (int)World.PlayerId;
            dynamic me = world.Msg("TeamPlayer");
            me.playerid = World.PlayerId;
            me.name = "myself";
            info.team.playerlist.Add(me);
            dynamic mate = world.Msg("TeamPlayer");
            mate.playerid = 77u;
            mate.name = "mate";
            mate.index = 1;
            mate.level = 12;
            info.team.playerlist.Add(mate);
            world.Reply(info);
            Assert.True(World.Until(() => model.teamId == 4 && model.IsCaptain));
            Assert.True(World.Until(() => caption.text != create));

            // The match button asks to match the team for the lobby's target; the server's team state puts the team
            // in matching, the button turns to leaving the match and then asks to cancel it.
            Text matchCaption = Child(wnd, "joinTeamView/autoMatchBtn/Text").GetComponent<Text>();
            string match = matchCaption.text;
            Click(wnd, "joinTeamView/autoMatchBtn");
            Assert.Equal(1, world.Read("MsgTeamAutoMatchRequest").targetid);
            dynamic state = world.Msg("MsgUpdateTeamState");
            state.teamstate = 1;
            state.targetid = 1;
            world.Reply(state);
            Assert.True(World.Until(() => model.IsMatching(1)));
            Assert.True(World.Until(() => matchCaption.text != match));
            Click(wnd, "joinTeamView/autoMatchBtn");
            world.Read("MsgCancelTeamMatchRequest");
            Click(wnd, "CommonTabBtns/btn1");
            panel = world.Shown("WndTeamPanel");
            Transform seats = Child(panel, "teamView/teamAndApplyView/myTeamView/teamGrid").transform;
            Assert.True(World.Until(() => Shows(seats.Find("item0"), "myself") && Shows(seats.Find("item1"), "mate") && Shows(seats.Find("item1"), "Lv 12")));
            // The main city's team tab (under the team window) lists both members too.
            Transform members = Child(taskTeam, "TeamMainUIMembersView/grid").transform;
            Assert.True(World.Until(() => new[] { "myself", "mate" }.All(name => members.Cast<Transform>().Any(t => t.gameObject.activeSelf && Child(t, "name").GetComponent<Text>().text == name))));

            // Two players ask to join: the team window's apply tab lists both, and accepting the second asks the server.
            dynamic applies = world.Msg("MsgApplyListResponse");
            applies.updatetype = 1;
            foreach (var asker in new[] { (21u, "asker"), (22u, "seeker") })
            {
                dynamic player = world.Msg("TeamPlayer");
                player.playerid = asker.Item1;
                player.name = asker.Item2;
                applies.playerlist.Add(player);
            }
            world.Reply(applies);
            Click(panel, "teamView/teamAndApplyView/applyListBtn");
            Transform askers = Child(panel, "teamView/teamAndApplyView/acceptListView/scrollView/inviteGrid").transform;
            Transform seeker = null;
            Assert.True(World.Until(() => Row(askers, "asker") != null && (seeker = Row(askers, "seeker")) != null));
            Click(seeker, "acceptBtn");
            Assert.Equal(22u, world.Read("MsgAgreeTeamRequest").playerid);

            // The team's invite button offers the friends: the invite window asks for them and lists the two online ones;
            // inviting the second asks the server.
            Click(panel, "teamView/teamAndApplyView/myTeamBtn");
            Click(panel, "teamView/teamAndApplyView/myTeamView/inviteBtn");
            Transform menu = world.Shown("WndButtonsMenu");
            Assert.NotNull(UIInput.Click(Child(menu, "menuObj/grid").transform.Cast<Transform>().First(t => t.gameObject.activeSelf).gameObject));
            Transform invite = world.Shown("WndInviteTeammate");
            world.Read("MsgFriendListRequest");
            dynamic friends = world.Msg("MsgFriendsResponse");
            foreach (var pal in new[] { (31u, "pal"), (32u, "buddy") })
            {
                dynamic friend = world.Msg("FriendStruct");
                friend.playerid = pal.Item1;
                friend.name = pal.Item2;
                friend.isonline = 1;
                friends.friends.Add(friend);
            }
            world.Reply(friends);
            Transform pals = Child(invite, "scroll/grid").transform;
            Transform buddy = null;
            Assert.True(World.Until(() => Row(pals, "pal") != null && (buddy = Row(pals, "buddy")) != null));
            Click(buddy, "inviteBtn");
            Assert.Equal(32u, world.Read("MsgInviteRequest").playerid);
        }
    }

    [Fact]
    public void GuildWindowOpensFromTheMainCityShowsTheGuildUpgradesABuildingAndTheMergeNoticeAgrees()
    {
        using (var world = new World())
        {
            // In a guild (its data and members from the server: the player its vice leader, and an elder), the main
            // city's guild icon opens the guild window, which asks for the guild's data; the answer shows in its info tab.
            WindowRecipes.JoinGuild(world, 2);
            dynamic members = world.Msg("MsgResponseGetGuildMemList");
            dynamic elder = world.Msg("SyncGuildMemData");
            elder.player_id = 9u;
            elder.name = "elder";
            elder.level = 1;
            elder.guild_place = 3;
            members.sync_mems.Add(elder);
            world.Reply(members);
            Assert.True(EngineLoop.RunUntil(() => world.Model("GuildModel").GetAllMembers().Count == 2, 10));
            Transform icons = world.Shown("WndFunctionIcon");
            Transform icon = null;
            Assert.True(EngineLoop.RunUntil(() => (icon = icons.Find("WndFunction1Icon/grid/WndGuild")) != null, 10));
            Assert.NotNull(UIInput.Click(icon.gameObject));
            Transform wnd = world.Shown("WndGuild");
            world.Read("MsgRequestGetGuildData");
            dynamic data = world.Msg("MsgResponseGetGuildData");
            data.sync_guild_data = world.Msg("SyncGuildData");
            data.sync_guild_data.guild_id = 5;
            data.sync_guild_data.guild_name = "dragons";
            data.sync_guild_data.guild_level = 1;
            data.sync_guild_data.mem_size = 1;
            world.Reply(data);
            Assert.True(EngineLoop.RunUntil(() => Shows(wnd, "dragons"), 10));
            Assert.Equal("dragons", world.Model("GuildModel").selfGuildData.guild_name);

            // Its members tab lists both members, each at his place.
            Click(wnd, "buttons/btn1");
            Transform memberRows = Child(wnd, "guildMemberView/memberListView/contentScroll/grid").transform;
            Assert.True(EngineLoop.RunUntil(() => new[] { "self", "elder" }.All(name => Row(memberRows, name) != null), 10));
            Click(wnd, "buttons/btn0");

            // The upgrade tab's building button opens the buildings; upgrading the selected (main) one, confirmed,
            // asks the server, whose answer brings the guild's new funds into the window.
            Click(wnd, "guildInfoView/clubUpgradeBtn");
            Click(wnd, "guildInfoView/clubUpgradeView/buildingBtn");
            Transform buildings = world.Shown("WndGuildBuilding");
            Click(buildings, "btnUpgrade");
            Click(world.Shown("WndCommonConfirm"), "btnOk");
            Assert.Equal(1, world.Read("MsgRequestUpgradeGuildRoom").room_type);
            dynamic upgraded = world.Msg("MsgResponseUpgradeGuildRoom");
            upgraded.result = 1;
            upgraded.room_type = 1;
            upgraded.sync_guild_data = data.sync_guild_data;
            upgraded.sync_guild_data.guild_money = 1234;
            world.Reply(upgraded);
            Assert.True(EngineLoop.RunUntil(() => Shows(buildings, "1,234"), 10));

            dynamic notice = world.Msg("MsgNoticeMergeGuild");
            notice.guild_info1 = world.Msg("MergeGuildInfo");
            notice.guild_info1.guild_name = "ours";
            notice.guild_info2 = world.Msg("MergeGuildInfo");
            notice.guild_info2.guild_name = "theirs";
            notice.adopt_guild_name = "theirs";
            world.Reply(notice);
            // A merge notice shows both guilds; its button agrees.
            Transform merge = world.Shown("WndGuildMerageProto");
            Assert.True(Shows(merge, "ours") && Shows(merge, "theirs"));
            Click(merge, "sureBtn");
            world.Read("MsgRequestAgreeMergeGuild");
            Assert.False(world.Game.Visible(world.View("WndGuildMerageProto")));
        }
    }

    [Fact]
    public void GuildShopOpenedByAnItemShowsTheItemsLevelAndEveryLevelTab()
    {
        using (var world = new World())
        {
            // In a guild, an item's use (ClientUse "OpenWnd", "WndGuildShop", level 2) opens the guild shop on level 2's tab.
            WindowRecipes.JoinGuild(world);
            var row = new System.Collections.Generic.List<string> { "OpenWnd", "WndGuildShop", "2" };
            object deploy = world.Type("ItemDeploy").GetMethod("GetUseDeploy").Invoke(null, new object[] { new System.Collections.Generic.List<System.Collections.Generic.List<string>> { row } });
            world.Type("ItemUseUtil").GetMethod("HandleItemDeploy", new[] { world.Type("ConfigItemBase"), world.Type("ItemDeploy") }).Invoke(null, new object[] { null, deploy });
            Transform shop = world.Shown("WndGuildShop");
            bool Lit(int tab) => Child(shop, "buttons/btn" + tab).GetComponentsInChildren<Transform>(true).Any(t => t.name == "hightLight" && t.gameObject.activeSelf);
            Assert.True(Lit(1) && !Lit(0));

            // Every level's tab shows; the fifth opens level 5.
            Assert.All(Enumerable.Range(0, 5), i => Assert.True(Child(shop, "buttons/btn" + i).activeInHierarchy));
            Click(shop, "buttons/btn4");
            Assert.True(Lit(4) && !Lit(1));
        }
    }

    [Fact]
    public void NewYearBossInTheMainCityOpensTheDamageWindowWhichAsksForRankAndHpAndTheLeagueShowsItsPairings()
    {
        using (var world = new World())
        {
            dynamic show = world.Msg("MsgShowNewYearBossRankResponse");
            show.status = 1;
            world.Reply(show);
            world.Read("MsgNewYearBossRankRequest");
            world.Read("MsgNewYearBossHpRequest");

            // The boss's hp and time left, then the rank.
            dynamic hp = world.Msg("MsgNewYearBossHpResponse");
            hp.cur_hp = 5000;
            hp.total_hp = 5000;
            hp.limit_time = 60;
            world.Reply(hp);
            dynamic rank = world.Msg("MsgNewYearBossRankResponse");
            foreach (var hitter in new[] { ("hitter", 50), ("striker", 37) })
            {
                dynamic entry = world.Msg("BossRank");
                entry.player_name = hitter.Item1;
                entry.hurt = hitter.Item2;
                rank.rank_list.Add(entry);
            }
            world.Reply(rank);
            dynamic model = world.Model("GuildBossModel");
            Assert.True(EngineLoop.RunUntil(() => model.RankData != null && model.RankData.rankList.Count == 2, 10));
            Transform wnd = world.Shown("WndGuildBossDamage");
            world.Read("MsgNewYearBossRankRequest");
            world.Read("MsgNewYearBossHpRequest");
            Assert.True(EngineLoop.RunUntil(() => Shows(wnd, "1、hitter") && Shows(wnd, "2、striker") && Shows(wnd, "37"), 10));
            // The answer to the window's hp request shows in it.
            hp.cur_hp = 4321;
            world.Reply(hp);
            Assert.True(EngineLoop.RunUntil(() => Shows(wnd, "4321"), 10));

            // The guild league: its NPC's introduction opens the league's window, which asks for the pairings; the
            // server's pairing shows and the window's enter button asks to enter the league's scene.
            world.Type("LogicNpcTalk").GetMethod("TalkFunLogic").Invoke(null, new object[] { "GuildBattleIntroduce", new[] { "GuildBattleIntroduce" }, "", null, 0u, null, 0 });
            Transform league = world.Shown("WndGuildBattleRankList");
            world.Read("MsgRequestGuildCptSidesData");
            dynamic sides = world.Msg("MsgResponseGuildCptSidesData");
            sides.last_guild_cpt_sides_list = world.Msg("GuildCptSidesDataList");
            sides.cur_guild_cpt_sides_list = world.Msg("GuildCptSidesDataList");
            foreach (var pairing in new[] { ("blues", "reds"), ("greens", "golds") })
            {
                dynamic side = world.Msg("GuildCptSidesData");
                side.blue_guild_name = pairing.Item1;
                side.red_guild_name = pairing.Item2;
                sides.cur_guild_cpt_sides_list.datas.Add(side);
            }
            world.Reply(sides);
            Assert.True(EngineLoop.RunUntil(() => world.Model("GuildBattleModel").VsData != null, 10));
            Transform pairings = Child(league, "Page_1/contentScroll/grid").transform;
            Assert.True(EngineLoop.RunUntil(() => new[] { ("blues", "reds"), ("greens", "golds") }.All(p => Row(pairings, p.Item1, p.Item2) != null), 10));
            Click(league, "Page_1/btn_enter");
            world.Read("MsgRequestEnterGuildCptPublicScene");
        }
    }

    [Fact]
    public void GuildSiegeDataOpensTheSiegeWindowWhoseChallengeAttacksATerritoryAndTheWantedNpcAcceptsATask()
    {
        using (var world = new World())
        {
            dynamic data = world.Msg("MsgResponseGetSiegeWarData");
            data.result = 1;
            data.req_type = 1;
            data.self_guild_siege_war_data = world.Msg("GuildSiegeWarData");
            data.self_guild_siege_war_data.guild_name = "ours";
            data.oppose_guild_siege_war_data = world.Msg("GuildSiegeWarData");
            data.oppose_guild_siege_war_data.guild_name = "theirs";
            // Two territories a side: ours 4 and 5, theirs 6 and 7 (their rooms show the cups 60 and 70).
            for (int id = 4; id < 8; id++)
            {
                dynamic territory = world.Msg("GuildTerritoryData");
                territory.territory_id = id;
                territory.occupier_name = "keeper";
                territory.arena_cup_num = id * 10;
                (id < 6 ? data.self_guild_siege_war_data : data.oppose_guild_siege_war_data).territorys.Add(territory);
            }
            world.Reply(data);
            dynamic model = world.Model("GuildSiegeModel");
            Assert.True(EngineLoop.RunUntil(() => model.HasMatch, 10));
            Transform wnd = world.Shown("WndGuildSiege");
            Assert.True(EngineLoop.RunUntil(() => Shows(wnd, "ours"), 10));

            // The change button turns to the enemy guild's rooms; the second territory's room opens its challenge
            // buttons, and the one-star challenge attacks it.
            Click(wnd, "btn_change_view");
            Assert.Equal("60", Child(wnd, "Mid/Scroll/Content/Rooms/btn_room1/score").GetComponent<Text>().text);
            Assert.Equal("70", Child(wnd, "Mid/Scroll/Content/Rooms/btn_room2/score").GetComponent<Text>().text);
            Click(wnd, "Mid/Scroll/Content/Rooms/btn_room2");
            Click(wnd, "Bottom/Operate/infos_enemy/btns/btn_1");
            dynamic attack = world.Read("MsgRequestAttackGuildTerritory");
            Assert.Equal(7, attack.territory_id);
            Assert.Equal(1, attack.star_num);
            // The server's yes sends the player to the fight: the siege window closes.
            dynamic attacked = world.Msg("MsgResponseAttackGuildTerritory");
            attacked.result = 1;
            world.Reply(attacked);
            Assert.True(EngineLoop.RunUntil(() => !world.Game.Visible(world.View("WndGuildSiege")), 10));

            // Wanted: the wanted NPC's start asks to accept a wanted task; the server's yes makes the wanted task the one
            // the player's task list works on.
            world.Type("LogicNpcTalk").GetMethod("TalkFunLogic").Invoke(null, new object[] { "StartGuildWanted", new[] { "StartGuildWanted" }, "", null, 0u, null, 0 });
            world.Read("MsgRequestGuildRewardAccept");
            world.Reply(world.Msg("MsgResponseGuildRewardAccept"));
            object wanted = System.Enum.Parse(world.Type("TaskType"), "TASK_TYPE_GUILD_WANTED_TASK");
            Assert.True(EngineLoop.RunUntil(() => world.Model("TaskModel").taskItemInfoList.curOperationTaskType == (int)wanted, 10));
        }
    }

    [Fact]
    public void GuildEliteBattleLeadersShowAndPickingAMemberSetsATeamLeader()
    {
        using (var world = new World())
        {
            // In a guild, the elite battle's NPC opens the battle data on its leaders' tab, which asks for the leaders;
            // the server's list (no leader set yet) shows the two teams.
            WindowRecipes.JoinGuild(world);
            object data = world.View("WndGuildEliteBattleData");
            ((System.Action<int>)System.Delegate.CreateDelegate(typeof(System.Action<int>), data, data.GetType().GetMethod("ShowDataTab")))(3);
            Transform wnd = world.Shown("WndGuildEliteBattleData");
            world.Read("MsgRequestEliteRaceTeamLeaderSetList");
            world.Reply(world.Msg("MsgResponseEliteRaceTeamLeaderSetList"));
            Transform grid = Child(wnd, "txts4/content/grid1").transform;
            Transform team = null;
            Assert.True(EngineLoop.RunUntil(() => (team = grid.Cast<Transform>().FirstOrDefault(t => t.gameObject.activeSelf)) != null, 10));

            // While the elite battle's ranking activity is closed, a team's button lists no members.
            Click(team, "Button");
            EngineLoop.Run(0.5f);
            Assert.False(world.Game.Visible(world.View("WndGuildEliteBattleSelectLeader")));

            // A team's button lists the members while the elite battle's ranking activity is open (the server opens it; its
            // config row is the test's own); picking one asks to make that member the team's leader, and the server's yes
            // shows the leader in the team's row.
            ((dynamic)world.Static("LuaManager", "Instance")).LuaEnv.DoString(
                "local t = ConfigManager.GetConfigs('ConfigGameactivity') t[2] = { ActivityId = 1 }");
            WindowRecipes.OpenActivities(world, 2);
            Assert.True(EngineLoop.RunUntil(() => (bool)world.Type("GameActivityManager").GetMethod("IsOpen").Invoke(null, new object[] { 1 }), 10));
            Click(team, "Button");
            Transform select = world.Shown("WndGuildEliteBattleSelectLeader");
            Transform member = null;
            Transform members = Child(select, "contentScroll/grid").transform;
            Assert.True(EngineLoop.RunUntil(() => (member = members.Cast<Transform>().FirstOrDefault(t => t.gameObject.activeSelf)) != null, 10));
            Assert.NotNull(UIInput.Click(member.gameObject));
            dynamic set = world.Read("MsgRequestSetEliteRaceTeamLeader");
            Assert.Equal(World.PlayerId, set.player_id);
            dynamic answer = world.Msg("MsgResponseSetEliteRaceTeamLeader");
            answer.result = 1;
            world.Reply(answer);
            Assert.True(EngineLoop.RunUntil(() => Child(team, "txt1").GetComponent<Text>().text == "self", 10));
        }
    }

    [Fact]
    public void GuildManorWindowShowsTheCitiesItsEnterLeadsToTheBattleMapWhoseResultLeavesAndTheCrossServerManorShowsItsPairings()
    {
        using (var world = new World())
        {
            // The guild battle's activity link opens the manor window, which asks for the cities; the server's cities
            // fill the model and show in the window.
            WindowRecipes.ToDo(world, "GuildActivity:10005");
            Transform wnd = world.Shown("WndGuildManorInfo");
            world.Read("MsgRequestManorCity");
            dynamic cities = world.Msg("MsgResponseManorCity");
            foreach (var c in new[] { (1, "owners"), (2, "holders") })
            {
                dynamic city = world.Msg("GuildManorCityGame");
                city.id = c.Item1;
                city.city_state = 2;
                city.owner = c.Item2;
                cities.city_list.Add(city);
            }
            world.Reply(cities);
            dynamic model = world.Model("GuildManorModel");
            Assert.True(EngineLoop.RunUntil(() => model.CityStatusHelper.ManorVoList[1].OwnName.Contains("holders"), 10));
            Assert.True(EngineLoop.RunUntil(() => Shows(Child(wnd, "manorPanel/manor9").transform, "owners") && Shows(Child(wnd, "manorPanel/manor10").transform, "holders"), 10));

            // While the manor battle gets ready, the enter button asks to enter the manor's scene.
            Click(wnd, "btnEnter");
            world.Read("MsgRequestEnterManorScene");

            // The server answers by moving the player to the manor's battle map (the one its dungeon names): the manor
            // window shows there and asks for the fight.
            world.EnterMap(2011);
            Transform manor = world.Shown("WndGuildManor");
            world.Read("MsgRequestManorFight");
            Assert.Equal(Vector3.zero, manor.GetComponent<RectTransform>().anchoredPosition3D);

            // The server's fight: the two guilds' scores and names and the crystals' hp fill the model and the window.
            dynamic fight = world.Msg("MsgResponseManorFight");
            foreach (var side in new[] { (0, "blues", 7), (1, "reds", 3) })
            {
                dynamic guild = world.Msg("ManorFightGuild");
                guild.camp = side.Item1;
                guild.guild_name = side.Item2;
                guild.guild_score = side.Item3;
                // The reds' two fighters, each with his score.
                foreach (var fighter in side.Item1 == 1 ? new[] { ("archer", 2), ("mage", 1) } : new (string, int)[0])
                {
                    dynamic player = world.Msg("ManorFightPlayer");
                    player.player_name = fighter.Item1;
                    player.score = fighter.Item2;
                    guild.player_list.Add(player);
                }
                fight.guild_list.Add(guild);
            }
            foreach (var tower in new[] { (1, 40), (2, 65) })
            {
                dynamic crystal = world.Msg("TowerManorFight");
                crystal.tower_id = tower.Item1;
                crystal.hp_left = tower.Item2;
                fight.tower_list.Add(crystal);
            }
            world.Reply(fight);
            Assert.True(EngineLoop.RunUntil(() => model.MobaHelper.GuildList[1].Score == 3, 10));
            Assert.True(EngineLoop.RunUntil(() => Shows(manor, "reds") && Shows(manor, "40%") && Shows(manor, "65%"), 10));

            // The fight is over: the manor window gives way to the result, whose leave button asks to leave.
            dynamic over = world.Msg("MsgNoticeFightOver");
            over.is_win = 1;
            world.Reply(over);
            Transform result = world.Shown("WndGuildManorResult");
            Assert.True(model.MobaHelper.IsWin);
            Transform fighters = Child(result, "camp1/ScrollView/grid").transform;
            Assert.True(EngineLoop.RunUntil(() => new[] { "1.archer", "2.mage" }.All(name => Row(fighters, name) != null), 10));
            Assert.False(world.Game.Visible(world.View("WndGuildManor")));
            Click(result, "btnLeave");
            world.Read("MsgRequestLeaveDungeon");
            world.EnterMap(99);
            Assert.True(EngineLoop.RunUntil(() => !world.Game.Visible(world.View("WndGuildManorResult")), 10));

            // The cross-server manor: while the manor fight is cross-server (the sign-up answer) and its activity runs,
            // the main city shows its quick entrance. The cross-server window's manor page (InterGuildManorHookPanel), in
            // the battle phase, asks for the pairings; the server's pairing shows and the fight button asks to enter.
            dynamic sign = world.Msg("MsgResponseIsSignManor");
            sign.fight_type = 1;
            world.Reply(sign);
            world.Shown("WndInterGuildManorQuickEntrance");
            WindowRecipes.ShowThroughUi(world, "WndInterGuildManor");
            Transform inter = world.Shown("WndInterGuildManor");
            world.Read("MsgRequestFightShow");
            dynamic pairs = world.Msg("MsgResponseFightShow");
            foreach (var p in new[] { ("blues", "reds"), ("greens", "golds") })
            {
                dynamic pair = world.Msg("InterManorFight");
                pair.guild_a = "server_1_" + p.Item1;
                pair.guild_b = "server_2_" + p.Item2;
                pairs.first_round.Add(pair);
            }
            world.Reply(pairs);
            dynamic interManor = world.Model("InterGuildManorModel");
            Assert.True(EngineLoop.RunUntil(() => interManor.FightInfoHelper.FirstFightList.Count == 2, 10));
            Assert.True(EngineLoop.RunUntil(() => new[] { "blues", "reds", "greens", "golds" }.All(name => Shows(inter, name)), 10));
            Click(inter, "fightInfoPanel/btnFight");
            world.Read("MsgRequestEnterManorScene");
        }
    }

    [Fact]
    public void WorldBossDropTabListsTheDropsTheServerSends()
    {
        using (var world = new World())
        {
            object boss = world.View("WndWorldBoss");
            boss.GetType().GetMethod("Show", new[] { typeof(int), typeof(int) }).Invoke(boss, new object[] { 0, 0 });
            Transform wnd = world.Shown("WndWorldBoss");
            // The drop record tab asks for the drops; the server's two drops fill the history, newest first.
            Click(wnd, "btnList/btn3");
            world.Read("MsgReqWorldBossDropInfo");
            dynamic model = world.Model("WorldBossModel");
            uint bossId = (uint)model.BossInfoHelper.BossInfoList[0].Id;
            dynamic answer = world.Msg("MsgWorldBossDropInfo");
            foreach (var drop in new[] { ("first", 100), ("second", 200) })
            {
                dynamic info = world.Msg("WorldBossDropInfo");
                info.name = drop.Item1;
                info.time = drop.Item2;
                info.boss_id = bossId;
                answer.drops.Add(info);
            }
            world.Reply(answer);
            Assert.True(EngineLoop.RunUntil(() => model.BossInfoHelper.DropHistoryList.Count == 2, 10));
            Assert.Equal("second", model.BossInfoHelper.DropHistoryList[0].PlayerName);
            Assert.Equal("first", model.BossInfoHelper.DropHistoryList[1].PlayerName);
        }
    }
}
