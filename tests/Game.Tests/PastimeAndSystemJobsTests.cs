using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

// The pastime and system jobs from the entered world (World): the server's message in, the model holding it, the job's request out.
public class PastimeAndSystemJobsTests : IDisposable
{
    // A handler that throws is only logged as an error by the router: each test fails on one.
    readonly System.Collections.Generic.List<string> _dispatchErrors = new System.Collections.Generic.List<string>();

    void OnLog(string condition, string stack, LogType type)
    {
        if (condition.StartsWith("DispatchMessage Exception")) _dispatchErrors.Add(condition);
    }

    static Transform Find(Transform root, string name)
    {
        if (root.name == name) return root;
        for (int i = 0; i < root.childCount; i++)
            if (Find(root.GetChild(i), name) is Transform found) return found;
        return null;
    }

    World Enter(Application.LogCallback onLog = null)
    {
        var world = new World(onLog);
        Application.logMessageReceived += OnLog;
        return world;
    }

    public void Dispose()
    {
        Application.logMessageReceived -= OnLog;
        Assert.Empty(_dispatchErrors);
    }

    [Fact]
    public void BeautyContestCompetitorShowsAndTheVoteGoesOut()
    {
        using (var world = Enter())
        {
            // Voting is open (the server opens the vote activity).
            WindowRecipes.OpenActivities(world, 83);
            Assert.True(EngineLoop.RunUntil(() => (bool)world.Type("GameActivityManager").GetMethod("IsOpen").Invoke(null, new object[] { 39 }), 10));

            // The contest NPC's menu opens its talk window for the beauty contest; its list button opens the
            // competitors' list, which asks for the count and then the page of competitors.
            world.Type("LogicNpcTalk").GetMethod("TalkFunLogic").Invoke(null, new object[] { "OpenWnd", new[] { "OpenWnd", "WndSingNpcTalk,1" }, "", null, 0u, null, 0 });
            UIInput.Click(world.Shown("WndSingNpcTalk").FindChild("Panel/btnGrid/btn1").gameObject);
            Transform list = world.Shown("WndBeautyList");
            dynamic count = world.Read("MsgBeautyShowCompetitorListTotalNumRequest");
            dynamic total = world.Msg("MsgBeautyShowCompetitorListTotalNumResponse");
            total.type = count.type;
            total.version = count.version;
            total.total_num = 1;
            world.Reply(total);
            world.Read("MsgBeautyShowCompetitorListRequest");
            dynamic page = world.Msg("MsgBeautyShowCompetitorListResponse");
            page.type = count.type;
            page.version = count.version;
            page.competitor_info_list.Add(WindowRecipes.BeautyCompetitor(world, 8, "b").competitor_info);
            world.Reply(page);
            Transform grid = list.FindChild("athletePanel/contentScroll/grid");
            Assert.True(EngineLoop.RunUntil(() => grid.childCount > 1 && grid.GetChild(1).gameObject.activeSelf, 10));
            UIInput.Click(grid.GetChild(1).gameObject);
            Assert.Equal("b", list.FindChild("athletePanel/nameText").GetComponent<UnityEngine.UI.Text>().text);

            // The tapped competitor's declaration button asks for the competitor; the server's competitor reaches
            // the model and its window opens with the competitor's name.
            UIInput.Click(list.FindChild("athletePanel/declareBtn").gameObject);
            Assert.Equal(8u, (uint)world.Read("MsgBeautyShowCompetitorRequest").competitor_id);
            dynamic show = WindowRecipes.BeautyCompetitor(world, 8, "b");
            show.competitor_info.vote_num = 3;
            world.Reply(show);
            dynamic model = world.Model("BeautyModel");
            Assert.True(EngineLoop.RunUntil(() => model.competitorInfo != null, 10));
            Assert.Equal("b", (string)model.competitorInfo.competitor_name);
            Transform wnd = world.Shown("WndBeautyCampaign");
            Assert.Equal("b", wnd.FindChild("txts/txt1").GetComponent<UnityEngine.UI.Text>().text);

            // A visitor's first button votes; the answer's count reaches the competitor.
            UIInput.Click(wnd.FindChild("btn0").gameObject);
            Assert.Equal(8u, (uint)world.Read("MsgBeautyVoteRequest").competitor_id);
            dynamic voted = world.Msg("MsgBeautyVoteResponse");
            voted.competitor_id = 8;
            voted.total_vote_num = 4;
            world.Reply(voted);
            Assert.True(EngineLoop.RunUntil(() => model.competitorInfo.vote_num == 4, 10));
        }
    }

    [Fact]
    public void SingContestNpcListsTheCompetitorsWhoseWindowSendsTheVote()
    {
        using (var world = Enter())
        {
            // The contest's sign-up and vote activities are open (templates 76, 77); one vote is left.
            WindowRecipes.OpenActivities(world, 76, 77);
            WindowRecipes.KeyData(world, 32, 1);
            Assert.True(EngineLoop.RunUntil(() => (bool)world.Type("GameActivityManager").GetMethod("IsOpen").Invoke(null, new object[] { 36 }), 10));

            // The contest NPC's menu opens its talk window for the singing contest; its list button opens the list,
            // which asks for the count and then the page of competitors.
            world.Type("LogicNpcTalk").GetMethod("TalkFunLogic").Invoke(null, new object[] { "OpenWnd", new[] { "OpenWnd", "WndSingNpcTalk,0" }, "", null, 0u, null, 0 });
            UIInput.Click(world.Shown("WndSingNpcTalk").FindChild("Panel/btnGrid/btn1").gameObject);
            Transform list = world.Shown("WndSingList");
            dynamic count = world.Read("MsgShowCompetitorListTotalNumRequest");
            dynamic total = world.Msg("MsgShowCompetitorListTotalNumResponse");
            total.type = count.type;
            total.version = count.version;
            total.total_num = 1u;
            world.Reply(total);
            world.Read("MsgShowCompetitorListRequest");
            dynamic page = world.Msg("MsgShowCompetitorListResponse");
            page.type = count.type;
            page.version = count.version;
            page.competitor_info_list.Add(WindowRecipes.SingCompetitor(world, 8, "s").competitor_info);
            world.Reply(page);
            Assert.True(EngineLoop.RunUntil(() => list.FindChild("txts/nameTxt").GetComponent<UnityEngine.UI.Text>().text == "s", 10));

            // The selected competitor's button asks for the competitor, whose window opens; its vote goes out and the
            // answer's count shows.
            UIInput.Click(list.FindChild("btn1").gameObject);
            Assert.Equal(8u, (uint)world.Read("MsgShowCompetitorRequest").competitor_id);
            dynamic shown = WindowRecipes.SingCompetitor(world, 8, "s");
            shown.competitor_info.vote_num = 3;
            world.Reply(shown);
            Transform wnd = world.Shown("WndSingCampaign");
            Assert.Equal("3", wnd.FindChild("txts/txt4").GetComponent<UnityEngine.UI.Text>().text);
            UIInput.Click(wnd.FindChild("btn1").gameObject);
            Assert.Equal(8u, (uint)world.Read("MsgVoteRequest").competitor_id);
            dynamic voted = world.Msg("MsgVoteResponse");
            voted.competitor_id = 8;
            voted.total_vote_num = 4;
            world.Reply(voted);
            Assert.True(EngineLoop.RunUntil(() => wnd.FindChild("txts/txt4").GetComponent<UnityEngine.UI.Text>().text == "4", 10));

            // No vote left (the own player's key data 32, SyncSelfSet field 12 in ScenePlayer field 8, at 0): the vote
            // shows the tip of error 580008 in its place.
            world.SyncSelfUpdate(Server.Field(8, Server.Field(12, Server.MapDelta((32, Server.Field(1, 0))))));
            MethodInfo remain = world.Type("CommonDataManager").GetMethod("GetInt");
            Assert.True(EngineLoop.RunUntil(() => (int)remain.Invoke(null, new object[] { 32u }) == 0, 10));
            UIInput.Click(wnd.FindChild("btn1").gameObject);
            Transform tips = world.Shown("QuickTips");
            Assert.True(EngineLoop.RunUntil(() => Array.Exists(tips.GetComponentsInChildren<UnityEngine.UI.Text>(), t => t.text == "v"), 10));
        }
    }

    [Fact]
    public void ChessMoveGoesOutAndTheAnswerHoldsTheMovedPiece()
    {
        using (var world = Enter())
        {
            dynamic model = world.Model("ChessGameModel");
            dynamic chess = world.Msg("ChessInfo");
            chess.chessmen = 2;
            model.MoveChessmenRequest(chess, 1, 2, 0);
            dynamic move = world.Read("MsgMoveChessmenRequest");
            Assert.Equal(2, (int)move.chess.chessmen);
            Assert.Equal(2, (int)move.pos.posy);

            dynamic moved = world.Msg("MsgMoveChessmenResponse");
            chess.posy = 2;
            moved.new_chess = chess;
            moved.red_time = 9;
            world.Reply(moved);
            Assert.True(EngineLoop.RunUntil(() => model.newChess != null, 10));
            Assert.Equal(2, (int)model.newChess.posy);
            Assert.Equal(9, (int)model.red_time);
            Assert.False((bool)model.isCheckIng);
        }
    }

    [Fact]
    public void ShipEscortBoatOpensTheWindowWhoseStartGoesOutAndTheLoadingBoatTurnsIt()
    {
        using (var world = Enter())
        {
            // The escort NPC asks for the own boat to open the window: the server's boat, not yet loading, opens it at
            // the start page.
            world.Reply(WindowRecipes.Boat(world, 0, 2));
            dynamic model = world.Model("ShipModel");
            Transform wnd = world.Shown("WndShipMain");
            Assert.True((bool)model.IsMyShip);
            Assert.True(wnd.FindChild("page1").gameObject.activeSelf);
            UIInput.Click(wnd.FindChild("page1/btn_start").gameObject);
            world.Read("MsgRequestStartLoadBoat");

            // The boat loading until a minute on: the window turns to the loading page, which counts down to the start.
            dynamic loading = WindowRecipes.Boat(world, 1, 1);
            loading.boatdata.endtime = (int)world.Type("Util").GetMethod("GetServerTime").Invoke(null, null) + 60;
            world.Reply(loading);
            Assert.True(EngineLoop.RunUntil(() => wnd.FindChild("page2").gameObject.activeSelf, 10));
            Assert.Equal(1, (int)model.playerBoatData.playerstate);
            Assert.False(wnd.FindChild("page1").gameObject.activeSelf);
            Assert.Matches("^0:(1:0|0:5[0-9])$", wnd.FindChild("page2/txt_startoff_time").GetComponent<UnityEngine.UI.Text>().text);
        }
    }

    [Fact]
    public void SecretAreaRollShowsTheDropAndTheTeamAndTheRollGoesOut()
    {
        using (var world = Enter())
        {
            // The own team, the player its captain, and a teammate.
            dynamic self = world.Msg("TeamPlayer");
            self.playerid = World.PlayerId;
            self.name = "s";
            dynamic mate = world.Msg("TeamPlayer");
            mate.playerid = 8u;
            mate.index = 1;
            mate.name = "t";
            dynamic team = world.Msg("TeamInfo");
            team.teamid = 1;
            team.playerlist.Add(self);
            team.playerlist.Add(mate);
            dynamic info = world.Msg("MsgTeamInfoResponse");
            info.team = team;
            world.Reply(info);
            dynamic teams = world.Model("TeamModel");
            Assert.True(EngineLoop.RunUntil(() => teams.GetCaptainId() == World.PlayerId, 10));

            // The secret area's box dropped two items to roll for: the roll window lists them with the team's players.
            dynamic roll = world.Msg("MsgBroadcastRollDice");
            foreach (int id in new[] { 20001, 20005 })
            {
                dynamic drop = world.Msg("SActivityDropItemInfo");
                drop.item_id = id;
                drop.item_num = 1;
                roll.drop_item_list.Add(drop);
            }
            world.Reply(roll);
            Transform wnd = world.Shown("WndSecretAreaRollView");
            Assert.Equal("s", wnd.FindChild("Players/item_0/Name").GetComponent<UnityEngine.UI.Text>().text);
            Assert.Equal("t", wnd.FindChild("Players/item_1/Name").GetComponent<UnityEngine.UI.Text>().text);
            Assert.False(wnd.FindChild("Players/item_2").gameObject.activeSelf);
            Transform rewards = wnd.FindChild("Rewards");
            Assert.Equal(3, rewards.childCount);
            Assert.Equal("Gem", rewards.GetChild(2).FindChild("name").GetComponent<UnityEngine.UI.Text>().text);
            UIInput.Click(wnd.FindChild("Confirm").gameObject);
            world.Read("MsgRequestRollDice");

            // The team's dice: the captain's 9 shows as 4 and the captain's 5, the teammate's 6 as 6.
            dynamic dices = world.Msg("MsgBrocastTeamDiceResponse");
            foreach (var (id, num) in new[] { (World.PlayerId, 9), (8u, 6) })
            {
                dynamic dice = world.Msg("TeamerDiceData");
                dice.playerid = id;
                dice.dice_num = num;
                dices.dice_list.Add(dice);
            }
            world.Reply(dices);
            Assert.True(EngineLoop.RunUntil(() => wnd.FindChild("Players/item_0/Score").GetComponent<UnityEngine.UI.Text>().text.StartsWith("4"), 10));
            Assert.Equal("6", wnd.FindChild("Players/item_1/Score").GetComponent<UnityEngine.UI.Text>().text);

            // All have rolled, so the window closes two seconds on; the next box's drop comes in before that: the
            // window stays open for the new roll.
            world.Reply(roll);
            EngineLoop.Run(3);
            Assert.True(world.Game.Visible(world.View("WndSecretAreaRollView")));
        }
    }

    [Fact]
    public void PloughLimitSetInTheCalendarGoesOutAndTheAnswerShowsTheLevel()
    {
        using (var world = Enter())
        {
            // The own player's Tiangong class: award level 5, limit 3.
            GearAndGrowthJobsTests.Sync(world, "player.tian_gang_class", 5);
            GearAndGrowthJobsTests.Sync(world, "player.limit_tian_gang_class", 3);
            dynamic model = world.Model("PloughModel");
            Assert.True(EngineLoop.RunUntil(() => model.CurAwardLv == 5 && model.LimitAwardLv == 3, 10));

            // The calendar's Tiangong activity (22) names the next award level; its accept button opens the limit
            // window at the held limit, which the window's confirm alone sends; opened again, the keypad's 4 and the
            // window's confirm send the new limit.
            Transform calendar = world.Open("WndDailyActivites");
            Transform item = calendar.FindChild("scrollView/inviteGrid/item_22");
            UnityEngine.UI.Text level = item.FindChild("texts/lblCount").GetComponent<UnityEngine.UI.Text>();
            Assert.StartsWith("6", level.text);
            UIInput.Click(item.FindChild("acceptBtn").gameObject);
            Transform wnd = world.Shown("WndAlertSetNum");
            Assert.Equal("3", wnd.FindChild("bg1/numTxt").GetComponent<UnityEngine.UI.Text>().text);
            UIInput.Click(wnd.FindChild("sureBtn").gameObject);
            Assert.Equal(3, (int)world.Read("MsgModifyLimitTianGongClassRequest").limit_class);
            UIInput.Click(item.FindChild("acceptBtn").gameObject);
            wnd = world.Shown("WndAlertSetNum");
            UIInput.Click(wnd.FindChild("bg1/numTxt").gameObject);
            Transform keys = world.Shown("WndNumKeyboard");
            UIInput.Click(keys.FindChild("BtnGroup/numBtn4").gameObject);
            UIInput.Click(keys.FindChild("BtnGroup/okBtn").gameObject);
            UIInput.Click(wnd.FindChild("sureBtn").gameObject);
            Assert.Equal(4, (int)world.Read("MsgModifyLimitTianGongClassRequest").limit_class);

            // The server's player holds the new limit and a higher award level; its answer refreshes the calendar.
            GearAndGrowthJobsTests.Sync(world, "player.limit_tian_gang_class", 4);
            GearAndGrowthJobsTests.Sync(world, "player.tian_gang_class", 7);
            Assert.True(EngineLoop.RunUntil(() => model.LimitAwardLv == 4, 10));
            world.Reply(world.Msg("MsgModifyLimitTianGongClassResponse"));
            Assert.True(EngineLoop.RunUntil(() => level.text.StartsWith("8"), 10));
        }
    }

    [Fact]
    public void GodBookListArrivesAndTheActivationAnswerOpensTheBooksWindow()
    {
        using (var world = Enter())
        {
            // Book 1 activated, book 3 not.
            dynamic list = world.Msg("MsgResponseHolyBookList");
            foreach (int id in new[] { 1, 3 })
            {
                dynamic book = world.Msg("HolyBookData");
                book.book_id = id;
                book.state = id == 1 ? 1 : 0;
                list.book_list.Add(book);
            }
            world.Reply(list);
            dynamic model = world.Model("GodBookModel");
            Assert.True(EngineLoop.RunUntil(() => model.bookDataDic.ContainsKey(3), 10));

            // The skill window's god book tab lists the books, book 1's row marked got; chosen, it lists its two tasks, neither
            // held. Book 3's row chosen, its get button asks to activate it.
            Transform skills = world.Open("WndSkillLearn");
            UIInput.Click(skills.FindChild("buttons/btn2").gameObject);
            Transform rows = skills.FindChild("goGodBook/btnScroll/grid");
            Assert.True(EngineLoop.RunUntil(() => rows.childCount == 2, 10));
            var got = Enumerable.Range(0, 2).Select(rows.GetChild).ToLookup(r => r.FindChild("finish").gameObject.activeSelf);
            UIInput.Click(got[true].Single().gameObject);
            Transform tasks = skills.FindChild("goGodBook/Right/content/scrollView/scrollGrid");
            Assert.Equal(2, tasks.childCount);
            Assert.All(Enumerable.Range(0, 2), i => Assert.True(tasks.GetChild(i).FindChild("imgUnReach").gameObject.activeSelf));
            UIInput.Click(got[false].Single().gameObject);
            UIInput.Click(skills.FindChild("goGodBook/Right/btnGet").gameObject);
            Assert.Equal(3, (int)world.Read("MsgRequestActivateHolyBook").book_id);
            dynamic activated = world.Msg("MsgResponseActivateHolyBook");
            activated.result = 1;
            activated.book_id = 3;
            world.Reply(activated);
            Assert.True(EngineLoop.RunUntil(() => model.bookDataDic[3] == 1, 10));
            // The activated book's window shows its description.
            Transform suc = world.Shown("WndGodBookSuc");
            Assert.Equal("d", suc.FindChild("GoMask/GoDesc/textAttr").GetComponent<UnityEngine.UI.Text>().text);
        }
    }

    [Fact]
    public void RecordsBossTabAsksForTheKillsAndShowsTheBossesLeft()
    {
        using (var world = Enter())
        {
            // The server's hand book: boss 2 activated.
            dynamic book = world.Msg("MsgResponseHandBook");
            book.activate_list.Add(2);
            world.Reply(book);
            dynamic model = world.Model("ShanHaiZhiModel");
            Assert.True(EngineLoop.RunUntil(() => model.GetBossGraphInfoById(2).active, 10));

            // The own player's records: record 2 at level 1.
            dynamic record = world.Msg("ManualStruct");
            record.id = 2;
            record.level = 1;
            GearAndGrowthJobsTests.Sync(world, "player.manual_data.manuallist", GearAndGrowthJobsTests.Entry(world, 2, record));
            Assert.True(EngineLoop.RunUntil(() => model.recordItemInfoDic[2].isUnLock, 10));

            // The main city's records icon opens the records window on its records, 1 and 2, only record 2's level shown,
            // and the two attributes of record 2's level.
            UIInput.Click(Find(world.Shown("WndFunctionIcon"), "WndShanHaiZhi").gameObject);
            Transform wnd = world.Shown("WndShanHaiZhi");
            Transform records = wnd.FindChild("grahicIdentifyPanel/left/scrollView/grid");
            Assert.True(records.FindChild("2/txLv").gameObject.activeSelf);
            Assert.False(records.FindChild("1/txLv").gameObject.activeSelf);
            Transform attributes = wnd.FindChild("grahicIdentifyPanel/right/attriScrollView/grid");
            Assert.Equal(2, Enumerable.Range(0, attributes.childCount).Count(i => attributes.GetChild(i).gameObject.activeSelf));

            // Its boss tab lists the first quality's bosses, 2 and 3, one activated, the other short of its fragment, and
            // asks for the bosses killed.
            UIInput.Click(wnd.FindChild("CommonTabBtns/btn3").gameObject);
            Assert.True(wnd.FindChild("bossGraphPanel").gameObject.activeSelf);
            Transform grid = wnd.FindChild("bossGraphPanel/right/scrowRect/grid");
            var counts = Enumerable.Range(0, grid.childCount).Select(grid.GetChild).Where(r => r.gameObject.activeSelf)
                .Select(r => r.FindChild("container/txtFragment").GetComponent<UnityEngine.UI.Text>().text).OrderBy(t => t);
            Assert.Equal(new[] { "0/1", "已激活" }, counts);
            world.Read("MsgRequestJoinRewardCnt");

            // One world boss killed of the day's three: the model and the panel's count show two left.
            dynamic kills = world.Msg("MsgResponseJoinRewardCnt");
            kills.world_boss = 1;
            world.Reply(kills);
            Assert.True(EngineLoop.RunUntil(() => model.bossLeftCount == 2, 10));
            Assert.Equal("2/3", wnd.FindChild("bossGraphPanel/txtCount").GetComponent<UnityEngine.UI.Text>().text);
        }
    }

    [Fact]
    public void RareAnimalsCounterCountsTheServersAnimalsWhoseNpcSendsTheEntry()
    {
        using (var world = Enter())
        {
            // The counter shows as its scene handler shows it in the hall (whose id, 0, is the game's no-map id).
            Transform wnd = world.Open("WndRareAnimalsNum");
            UnityEngine.UI.Text bosses = wnd.FindChild("goNums").GetChild(2).FindChild("txtValue").GetComponent<UnityEngine.UI.Text>();
            Assert.Equal("0", bosses.text);

            // Two animals' NPCs (uids 5 and 6, their dungeons 12 and 13) and the server's info on them: a boss (3601) three
            // players joined and a monster (3602) seven joined.
            dynamic info = world.Msg("MsgResponseNpcInfo");
            foreach (var (uid, id, joined) in new[] { (5u, 3601u, 3u), (6u, 3602u, 7u) })
            {
                world.AddObject(uid, "SceneNpc", Server.Cat(Server.FullSync(world.Type("game_common.net_msg.SceneNpc"), 2), Server.Field(1, 1703), Server.Field(5, (int)uid + 7)));
                dynamic npc = world.Msg("RareNpc");
                npc.npc_uid = uid;
                npc.npc_id = id;
                npc.join_num = joined;
                info.npc.Add(npc);
            }
            world.Reply(info);
            dynamic model = world.Model("RareAnimalsModel");
            Assert.True(EngineLoop.RunUntil(() => model._rareNpcMap.ContainsKey(6u), 10));
            Assert.Equal("1", bosses.text);
            Assert.Equal("1", wnd.FindChild("goNums").GetChild(3).FindChild("txtValue").GetComponent<UnityEngine.UI.Text>().text);
            dynamic role = world.Control("RoleControl").GetRole(5u);
            Assert.True(EngineLoop.RunUntil(() => role.RoleBaseData.TopName == "3/20", 10));
            Assert.Equal("7/20", (string)world.Control("RoleControl").GetRole(6u).RoleBaseData.TopName);

            // The NPC tapped opens its talk window, whose fight button asks to enter the NPC's dungeon; the server takes
            // the animal away and the count drops.
            role.OnClick();
            Transform talk = world.Shown("WndNpcTalk");
            Transform fight = Array.Find(talk.GetComponentsInChildren<UnityEngine.UI.Text>(), t => t.text == "f").transform.parent;
            UIInput.Click(fight.gameObject);
            Assert.Equal(12, (int)world.Read("MsgRequestEnterRareAnimails").dungeon_uid);
            dynamic removed = world.Msg("MsgResponseRemoveNpc");
            removed.npc_uid = 5u;
            world.Reply(removed);
            Assert.True(EngineLoop.RunUntil(() => bosses.text == "0", 10));
            Assert.False(model._rareNpcMap.ContainsKey(5u));
        }
    }

    [Fact]
    public void SealDemonNpcSendsTheEntryToItsDungeon()
    {
        using (var world = Enter())
        {
            // A seal demon monster (1702, map 99's row: its NPC 1704, its dungeon 5) appears; tapped, it opens the NPC's
            // talk window, whose seal button asks for the monster's dungeon. The menu's first entry, a hero battlefield
            // one, is left out while that activity has no task.
            ((dynamic)world.Static("LuaManager", "Instance")).LuaEnv.DoString(
                "ConfigManager.GetConfigs('ConfigNpc')[1704].Functions = 'herobattlefield::h|SealDemon::s'");
            world.AddObject(9u, "SceneMonster", Server.Cat(Server.FullSync(world.Type("game_common.net_msg.SceneMonster"), 2), Server.Field(1, 1702)));
            dynamic roles = world.Control("RoleControl");
            Assert.True(EngineLoop.RunUntil(() => roles.GetRole(9u) != null, 10));
            roles.GetRole(9u).OnClick();
            Transform talk = world.Shown("WndNpcTalk");
            UIInput.Click(Array.Find(talk.GetComponentsInChildren<UnityEngine.UI.Text>(), t => t.text == "s").transform.parent.gameObject);
            dynamic enter = world.Read("MsgEnterDemonRequest");
            Assert.Equal(5, (int)enter.demonid);
            Assert.Equal(9u, (uint)enter.uid);
        }
    }

    [Fact]
    public void FightModeChangeGoesOutAndTheAnswerSetsIt()
    {
        using (var world = Enter())
        {
            // The mode button of the main city's role panel opens the mode choice; "all" goes to the server.
            Transform panel = world.Shown("WndRoleAndPetInfo");
            UIInput.Click(panel.FindChild("attackStateObj").gameObject);
            Transform wnd = world.Shown("WndChangeAttackState");
            UIInput.Click(wnd.FindChild("grid/item3").gameObject);
            dynamic model = world.Model("AttackStateModel");
            Assert.Equal(2u, (uint)world.Read("MsgRequestChangeFightMode").fight_mode);
            dynamic changed = world.Msg("MsgResponseChangeFightMode");
            changed.result = 1u;
            changed.fight_mode = 2u;
            world.Reply(changed);
            Assert.True(EngineLoop.RunUntil(() => model.curAttackMode == 2u, 10));
            // The server's own player then holds the mode: the role panel's mode button names it.
            GearAndGrowthJobsTests.Sync(world, "player.fight_mode", 2);
            var names = (System.Collections.Generic.List<string>)world.Type("AttackStateModel").GetField("attackNameList").GetValue(null);
            Assert.True(EngineLoop.RunUntil(() => panel.FindChild("attackStateObj/txtFightState").GetComponent<UnityEngine.UI.Text>().text == names[2], 10));
        }
    }

    [Fact]
    public void DoubleRestQuestionOpensTheAnswerWindowWhoseOptionGoesOutAndTheResultShows()
    {
        using (var world = Enter())
        {
            // The double rest's second question (puzzle 1) is on: the model holds it and the answer window opens.
            dynamic question = world.Msg("MsgResponseRestAnswerInfo");
            question.state = 2;
            question.index_id = 2;
            question.question_id = 1;
            question.start_time = (int)world.Type("Util").GetMethod("GetServerTime").Invoke(null, null);
            world.Reply(question);
            dynamic model = world.Model("RestModel");
            Transform wnd = world.Shown("WndDoubleRestAnswer");
            Assert.Equal(2, (int)model.curDoubleRestQuestionInfo.curQuestionIndexId);
            Assert.Equal("AnswerQuestionStep", model.doubleRestState.ToString());

            // The puzzle's two options shuffled; the first tapped answers question 2 with its own; the server's answer marks it
            // wrong and the other option right.
            Transform grid = wnd.FindChild("grid");
            Assert.Equal(2, grid.childCount);
            Transform option = grid.GetChild(0), other = grid.GetChild(1);
            UIInput.Click(option.gameObject);
            dynamic answer = world.Read("MsgRestAnswerQuestion");
            Assert.Equal(2, (int)answer.index_id);
            dynamic result = world.Msg("MsgNoticeRestAnswerResult");
            result.index_id = 2;
            result.answer_id_first = (int)answer.answer_id;
            result.answer_id_second = 1 - (int)answer.answer_id;
            world.Reply(result);
            Assert.True(EngineLoop.RunUntil(() => option.FindChild("flagW").gameObject.activeSelf, 10));
            Assert.False(option.FindChild("flagR").gameObject.activeSelf);
            Assert.True(other.FindChild("flagR").gameObject.activeSelf);

            // The third question clears the marks; the partner answers it and the server's result comes while this player
            // picked nothing: no option is marked.
            question.index_id = 3;
            world.Reply(question);
            Func<bool> marked = () => new[] { option, other }.Any(o => o.FindChild("flagR").gameObject.activeSelf || o.FindChild("flagW").gameObject.activeSelf);
            Assert.True(World.Until(() => (int)model.curDoubleRestQuestionInfo.curQuestionIndexId == 3 && !marked()));
            result.index_id = 3;
            world.Reply(result);
            Assert.False(World.Until(marked, 2));
        }
    }

    [Fact]
    public void RestDropOfTwoExpItemsFloatsATipForEach()
    {
        using (var world = Enter())
        {
            // The server's rest drop (log type 1) of two exp items (item 4): each splits into the rest's tips, the first
            // of each at once; the second waits until the first has risen, and both float up together.
            dynamic drop = world.Msg("MsgAddItemRep");
            drop.log_type = 1;
            foreach (int num in new[] { 100, 300 })
            {
                dynamic item = world.Msg("MsgItemInfo");
                item.itemid = 4;
                item.num = num;
                item.rate = 1.0;
                drop.items.Add(item);
            }
            world.Reply(drop);
            Transform tips = world.Shown("ChaoticTips");
            Func<string, bool> floats = text => Array.Exists(tips.GetComponentsInChildren<UnityEngine.UI.Text>(), t => t.text == text);
            // Frames at the frame rate: the tips start at least 0.15 s of real time apart.
            for (int frame = 0; frame < 45 && !(floats("+EXP  50(+0%)") && floats("+EXP  150(+0%)")); frame++)
            {
                EngineLoop.RunFrame();
                System.Threading.Thread.Sleep((int)(EngineLoop.FrameTime * 1000));
            }
            Assert.True(floats("+EXP  50(+0%)") && floats("+EXP  150(+0%)"));
        }
    }

    [Fact]
    public void LackOfCurrencyShowsTheCurrencyView()
    {
        using (var world = Enter())
        {
            // A lack of 50 of currency 2 (ids below 1000 are currencies): the window opens on its currency view.
            world.View("WndLackOfItem").Show(2, 50);
            Transform wnd = world.Shown("WndLackOfItem");
            Assert.True(wnd.FindChild("ViewCurrency").gameObject.activeSelf);
            Assert.False(wnd.FindChild("ViewItem").gameObject.activeSelf);
        }
    }

    [Fact]
    public void QuizWindowOpenedWhileAnsweringShowsTheQuestionPanel()
    {
        using (var world = Enter())
        {
            // The quiz window asks for the quiz state; the server's answer: answering is on (state 1), so the question
            // panel shows in place of the description.
            Transform wnd = world.Open("WndAnswerII");
            world.Read("MsgRequestAnswerInfo");
            dynamic info = world.Msg("MsgResponseAnswerInfo");
            info.state = 1;
            world.Reply(info);
            Assert.True(EngineLoop.RunUntil(() => wnd.FindChild("answerQuestionPanel").gameObject.activeSelf, 10));
            Assert.False(wnd.FindChild("answerQuestionDesPanel").gameObject.activeSelf);
        }
    }

    [Fact]
    public void AddictionDataOfAnUnverifiedPlayerIsStoredAndTheVerifyResultShowsItsTip()
    {
        using (var world = Enter())
        {
            // The server's addiction data for an unverified player (verify state 0): the playtime is stored and the
            // player checker counts the player as a child.
            string timeKey = (string)world.Static("AntiAddictionInfo", "ADDICTION_PREFS_TIME_KEY");
            dynamic checker = world.View("WndPlayerInfoChecker");
            dynamic data = world.Msg("MsgResponseAddictionData");
            data.sum_online_time = 5400;
            data.verify_state = 0;
            data.player_count = 2;
            world.Reply(data);
            Assert.True(EngineLoop.RunUntil(() => PlayerPrefs.GetInt(timeKey) == 5400, 10));
            Assert.True((bool)checker.isChildren);

            // A failed verification tells so and keeps the child; a passed one tells so, clears it and the playtime.
            dynamic result = world.Msg("MsgResponseVerifyResult");
            result.verify_state = 0;
            world.Reply(result);
            GearAndGrowthJobsTests.Tip(world, 1000098);
            Assert.True((bool)checker.isChildren);
            result.verify_state = 1;
            world.Reply(result);
            GearAndGrowthJobsTests.Tip(world, 1000097);
            Assert.False((bool)checker.isChildren);
            Assert.False(PlayerPrefs.HasKey(timeKey));
        }
    }

    [Fact]
    public void AchievementIconOpensTheWindowWhoseRequestBringsThePoints()
    {
        using (var world = Enter())
        {
            // The achievement icon of the main city opens the window, which asks for the points.
            Transform icons = world.Shown("WndFunctionIcon");
            UIInput.Click(Find(icons, "WndAchieve").gameObject);
            Transform wnd = world.Shown("WndAchieve");
            world.Read("MsgAchievementSubTypeListRequest");
            dynamic points = world.Msg("MsgAchievementSubTypeListResponse");
            foreach (var (id, got) in new[] { (1, 5), (2, 3) })
            {
                dynamic point = world.Msg("AchievementSubTypeData");
                point.achieve_id = id;
                point.achieve_point = got;
                points.point_list.Add(point);
            }
            world.Reply(points);
            dynamic model = world.Model("AchieveModel");
            Assert.True(EngineLoop.RunUntil(() => model.totalGotAchieve == 8, 10));
            // The bars of achievements 1's and 2's types show the points got against each type's total.
            Assert.Equal("5/10", wnd.FindChild("rightPanel/infoView/goBarAchieve/txtRate0").GetComponent<UnityEngine.UI.Text>().text);
            Assert.Equal("3/10", wnd.FindChild("rightPanel/infoView/goBarAchieve/txtRate1").GetComponent<UnityEngine.UI.Text>().text);
        }
    }

    [Fact]
    public void NewbieStateArrivesAndTheChoiceGoesOut()
    {
        using (var world = Enter())
        {
            world.Read("MsgCheckNewbieInfoRequest");
            dynamic info = world.Msg("MsgCheckNewbieInfoResponse");
            info.is_newbie = 1;
            world.Reply(info);
            dynamic model = world.Model("NewbieGuideModel");
            Assert.True(EngineLoop.RunUntil(() => (int)model.masterState == 1, 10));
            // The open guide's first step opens the selector, its second shows the guide window over a copy of the
            // selector's veteran button; tapping the copy makes the choice, which goes to the server, and finishes
            // the step, which is reported.
            Transform selector = world.Shown("WndNewbieSelector");
            Transform guide = world.Shown("WndNewbieGuide");
            Transform copy = Find(guide, "masterBtn");
            UIInput.Click(copy.gameObject);
            Assert.Equal(2, (int)world.Read("MsgSetNewbieRequest").newbie);
            dynamic step = world.Read("MsgUpdateNewbieInfoRequest");
            Assert.Equal(1, (int)step.step_key);
            Assert.Equal(2, (int)step.step);
            Assert.Equal(2, (int)model.masterState);
            Assert.True((bool)model.CheckGuideIsFinish(1));
            Assert.False((bool)world.Game.Visible(world.View("WndNewbieGuide")));
        }
    }

    [Fact]
    public void EnterGamePreloadListIsAskedForAndTheLackingAssetIsDownloaded()
    {
        using (var world = Enter())
        {
            // The enter-game group (scene type -2) of the preload list: its bundle was asked for.
            var assets = (System.Collections.IDictionary)world.Type("AssetInfo")
                .GetField("_map", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            Assert.True(assets.Contains("scenes/chuangjue/prefab/chuangjue01.ab"));

            // The asset the package lacks was fetched from the CDN by the in-game download on entering; it loads.
            const string effect = "sfx/prefabs/tytx_quyuzhiyin_loop";
            dynamic control = world.Control("HotUpdateExtControl");
            Assert.True(EngineLoop.RunUntil(() => control.IsAllLoaded, 10));
            Assert.Equal(1, (int)control.LoadedCount);
            world.Type("ResourceManager").GetMethod("AddRef").Invoke(null, new object[] { effect, false });
            GameObject loaded = null;
            Action<UnityEngine.Object, string> load = (o, p) => loaded = o as GameObject;
            world.Type("ResourceManager").GetMethod("LoadAsset").Invoke(null, new object[] { effect, load, "" });
            Assert.True(EngineLoop.RunUntil(() => loaded != null, 10));

            // While a download runs, the control shows the main interface's progress bar (on the own role made with a file
            // left); held, it shows 0%; its tap opens the detailed window, whose button resumes it; at its end both close.
            object lacking = WindowRecipes.LackAgain(world);
            ((Action<object>)Delegate.CreateDelegate(typeof(Action<object>), lacking, "OnMainRoleCreate"))(null);
            Assert.True((bool)control.IsLoading);
            control.SetCanLoad(false);
            Transform bar = world.Shown("WndHotUpdateExtProgress");
            Assert.Equal("0%", bar.FindChild("txtProgress").GetComponent<UnityEngine.UI.Text>().text);
            UIInput.Click(bar.FindChild("imgBg").gameObject);
            Transform detail = world.Shown("WndHotUpdateExt");
            Assert.Equal("继续下载", detail.FindChild("btnLoading/Text").GetComponent<UnityEngine.UI.Text>().text);
            UIInput.Click(detail.FindChild("btnLoading").gameObject);
            Assert.True((bool)control.IsLoading);
            Assert.True(EngineLoop.RunUntil(() => control.IsAllLoaded, 10));
            Assert.Equal(1, (int)control.LoadedCount);
            Assert.True(EngineLoop.RunUntil(() => !world.Game.Visible(world.View("WndHotUpdateExtProgress")) && !world.Game.Visible(world.View("WndHotUpdateExt")), 5));
        }
    }

    [Fact]
    public void FeedbackFromTheSettingWindowGoesOutAndItsAnswerShowsTheRecordWithTheReply()
    {
        using (var world = Enter())
        {
            // The setting window's bug button opens the feedback window; a bug typed there goes to the server.
            UIInput.Click(Find(world.Shown("WndFunctionIcon"), "WndSetting").gameObject);
            UIInput.Click(world.Shown("WndSetting").FindChild("settingPanel/bottomBtnGroup/sendBugBtn").gameObject);
            Transform wnd = world.Shown("WndSuggestion");
            // Its records tab and back: only the form's tab stays lit.
            UIInput.Click(wnd.FindChild("tabBtns/btn2").gameObject);
            UIInput.Click(wnd.FindChild("tabBtns/btn1").gameObject);
            Assert.False(wnd.FindChild("tabBtns/btn2").GetComponent<UnityEngine.UI.Toggle>().isOn);
            UIInput.Click(wnd.FindChild("suggestionPanel/typeGrid/gameBug/checkBox1").gameObject);
            wnd.FindChild("suggestionPanel/inputField").GetComponent<UnityEngine.UI.InputField>().text = "b";
            UIInput.Click(wnd.FindChild("suggestionPanel/commitBtn").gameObject);
            dynamic sent = world.Read("MsgGmComplaints");
            Assert.Equal(11, (int)sent.complaint_type);
            Assert.Equal("b", (string)sent.content);

            // Taken: the window turns to the records, which asks for them; the server's record with its reply shows.
            world.Reply(world.Msg("MsgResponseGmComplaints"));
            Assert.True(EngineLoop.RunUntil(() => wnd.FindChild("suggestionRecordPanel").gameObject.activeSelf, 10));
            Assert.False(wnd.FindChild("suggestionPanel").gameObject.activeSelf);
            world.Read("MsgRequestFeedBackList");
            dynamic record = world.New("game_common.net_msg.FeedBackOneData");
            record.feedback_type = 11;
            record.content = "b";
            record.response_content = "r";
            dynamic records = world.Msg("MsgResponseFeedBackList");
            records.datas.Add(record);
            world.Reply(records);
            dynamic model = world.Model("SettingModel");
            Assert.True(EngineLoop.RunUntil(() => model.commitQuestionResponseList.Count == 1, 10));
            Transform grid = wnd.FindChild("suggestionRecordPanel/recordScrowView/grid");
            Assert.True(EngineLoop.RunUntil(() => grid.childCount > 1 && grid.GetChild(1).gameObject.activeSelf, 10));
            Assert.Equal("b", grid.GetChild(1).FindChild("mySelf/txtContent").GetComponent<UnityEngine.UI.Text>().text);
            Assert.Equal("r", grid.GetChild(1).FindChild("keFu/txtContent").GetComponent<UnityEngine.UI.Text>().text);
        }
    }

    [Fact]
    public void BroadcastNoticesFromTheServerShowInTheNoticeBar()
    {
        using (var world = Enter())
        {
            // The server's two notices of a broadcast template (message type 1; its row is the test's own): the notice bar
            // shows the first, then the second.
            ((dynamic)world.Static("LuaManager", "Instance")).LuaEnv.DoString(
                "local t = ConfigManager.GetConfigs('ConfigSystemmessage') t[7001] = { ID = 7001, MsgType = '1', Context = 'notice {0}' } package.loaded['Config.ConfigSystemmessage'] = t");
            foreach (string name in new[] { "a", "b" })
            {
                dynamic notice = world.Msg("MsgSystemResponse");
                notice.msgid = 7001;
                notice.param1 = name;
                world.Reply(notice);
            }
            Transform bar = world.Shown("WndSystemInfo");
            Assert.True(EngineLoop.RunUntil(() => bar.FindChild("contentGo").gameObject.activeSelf
                && bar.FindChild("contentGo").GetComponent<UnityEngine.UI.Text>().text.Contains("notice a"), 10));
            // The queued second follows once the first has stayed its time.
            Assert.True(EngineLoop.RunUntil(() => bar.FindChild("contentGo").gameObject.activeSelf
                && bar.FindChild("contentGo").GetComponent<UnityEngine.UI.Text>().text.Contains("notice b"), 15));
        }
    }

    [Fact]
    public void PlayerSettingsShowInTheSettingWindowAndAChangeGoesOut()
    {
        using (var world = Enter())
        {
            // The server's settings: setting 5 (buy offline time automatically) on.
            world.Read("MsgRequestPlayerSettingList");
            dynamic setting = world.Msg("PlayerSettingData");
            setting.setting_id = 5u;
            setting.setting_value = 1u;
            dynamic list = world.Msg("MsgResponsePlayerSettingList");
            list.settinglist.Add(setting);
            world.Reply(list);
            MethodInfo isAuto = world.Type("SettingModel").GetMethod("IsPlayerSettingAuto");
            Assert.True(EngineLoop.RunUntil(() => (bool)isAuto.Invoke(null, new[] { Enum.ToObject(world.Type("SettingKey"), 5) }), 10));

            // The main city's setting icon opens the window; the offline panel's auto-buy check mark shows it; a tap asks
            // to turn it off.
            UIInput.Click(Find(world.Shown("WndFunctionIcon"), "WndSetting").gameObject);
            Transform wnd = world.Shown("WndSetting");
            Transform mark = wnd.FindChild("settingPanel/goOffline/checkbox2");
            Assert.True(mark.FindChild("checkmark").gameObject.activeSelf);
            UIInput.Click(mark.gameObject);
            Assert.False(mark.FindChild("checkmark").gameObject.activeSelf);
            dynamic modify = world.Read("MsgRequestModifyPlayerSettingData");
            Assert.Equal(5u, (uint)modify.data.setting_id);
            Assert.Equal(0u, (uint)modify.data.setting_value);

            // The server's list after the change holds it off.
            setting.setting_value = 0u;
            world.Reply(list);
            Assert.True(EngineLoop.RunUntil(() => !(bool)isAuto.Invoke(null, new[] { Enum.ToObject(world.Type("SettingKey"), 5) }), 10));

            // The window's announcement button opens the announcements, which list the platform's two rows with the
            // first one's content shown; the second, tapped, shows its own.
            UIInput.Click(wnd.FindChild("settingPanel/bottomBtnGroup/gameGongaoBtn").gameObject);
            Transform notes = world.Shown("WndAnnouncement");
            Transform[] rows = notes.FindChild("leftPanel/scrollRect/grid").Cast<Transform>().Where(r => r.gameObject.activeSelf).ToArray();
            Assert.Equal(new[] { "a", "b" }, rows.Select(r => r.FindChild("nameText").GetComponent<UnityEngine.UI.Text>().text));
            UnityEngine.UI.Text content = notes.FindChild("rightPanel/scrollRect/grid/contentText").GetComponent<UnityEngine.UI.Text>();
            Assert.Equal("a", content.text);
            UIInput.Click(rows[1].gameObject);
            Assert.Equal("b", content.text);

            // The activity tab has no rows of its own: none shows, and no announcement is left on the right.
            UIInput.Click(notes.FindChild("CommonTabBtns/btn2").gameObject);
            Assert.DoesNotContain(notes.FindChild("leftPanel/scrollRect/grid").Cast<Transform>(), r => r.gameObject.activeSelf);
            Assert.False(notes.FindChild("rightPanel").gameObject.activeSelf);
        }
    }

    [Fact]
    public void ItemTipArrowReleasesTheIconsOfItsItemsWhenItsMaskClosesIt()
    {
        using (var world = Enter())
        {
            // Two template items with icons shown through the arrow window: each icon is held while it shows.
            ((dynamic)world.Static("LuaManager", "Instance")).LuaEnv.DoString(
                "local t = ConfigManager.GetConfigs('ConfigItemconsume') t[20002].Icon = 'icon/arrowa' t[20003].Icon = 'icon/arrowb'");
            object arrow = world.View("WndItemTipArrow");
            ((Action<System.Collections.Generic.List<int>, int>)Delegate.CreateDelegate(typeof(Action<System.Collections.Generic.List<int>, int>), arrow,
                arrow.GetType().GetMethod("ShowForTempleteId")))(new System.Collections.Generic.List<int> { 20002, 20003 }, 0);
            Transform wnd = world.Shown("WndItemTipArrow");
            MethodInfo refs = world.Type("ResourceManager").GetMethod("GetRef");
            Func<string, int> held = icon => (int)refs.Invoke(null, new object[] { icon });
            Assert.Equal(1, held("icon/arrowa"));
            Assert.Equal(1, held("icon/arrowb"));

            // The mask closes the tip and the arrows, and both icons are let go.
            UIInput.Click(wnd.FindChild("mask").gameObject);
            Assert.True(EngineLoop.RunUntil(() => !world.Game.Visible(arrow), 5));
            Assert.Equal(0, held("icon/arrowa"));
            Assert.Equal(0, held("icon/arrowb"));
        }
    }

    [Fact]
    public void SpouseSkillListThatComesAfterTheWindowWentWithTheSceneIsLeftAndTheReopenedWindowListsItsSkills()
    {
        var errors = new System.Collections.Generic.List<string>();
        Application.LogCallback onError = (condition, stack, type) => { if (type == LogType.Error || type == LogType.Exception) errors.Add(condition); };
        using (var world = Enter(onError))
        {
            // Two couple skills: const rows 990001 and 990002 name skills 1 and 2, each with an icon.
            ((dynamic)world.Static("LuaManager", "Instance")).LuaEnv.DoString(
                "local c = ConfigManager.GetConfigs('ConfigConstconfig') c[990001] = { ID = 990001, ConstValue = 1, ConstName = 'a' } c[990002] = { ID = 990002, ConstValue = 2, ConstName = 'b' } "
                + "local s = ConfigManager.GetConfigs('ConfigSkillconfig') s[1].IconName = 'i' s[1].Name = 'x' s[2].IconName = 'i' s[2].Name = 'y'");

            // The couple skills shown as the marriage entrance's welfare button shows them ask for the list; the player
            // closes them before it comes and the scene changes, which lets the hidden window go.
            Func<Transform> open = () =>
            {
                Transform shown = world.Open("WndMarrySpouseSkill");
                world.Read("MsgCheckMarriedSkillListRequest");
                return shown;
            };
            Transform wnd = open();
            UIInput.Click(wnd.FindChild("Close").gameObject);
            world.EnterMap(144);
            world.EnterMap(99);
            Assert.Null(world.Game.Go(world.View("WndMarrySpouseSkill")));

            // The list then comes: the window that went with the scene does nothing with it.
            dynamic list = world.Msg("MsgCheckMarriedSkillListResponse");
            foreach (int id in new[] { 990001, 990002 })
            {
                dynamic skill = world.Msg("MarriedSkill");
                skill.skill_id = id;
                list.skill_list.Add(skill);
            }
            errors.Clear();
            world.Reply(list);
            EngineLoop.Run(0.5f);
            Assert.Empty(errors);

            // Opened again, the window lists both skills of the list that answers it.
            wnd = open();
            world.Reply(list);
            Transform grid = wnd.FindChild("ListPanel/scrollRect/grid");
            Assert.True(EngineLoop.RunUntil(() => grid.childCount == 3, 10));
            Assert.Equal(new[] { "a", "b" }, new[] { 1, 2 }.Select(i => grid.GetChild(i).FindChild("txtname").GetComponent<UnityEngine.UI.Text>().text));
            Assert.Empty(errors);
        }
    }

    [Fact]
    public void TheRuneBreakDownListOpenAcrossACrossServerLoginLetsGoOfItsRowsListeners()
    {
        using (var world = Enter())
        {
            Func<int> rows = () => GearAndGrowthJobsTests.Handlers(world, "OnRuneItemInfoUpdate", "RuneResolveItemView");
            Func<int> list = () => GearAndGrowthJobsTests.Handlers(world, "OnDeleteRuneItem", "RuneResolvePanel");
            Action runes = () =>
            {
                // Runes uid 3 (rune 12, level 1) and uid 4 (rune 13, level 2), at level 40, where the runes open.
                foreach (var (uid, id) in new[] { (3, 12), (4, 13) })
                {
                    dynamic rune = world.Msg("RuneStruct");
                    rune.rune_id = id;
                    rune.level = uid - 2;
                    GearAndGrowthJobsTests.Sync(world, "player.rune_data.runedatalist", GearAndGrowthJobsTests.Entry(world, uid, rune));
                }
                GearAndGrowthJobsTests.Sync(world, "player.level", 40);
                dynamic role = world.Static("RoleControl", "MainRole");
                Assert.True(EngineLoop.RunUntil(() => role.RoleBaseData._level == 40 && ((dynamic)world.Model("RuneModel")).getRuneItemInfoDic.Count == 2, 10));
            };
            Action breakDown = () =>
            {
                // The records window, from its main city icon; its rune tab's break-down toggle lists both runes.
                UIInput.Click(GearAndGrowthJobsTests.Icon(world, "WndShanHaiZhi"));
                Transform panel = world.Shown("WndShanHaiZhi").FindChild("runePanel");
                UIInput.Click(panel.parent.FindChild("CommonTabBtns/btn2").gameObject);
                UIInput.Click(panel.FindChild("right/TopToggleList/Toggle1").gameObject);
                Transform grid = panel.FindChild("right/resolvePanel/scrollSkillBag/grid");
                Assert.Equal(2, Enumerable.Range(0, grid.childCount).Count(i => grid.GetChild(i).gameObject.activeSelf));
            };
            runes();
            breakDown();
            Assert.Equal(2, rows());
            Assert.Equal(1, list());

            // The server sends the player across to another server, where the game logs in with its ticket: the data of
            // the role is cleared and the open records window disposed, its break-down list and rows with it.
            GearAndGrowthJobsTests.CrossServerLogin(world);
            Assert.True(EngineLoop.RunUntil(() => !world.Game.Visible(world.View("WndShanHaiZhi")), 10));
            Assert.Equal(0, rows());
            Assert.Equal(0, list());

            // The server sends the role anew with its runes and moves it to the city; the list opened again, only it and its
            // two new rows listen.
            GearAndGrowthJobsTests.RoleMadeAnew(world, () => world.SyncSelfInFull());
            world.EnterMap(99);
            runes();
            breakDown();
            Assert.Equal(2, rows());
            Assert.Equal(1, list());
        }
    }
}
